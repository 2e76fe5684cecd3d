/*
 * Four weather alert types numbered 1 to 4; the default 0 is unnamed.
 */
namespace Talrara.Generated.Model;

public enum WeatherAlertType { Outlook = 1, Onset = 2, Moved = 3, Cancelled = 4 }
