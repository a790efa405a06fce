namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// A delegate to receive matches.  <see cref="PlayGamesClientConfiguration"/>
    /// </summary>
    /// <param name="match">The received match.</param>
    /// <param name="shouldAutoLaunch">True if the game should immediately
    /// launch this match.</param>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
