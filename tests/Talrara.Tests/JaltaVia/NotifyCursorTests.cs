/*
 * Tests the notifier's saved event cursor. Save writes the last event id as JSON, creating missing
 * folders and leaving no .tmp file behind, and Load returns null for a missing or unreadable file.
 */
extern alias JaltaVia;

using JaltaVia::Talrara.App.Services.Notify;
using Xunit;

namespace Talrara.Tests.JaltaVia;

public sealed class NotifyCursorTests : IDisposable
{
    /// <summary>
    /// Each test instance gets its own temp folder, which Dispose deletes.
    /// </summary>
    private readonly string _dir = Path.Combine(Path.GetTempPath(), "jaltavia-cursor-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        if (Directory.Exists(_dir))
            Directory.Delete(_dir, recursive: true);
    }

    [Fact]
    public void SavedFloorLoadsBackAndReplacesTheLastOne()
    {
        var path = Path.Combine(_dir, "nested", "notifier.json");
        var cursor = new NotifyCursor(path);

        Assert.Null(cursor.Load());
        cursor.Save(41);
        cursor.Save(42);

        // A fresh instance reads 42, so the second Save replaced the first.
        Assert.Equal(42, new NotifyCursor(path).Load());
        Assert.Equal("{\"lastEventId\":42}", File.ReadAllText(path));
        Assert.False(File.Exists(path + ".tmp"));
    }

    [Theory]
    [InlineData("not json")]
    [InlineData("{\"lastEventId\":-3}")]
    [InlineData("{\"other\":1}")]
    [InlineData("[42]")]
    [InlineData("{\"lastEventId\":\"42\"}")]
    public void AnUnreadableFileIsNoFloor(string text)
    {
        Directory.CreateDirectory(_dir);
        var path = Path.Combine(_dir, "notifier.json");
        File.WriteAllText(path, text);

        // Non-JSON text, a negative id, a missing key, an array and a quoted number all load as
        // null.
        Assert.Null(new NotifyCursor(path).Load());
    }
}
