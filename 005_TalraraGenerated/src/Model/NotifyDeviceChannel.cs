/*
 * Three notification device channels numbered 1 to 3; the default 0 is unnamed.
 */
namespace Talrara.Generated.Model;

public enum NotifyDeviceChannel { Sse = 1, Apns = 2, Wns = 3 }
