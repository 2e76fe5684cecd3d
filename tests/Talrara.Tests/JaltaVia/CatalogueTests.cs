extern alias JaltaVia;

using JaltaVia::JaltaVia;
using JaltaVia::Talrara.App.Services.Notify;
using Xunit;

namespace Talrara.Tests.JaltaVia;

public class CatalogueTests
{
    [Fact]
    public void TheEmbeddedCopyAnswersTheNotifiersKeys()
    {
        var t = new Words(Catalogue.Load().T);

        // Each of the three embedded areas: a key that falls back to itself is missing.
        foreach (var key in new[] { "shell:brand.name", "shell:notifier.trayOpen", "notify:open", "notify:kinds.ipc-certified", "closeout:checks.party.contractor" })
            Assert.NotEqual(key, t(key));
    }
}
