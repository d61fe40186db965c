/*
 * Handler for a saved-game conflict: it gets a resolver plus the metadata and bytes of both
 * versions, so it can compare them and pick one.
 */
namespace GooglePlayGames.BasicApi.SavedGame
{
    using GooglePlayGames.BasicApi.SavedGame;

    public delegate void ConflictCallback(IConflictResolver resolver, ISavedGameMetadata original, byte[] originalData, ISavedGameMetadata unmerged, byte[] unmergedData);
}
