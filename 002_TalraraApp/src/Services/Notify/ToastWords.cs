namespace Talrara.App.Services.Notify;

/// <summary>The words one toast shows: its title, its body and an optional attribution line.</summary>
public sealed record ToastWords(string Title, string Body, string? Attribution = null);
