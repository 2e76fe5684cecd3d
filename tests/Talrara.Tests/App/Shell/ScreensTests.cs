/*
 * Every screen id in StateManifests.Order must map to a classic page type, a nav entry with the
 * same id, and a glyph other than info. PageFor throws KeyNotFoundException for an id it does not
 * know.
 */
using Talrara.App;
using Talrara.App.Pages;
using Xunit;

namespace Talrara.Tests.App.Shell;

public class ScreensTests
{
    /// <summary>
    /// Feeds each id in the manifest order to the theory.
    /// </summary>
    public static TheoryData<string> Ids() => new(StateManifests.Order);

    [Theory]
    [MemberData(nameof(Ids))]
    public void EveryScreenId_OpensAClassicPage_AndHasANavEntryAndGlyph(string id)
    {
        Assert.True(typeof(TalraraPage).IsAssignableFrom(AppHost.PageFor(id)));
        Assert.Equal(id, Screens.ById(id).Id);
        Assert.NotEqual("info", AppHost.GlyphFor(id));
    }

    [Fact]
    public void UnknownScreenId_Throws()
    {
        Assert.Throws<KeyNotFoundException>(() => AppHost.PageFor("nowhere"));
    }
}
