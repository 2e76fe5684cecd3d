/*
 * Screen states with fixed values; a default ScreenStateId is Ready (zero).
 */
namespace Talrara.App;

public enum ScreenStateId
{
    Ready = 0,
    Empty = 1,
    Loading = 2,
    Error = 3,
    Offline = 4,
    Syncing = 5,
    Locked = 6,
    Denied = 7,
    Limit = 8,
}
