namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// A delegate to receive invitations.  <see cref="PlayGamesClientConfiguration"/>
    /// </summary>
    /// <param name="invitation">The received invitation.</param>
    /// <param name="shouldAutoAccept">True if the game should immediately
    /// accept this invitation.</param>
    public delegate void InvitationReceivedDelegate(GooglePlayGames.BasicApi.Multiplayer.Invitation invitation, bool shouldAutoAccept);
}
