/*
 * Whether an event is hidden or revealed, stored as 1 and 2.
 */
namespace GooglePlayGames.BasicApi.Events
{
    using GooglePlayGames.BasicApi.Events;

    public enum EventVisibility
    {
        Hidden = 1,
        Revealed = 2
    }
}
