/*
 * Automatic ways to settle a saved-game conflict: prefer the longer playtime, the original, or the
 * unmerged version.
 */
namespace GooglePlayGames.BasicApi.SavedGame
{
    public enum ConflictResolutionStrategy
    {
        UseLongestPlaytime,
        UseOriginal,
        UseUnmerged
    }
}
