/*
 * Settles a saved-game conflict when handed the metadata of the version to keep.
 */
namespace GooglePlayGames.BasicApi.SavedGame
{
    using GooglePlayGames.BasicApi.SavedGame;

    public interface IConflictResolver
    {
        void ChooseMetadata(ISavedGameMetadata chosenMetadata);
    }
}
