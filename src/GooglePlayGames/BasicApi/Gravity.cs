/*
 * Popup placement values passed to IClientImpl.SetGravityForPopups; each name carries a fixed
 * integer value.
 */
namespace GooglePlayGames.BasicApi
{
    public enum Gravity
    {
        TOP = 0x30,
        BOTTOM = 80,
        LEFT = 3,
        RIGHT = 5,
        CENTER_HORIZONTAL = 1
    }
}
