namespace Talrara.App.Services.Notify;

/// <summary>The localisation function the host supplies.</summary>
public delegate string Words(string key, params (string Name, string Value)[] reserved);
