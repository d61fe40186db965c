/// <summary>
/// Holds the game's Play Games resource IDs as constants; leaderboard_mathrally is the single
/// leaderboard ID.
/// </summary>
public static class GPGSIds
{
    public const string leaderboard_mathrally = "LEADERBOARD_ID_PLACEHOLDER";
}
