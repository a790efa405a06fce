/// <summary>
/// String constants holding 36 achievement ids and 4 leaderboard ids, named with an achievement_ or
/// leaderboard_ prefix and listed in mixed order. The values are plain strings, so nothing checks
/// them at compile time against the entries they name; a mismatch only shows when a string is used.
/// Because they are const, C# copies each value into every assembly that references it when that
/// assembly compiles, so changing a value requires rebuilding those callers.
/// </summary>
public static class HpcResources {
	public const string achievement_amateur_crusher = "YOUR_ACHIEVEMENT_ID_AMATEUR_CRUSHER";
	public const string achievement_is_this_even_possible = "YOUR_ACHIEVEMENT_ID_IS_THIS_EVEN_POSSIBLE";
	public const string achievement_diamond_play_button = "YOUR_ACHIEVEMENT_ID_DIAMOND_PLAY_BUTTON";
	public const string achievement_cool_video = "YOUR_ACHIEVEMENT_ID_COOL_VIDEO";
	public const string achievement_collab_king = "YOUR_ACHIEVEMENT_ID_COLLAB_KING";
	public const string achievement_collabs_for_days = "YOUR_ACHIEVEMENT_ID_COLLABS_FOR_DAYS";
	public const string achievement_pro_crusher = "YOUR_ACHIEVEMENT_ID_PRO_CRUSHER";
	public const string achievement_geting_started = "YOUR_ACHIEVEMENT_ID_GETING_STARTED";
	public const string achievement_the_memes_are_real = "YOUR_ACHIEVEMENT_ID_THE_MEMES_ARE_REAL";
	public const string achievement_you_need_a_warehouse = "YOUR_ACHIEVEMENT_ID_YOU_NEED_A_WAREHOUSE";
	public const string achievement_topical_video = "YOUR_ACHIEVEMENT_ID_TOPICAL_VIDEO";
	public const string achievement_crusher = "YOUR_ACHIEVEMENT_ID_CRUSHER";
	public const string achievement_that_was_really_cool = "YOUR_ACHIEVEMENT_ID_THAT_WAS_REALLY_COOL";
	public const string achievement_viral_video = "YOUR_ACHIEVEMENT_ID_VIRAL_VIDEO";
	public const string achievement_silver_play_button = "YOUR_ACHIEVEMENT_ID_SILVER_PLAY_BUTTON";
	public const string achievement_hoarder = "YOUR_ACHIEVEMENT_ID_HOARDER";
	public const string achievement_keep_going = "YOUR_ACHIEVEMENT_ID_KEEP_GOING";
	public const string achievement_dididiamonds = "YOUR_ACHIEVEMENT_ID_DIDIDIAMONDS";
	public const string achievement_pewdiecake = "YOUR_ACHIEVEMENT_ID_PEWDIECAKE";
	public const string achievement_collaboration = "YOUR_ACHIEVEMENT_ID_COLLABORATION";
	public const string achievement_expert_crusher = "YOUR_ACHIEVEMENT_ID_EXPERT_CRUSHER";

	public const string leaderboard_unique_items = "YOUR_LEADERBOARD_ID_UNIQUE_ITEMS";
	public const string achievement_youre_on_fire = "YOUR_ACHIEVEMENT_ID_YOURE_ON_FIRE";
	public const string achievement_hot_video = "YOUR_ACHIEVEMENT_ID_HOT_VIDEO";
	public const string leaderboard_highest_comment_streak = "YOUR_LEADERBOARD_ID_HIGHEST_COMMENT_STREAK";
	public const string achievement_collector = "YOUR_ACHIEVEMENT_ID_COLLECTOR";
	public const string achievement_small_channel = "YOUR_ACHIEVEMENT_ID_SMALL_CHANNEL";
	public const string achievement_treasure_hunter = "YOUR_ACHIEVEMENT_ID_TREASURE_HUNTER";
	public const string leaderboard_total_crushes = "YOUR_LEADERBOARD_ID_TOTAL_CRUSHES";
	public const string achievement_gold_play_button = "YOUR_ACHIEVEMENT_ID_GOLD_PLAY_BUTTON";
	public const string achievement_brirario_crusher = "YOUR_ACHIEVEMENT_ID_BRIRARIO_CRUSHER";
	public const string achievement_treasure_chest = "YOUR_ACHIEVEMENT_ID_TREASURE_CHEST";
	public const string achievement_you_need_a_storage = "YOUR_ACHIEVEMENT_ID_YOU_NEED_A_STORAGE";
	public const string achievement_novice_crusher = "YOUR_ACHIEVEMENT_ID_NOVICE_CRUSHER";
	public const string achievement_streak_on = "YOUR_ACHIEVEMENT_ID_STREAK_ON";
	public const string achievement_you_have_an_audience = "YOUR_ACHIEVEMENT_ID_YOU_HAVE_AN_AUDIENCE";
	public const string achievement_master_crusher = "YOUR_ACHIEVEMENT_ID_MASTER_CRUSHER";
	public const string leaderboard_subscribers = "YOUR_LEADERBOARD_ID_SUBSCRIBERS";
	public const string achievement_superviral_video = "YOUR_ACHIEVEMENT_ID_SUPERVIRAL_VIDEO";
	public const string achievement_beginner_crusher = "YOUR_ACHIEVEMENT_ID_BEGINNER_CRUSHER";
}
