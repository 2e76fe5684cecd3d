using System.Globalization;
using System.IO;
using System.Text.Json;

namespace Talrara.App.Services.Notify;

/// <summary>
/// The persisted resume floor, stored as {@c { "lastEventId": n }}.
/// </summary>
public sealed class NotifyCursor
{
    public NotifyCursor(string filePath)
    {
        FilePath = filePath;
    }

    public string FilePath { get; }

    /// <summary>The one cursor on this machine, <c>%LOCALAPPDATA%\Talrara\notifier.json</c>: the
    /// notifier's and the app's, and deleted at sign-out.</summary>
    public static string DefaultPath { get; } = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Talrara", "notifier.json");

    /// <summary>The persisted floor, or {@c null} for none. A missing, unreadable or malformed
    /// file is absence (the file is a cache; a corrupt one must never brick the watch).</summary>
    public long? Load()
    {
        try
        {
            if (!File.Exists(FilePath))
                return null;
            using JsonDocument doc = JsonDocument.Parse(File.ReadAllText(FilePath));
            JsonElement root = doc.RootElement;
            return root.TryGetProperty("lastEventId", out JsonElement el)
                && el.TryGetInt64(out long id)
                && id >= 0
                    ? id
                    : null;
        }
        catch (Exception ex) when (ex is IOException or JsonException or InvalidOperationException or UnauthorizedAccessException)
        {
            return null;
        }
    }

    /// <summary>Tmp+rename, cache failures swallowed.</summary>
    public void Save(long id)
    {
        try
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath)!);
            string tmp = FilePath + ".tmp";
            File.WriteAllText(
                tmp,
                "{\"lastEventId\":" + id.ToString(CultureInfo.InvariantCulture) + "}");
            File.Move(tmp, FilePath, overwrite: true);
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            // Best effort.
        }
    }
}
