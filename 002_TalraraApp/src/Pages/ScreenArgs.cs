namespace Talrara.App.Pages;

using Data;

/// <summary>Typed navigation parameter: the shell passes the client, the
/// project and the canonical state through navigation.</summary>
public sealed record ScreenArgs(IDataClient Client, string ProjectId,
    ScreenStateId State = ScreenStateId.Ready);
