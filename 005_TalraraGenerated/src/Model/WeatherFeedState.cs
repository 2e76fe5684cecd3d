/*
 * Four weather feed states, Ok as 1 to Off as 4; the default 0 is not Ok.
 */
namespace Talrara.Generated.Model;

public enum WeatherFeedState { Ok = 1, Stale = 2, Pending = 3, Off = 4 }
