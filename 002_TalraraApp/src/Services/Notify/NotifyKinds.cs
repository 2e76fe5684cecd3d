namespace Talrara.App.Services.Notify;

/// <summary>Whether the notifier started, and if not, why.</summary>
public enum NotifierStartup { Off, On, BlockedByWindows, NotInstalled }

/// <summary>How the notification stream came to an end.</summary>
public enum StreamEnd { Bye, Silent, Closed, Failed, Stopped, Refused, Throttled }

/// <summary>Looks up a text by key and fills its named slots.</summary>
public delegate string Words(string key, params (string, string)[] slots);
