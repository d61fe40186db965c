/*
 * Handler signature for a TurnBasedMatch, with a flag telling whether it should be launched
 * automatically.
 */
namespace GooglePlayGames.BasicApi.Multiplayer
{
    using GooglePlayGames.BasicApi.Multiplayer;

    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
