/*
 * Each test builds a fresh MockDataClient from two bundled JSON assets, golden data and demo
 * fixtures, with a role that defaults to owner, and calls the same client methods a page would.
 * Writes change the client's in-memory state, so later reads in the same test see them and the
 * order of calls inside a test matters. Outcomes come back as Ok or non-Ok variants. The Ok
 * helpers fail the test at once on any other variant and hand back the value. Asset finds each
 * file beside the test output or, failing that, in the app's Assets folder higher up the tree.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Talrara.App.Data;
using Xunit;

namespace Talrara.Tests.App.Data;

/// <summary>
/// The mock client over the bundled demo data, one job per test, through the call its page makes.
/// </summary>
public class MockDataClientTests
{
    /// <summary>
    /// Tries the copy beside the test binaries first, then climbs from the base directory through
    /// each ancestor looking for the app's Assets folder. It throws FileNotFoundException carrying
    /// only the file name when neither place has the file. It is internal, so other classes in the
    /// test assembly can call it too.
    /// </summary>
    internal static string Asset(string name)
    {
        // The app copies Assets/*.json next to its output, and the test output takes them along.
        var copied = Path.Combine(AppContext.BaseDirectory, "Assets", name);
        if (File.Exists(copied)) return copied;
        // The loop stops at the filesystem root, whose Parent is null.
        for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir is not null; dir = dir.Parent)
        {
            var candidate = Path.Combine(dir.FullName, "002_TalraraApp", "Assets", name);
            if (File.Exists(candidate)) return candidate;
        }
        throw new FileNotFoundException(name);
    }

    /// <summary>
    /// Each call builds a new client and loads both files again. Role is settable after
    /// construction, which the cost statement test relies on to switch sides.
    /// </summary>
    private static MockDataClient Mock(string role = "owner") =>
        new(GoldenData.Load(Asset("golden.json")), DemoFixtures.Load(Asset("demo-fixtures.json"))) { Role = role };

    /// <summary>
    /// Assert.IsType requires the exact nested Ok type, so any error or refusal variant fails here
    /// before its Value is read.
    /// </summary>
    private static T Ok<T>(ReadOutcome<T> outcome) => Assert.IsType<ReadOutcome<T>.Ok>(outcome).Value;

    private static T Ok<T>(WriteOutcome<T> outcome) => Assert.IsType<WriteOutcome<T>.Ok>(outcome).Value;

    [Fact]
    public async Task ProjectsListAndOpenOne()
    {
        var mock = Mock();
        var projects = Ok(await mock.ProjectsAsync());
        // Sequence equality is ordered, so the roster must list nahrain before kufa.
        Assert.Equal(["nahrain", "kufa"], projects.Select(p => p.Id));
        var detail = Ok(await mock.ProjectAsync("nahrain"));
        Assert.Equal("مجمع النهرين السكني", detail.Name);
        // The recorded foreign project is served from the demo fixtures.
        Assert.Equal(300000000m, Ok(await mock.ProjectAsync("kufa")).ContractValue);
    }

    [Fact]
    public async Task BoqLinesAndTotalsAgree()
    {
        var mock = Mock();
        var lines = Ok(await mock.BoqAsync("nahrain"));
        // Single also fails if code 3.1 is missing or appears twice.
        var footing = lines.Single(l => l.Code == "3.1");
        Assert.Equal(100m, footing.Effective);
        // Effective 100 times the item's rate of 185,000 gives 18,500,000.
        Assert.Equal(18500000m, footing.Amount);
        var totals = Ok(await mock.BoqTotalsAsync("nahrain"));
        // The contract value is rebuilt from contract quantity times rate, and the effective value
        // from each line's Amount. The two differ only on lines whose effective quantity moved
        // away from the contract.
        Assert.Equal(lines.Sum(l => l.Contract * l.Rate), totals.ContractValue);
        Assert.Equal(lines.Sum(l => l.Amount), totals.EffectiveValue);
        Assert.Equal(47400000m, totals.ExecutedValue);
    }

    [Fact]
    public async Task SheetOfTheItemCarriesItsMeasuredFigures()
    {
        var sheet = Ok(await Mock().SheetsAsync("nahrain", "3.1")).Single();
        // Cumulative 105.36 less this sheet's 15.36 leaves 90 measured before it, and the value is
        // 15.36 × 185,000 = 2,841,600.
        Assert.Equal(15.36m, sheet.Total);
        Assert.Equal(105.36m, sheet.Cumulative);
        Assert.Equal(15.36m * 185000m, sheet.Value);
        Assert.Equal(2, sheet.Lines.Count);
    }

    [Fact]
    public async Task IpcCertifiedThenTheNextOneCreated()
    {
        var mock = Mock();
        // The open certificate blocks a new one until it is certified.
        Assert.IsNotType<WriteOutcome<IpcDetail>.Ok>(await mock.CreateIpcAsync("nahrain"));
        // Certificate 3 is the open one; certifying it is what unblocks creation.
        var certified = Ok(await mock.CertifyIpcAsync("nahrain", 3));
        Assert.Equal("certified", certified.Status);
        var created = Ok(await mock.CreateIpcAsync("nahrain"));
        // Numbering continues from the certified certificate: 3 then 4.
        Assert.Equal(4, created.No);
        Assert.Equal("draft", created.Status);
        // The period start is compared in UTC, so the offset the client returns does not matter.
        Assert.Equal(new DateTimeOffset(2026, 8, 1, 0, 0, 0, TimeSpan.Zero), created.From.ToUniversalTime());
    }

    [Fact]
    public async Task PaymentOnACertifiedIpcIsLedgered()
    {
        var mock = Mock();
        var paid = Ok(await mock.RecordPaymentAsync("nahrain", 2, new PaymentDraft(1000000m, DateTimeOffset.UtcNow, "TR-1")));
        Assert.Equal(1000000m, paid.Amount);
        var ledger = Ok(await mock.PaymentsAsync("nahrain"));
        // For the refusal below, 10,250,000 net less the 1,000,000 just recorded leaves 9,250,000,
        // so 9,250,001 is one unit over.
        Assert.Contains(ledger.Payments, p => p.Id == paid.Id);
        // More than the certificate's net is refused: 12,500,000 less 18 % is 10,250,000.
        Assert.IsNotType<WriteOutcome<Payment>.Ok>(
            await mock.RecordPaymentAsync("nahrain", 2, new PaymentDraft(9250001m, DateTimeOffset.UtcNow, "TR-2")));
    }

    /// <summary>
    /// A rate change uses only newRate and an omission or addition uses only qty. Amounts are ints
    /// because attribute arguments cannot be decimal. An addition of 4 at 185,000 is +740,000.
    /// </summary>
    [Theory]
    [InlineData("rate", null, 200000, 1500000)]      // (200,000 − 185,000) × 100 effective
    [InlineData("omission", 4, null, -740000)]       // −4 × 185,000
    [InlineData("addition", 4, null, 740000)]
    public async Task VariationRaisedAndListed(string kind, int? qty, int? newRate, int amount)
    {
        var mock = Mock();
        var raised = Ok(await mock.RaiseVariationAsync("nahrain",
            new VariationRaise(kind, "3.1", "site-increase", "تغيير موقعي", qty, newRate)));
        // The cast bridges the int test data to the decimal Value.
        Assert.Equal((decimal)amount, raised.Value);
        var listed = Ok(await mock.VariationsAsync("nahrain"));
        // The variation just raised must head the list.
        Assert.Equal(raised.Id, listed[0].Id);
    }

    [Fact]
    public async Task OmissionBeyondTheEffectiveQuantityIsRefused()
    {
        // Effective quantity is 100, so omitting 101 would leave it negative.
        var outcome = await Mock().RaiseVariationAsync("nahrain",
            new VariationRaise("omission", "3.1", "site-increase", "x", 101m, null));
        Assert.IsNotType<WriteOutcome<Variation>.Ok>(outcome);
    }

    [Fact]
    public async Task PricesMarkTheStaleOnes()
    {
        // A default PriceQuery applies no filter, so all three seeded prices come back.
        var prices = Ok(await Mock().PricesAsync(new PriceQuery()));
        Assert.Equal(3, prices.Count);
        // Sixty days against a thirty-day limit.
        Assert.True(prices.Single(p => p.Id == "pr2").Stale);
        Assert.False(prices.Single(p => p.Id == "pr1").Stale);
    }

    [Fact]
    public async Task MixForAGradeAndExposure()
    {
        var mix = Ok(await Mock().MixAsync("C25", "S2", 7.116m));
        Assert.Equal("C25", mix.Grade);
        Assert.Equal(7.116m, mix.Volume);
        // 175 litres of water on 350 kg of cement.
        Assert.Equal(0.5m, mix.Wc);
        // Actual and maximum ratio are both 0.5, so the mix sits exactly at the exposure's limit.
        Assert.Equal(0.5m, mix.MaxWc);
        // Only the sign of the cost is checked, not its amount.
        Assert.True(mix.MaterialCostPerM3 > 0m);
    }

    [Fact]
    public async Task JournalEntryAddedToTheProjectsJournal()
    {
        var mock = Mock();
        // Three seeded entries before the write, four after.
        Assert.Equal(3, Ok(await mock.JournalAsync("nahrain")).Count);
        var entry = Ok(await mock.CreateJournalEntryAsync(new JournalDraft("nahrain", "note", "وصول المقيم")));
        var journal = Ok(await mock.JournalAsync("nahrain"));
        Assert.Equal(4, journal.Count);
        Assert.Contains(journal, e => e.Id == entry.Id && e.Text == "وصول المقيم");
    }

    [Fact]
    public async Task CostPlusLineBookedIntoTheLedger()
    {
        var mock = Mock();
        var before = Ok(await mock.CostLinesAsync("nahrain")).Count;
        var line = Ok(await mock.SaveCostLineAsync("nahrain",
            new CostLineDraft("cat-1", DateTimeOffset.UtcNow.Date, "رمل", 10m, "م³", 25000m)));
        // 10 units at 25,000 give 250,000.
        Assert.Equal(250000m, line.Iqd);
        Assert.Equal(before + 1, Ok(await mock.CostLinesAsync("nahrain")).Count);
    }

    [Fact]
    public async Task CostPlusStatementQuestionedAndAnswered()
    {
        // The statement has to be submitted by the owner before the client can question it. The
        // role is switched between steps because each action belongs to one side.
        var mock = Mock();
        var draft = Ok(await mock.DraftCostStatementAsync("nahrain", DateTimeOffset.UtcNow));
        Ok(await mock.SubmitCostStatementAsync(draft.Id));
        mock.Role = "client";
        var questioned = Ok(await mock.QuestionCostStatementAsync(draft.Id, "ما سند الحفارة؟"));
        Assert.Equal("questioned", questioned.Status);
        // Thread[^1] is the newest thread entry.
        Assert.Equal("question", questioned.Thread[^1].Decision);
        mock.Role = "owner";
        var replied = Ok(await mock.ReplyCostStatementAsync(draft.Id, "الإيصال مرفق"));
        Assert.Equal("reply", replied.Thread[^1].Decision);
        // A reply adds to the thread but leaves the status at questioned.
        Assert.Equal("questioned", replied.Status);
    }

    [Fact]
    public async Task CostImportFeeIsTenPercentOfTheFeeBase()
    {
        var mock = Mock();
        // The u8 literal yields the UTF-8 bytes of a one-row CSV.
        var bytes = "date,item,amount\n2026-01-01,x,1\n"u8.ToArray();
        var preview = Assert.IsType<PreviewOutcome<CostImportPreview>.Ok>(await mock.PreviewCostImportAsync("nahrain", bytes, "book.csv")).Value;
        // The fee base is recomputed independently: rows that land, with FeeApplies exactly true
        // (null and false excluded), summed in IQD.
        var feeBase = preview.Rows.Where(Talrara.App.V5.CostPlusImportModel.Lands).Where(r => r.FeeApplies is true).Sum(r => r.Iqd);
        Assert.Equal(feeBase, preview.Totals.FeeBase);
        Assert.Equal(Talrara.Calc.Rounding.RoundIqd(feeBase * 0.10m), preview.Totals.Fee);
    }

    [Fact]
    public async Task AdvanceRecordedAfterAnArchiveGetsItsOwnId()
    {
        var mock = Mock();
        // The offset of +3 hours exercises a non-UTC payment date.
        var paidOn = new DateTimeOffset(2026, 9, 1, 0, 0, 0, TimeSpan.FromHours(3));
        Ok(await mock.RecordAdvancePaymentAsync("nahrain", new AdvancePaymentDraft(1000000m, paidOn)));
        var two = Ok(await mock.RecordAdvancePaymentAsync("nahrain", new AdvancePaymentDraft(2000000m, paidOn)));
        // The returned list puts the oldest record first, so two[0] is the 1,000,000 advance. That
        // leaves only 2,000,000 active.
        Ok(await mock.ArchiveAdvancePaymentAsync("nahrain", two[0].Id));
        var three = Ok(await mock.RecordAdvancePaymentAsync("nahrain", new AdvancePaymentDraft(3000000m, paidOn)));
        // The new id must differ from every listed id even though the list shrank when the archive
        // ran.
        Assert.Equal(three.Count, three.Select(a => a.Id).Distinct().Count());
        var left = Ok(await mock.ArchiveAdvancePaymentAsync("nahrain", three[^1].Id));
        // After archiving the newest (3,000,000), only 2,000,000 remains; archived records drop
        // out of the list.
        Assert.Equal([2000000m], left.Select(a => a.Amount));
    }

    [Fact]
    public async Task SyncQueueListsAndRetries()
    {
        var mock = Mock();
        var queue = Ok(await mock.QueueAsync());
        // Order() makes the check independent of queue order.
        Assert.Equal(["q1", "q2"], queue.Select(q => q.Id).Order());
        // Only the Error variant fails here; any other outcome of the retry passes.
        Assert.IsNotType<WriteOutcome<QueueItem>.Error>(await mock.RetryQueuedAsync("q2"));
    }

    [Fact]
    public async Task ArchivedSideOfTheWbsHoldsOnlyArchivedNodes()
    {
        var mock = Mock();
        var live = Ok(await mock.WbsAsync("nahrain", false));
        // The root has exactly one block, and its first child is archived.
        var node = live.Children.Single().Children[0];
        Ok(await mock.ArchiveWbsNodeAsync("nahrain", node.Id));
        var archived = Ok(await mock.WbsAsync("nahrain", true));
        // The archived view lists the node directly under its root, without its live ancestors.
        Assert.Equal([node.Id], archived.Children.Select(c => c.Id));
        Assert.DoesNotContain(Ok(await mock.WbsAsync("nahrain", false)).Children.Single().Children, c => c.Id == node.Id);
    }

    [Theory]
    [InlineData(null, "notStarted", new[] { "5.1" })]
    [InlineData(null, "variation", new[] { "3.2", "5.1" })]
    [InlineData("خرسانة", null, new[] { "3.1", "3.2" })]
    public async Task ServerBoqFilterNarrowsLinesAndTotals(string? text, string? chip, string[] codes)
    {
        // Held as IContractClient, so the overloads taking a BoqQuery resolve on the interface.
        IContractClient r4 = Mock();
        // A null chip becomes an empty chip list, while the text is passed on even when null.
        var query = new BoqQuery(text, chip is null ? [] : [chip]);
        var lines = Ok(await r4.BoqAsync("nahrain", query));
        Assert.Equal(codes, lines.Select(l => l.Code));
        var totals = Ok(await r4.BoqTotalsAsync("nahrain", query));
        // The null-forgiving operator does not check; a null Filtered would throw and fail the
        // test.
        Assert.Equal(codes.Length, totals.Filtered!.Lines);
        Assert.Equal(lines.Sum(l => l.Amount), totals.Filtered.EffectiveValue);
    }

    [Fact]
    public async Task VariationPreviewPricesWithoutRecording()
    {
        var mock = Mock();
        var preview = Ok(await ((IContractClient)mock).PreviewVariationAsync("nahrain",
            new VariationPreviewQuery("omission", "3.1", 4m)));
        // Omitting 4 at 185,000 gives −740,000 and leaves 100 − 4 = 96.
        Assert.Equal(-740000m, preview.Value);
        Assert.Equal(96m, preview.EffectiveAfter);
        Assert.Null(preview.Problem);
        var refused = Ok(await ((IContractClient)mock).PreviewVariationAsync("nahrain",
            new VariationPreviewQuery("omission", "3.1", 101m)));
        // An impossible preview still comes back Ok, with the problem named in the result rather
        // than as a refusal.
        Assert.Equal("qty", refused.ProblemField);
        // Exactly one variation stays listed, so neither preview recorded anything.
        Assert.Single(Ok(await mock.VariationsAsync("nahrain")));
    }

    [Fact]
    public async Task WorkItemsCarryTheProjectAndTheRecordsRef()
    {
        var work = Ok(await Mock().MyWorkAsync("owner"));
        var ipc = work.Items.Single(w => w.Kind == "ipc-approve");
        Assert.Equal("nahrain", ipc.ProjectId);
        Assert.Equal("مجمع النهرين السكني", ipc.ProjectName);
        // Ref carries the certificate number as text, and the target carries it as a number.
        Assert.Equal("3", ipc.Ref);
        Assert.Equal(3, ipc.Target.No);
    }

    [Fact]
    public async Task AddedWbsNodeRollsUpToTheRoot()
    {
        var mock = Mock();
        var before = Ok(await mock.WbsAsync("nahrain", false));
        var block = before.Children.Single();
        // The new node is a child of the block with quantity 1 and 6,000,000.
        var after = Ok(await mock.AddWbsNodeAsync("nahrain", new WbsNodeDraft(block.Id, "element", "ملحق", 1, 6000000m)));
        Assert.Equal(block.Rolled + 6000000m, after.Children.Single().Rolled);
        // The 6,000,000 rolls up through the block into the root.
        Assert.Equal(before.Rolled + 6000000m, after.Rolled);
    }

    [Fact]
    public async Task ConvertedProjectReadsCostPlusInTheRoster()
    {
        var mock = Mock();
        Ok(await mock.ConvertToCostPlusAsync("nahrain", new CostPlusConversion(0.12m)));
        var row = Ok(await mock.ProjectsAsync()).Single(p => p.Id == "nahrain");
        // The check goes through CostPlus.Is rather than comparing the basis string directly.
        Assert.True(Talrara.App.V5.CostPlus.Is(row.ContractBasis));
    }

    [Fact]
    public async Task OwnJournalEntryMayBeEditedAndArchived()
    {
        var mock = Mock();
        var entry = Ok(await mock.CreateJournalEntryAsync(new JournalDraft("nahrain", "note", "وصول المقيم")));
        // The patch names only Text.
        Ok(await mock.UpdateJournalEntryAsync(entry.Id, new JournalPatch(Text: "وصول المقيم صباحاً")));
        Ok(await mock.ArchiveJournalEntryAsync(entry.Id));
        // Someone else's entry stays closed to edits.
        Assert.IsNotType<WriteOutcome<JournalEntryDto>.Ok>(await mock.UpdateJournalEntryAsync("j1", new JournalPatch(Text: "تعديل")));
    }

    [Fact]
    public async Task MockModeStartsFromTheBundledDemoAndItsFiguresAgree()
    {
        // CreateMock must yield a MockDataClient with its demo fixtures attached.
        var client = Assert.IsType<MockDataClient>(Talrara.App.AppHost.CreateMock());
        Assert.NotNull(client.Demo);
        var dash = Ok(await client.DashboardAsync("nahrain"));
        var ipcs = Ok(await client.IpcsAsync("nahrain"));
        // The certified value counts both certified and paid certificates.
        Assert.Equal(ipcs.Where(i => i.Status is "certified" or "paid").Sum(i => i.Value), dash.CertifiedValue);
        // Certificates to date 47,400,000 less 5 % retention, 10 % advance and 3 % tax is 38,868,000 net;
        // 12,300,000 of it (certificate 1, paid) is collected.
        Assert.Equal(2370000m, dash.Retention);
        // Retention, advance and tax total 18 %, and 47,400,000 × 0.82 = 38,868,000.
        Assert.Equal(38868000m - 12300000m, dash.Outstanding);
        var totals = Ok(await client.BoqTotalsAsync("nahrain"));
        // Progress must equal executed over effective times 100, computed the same way in decimal.
        Assert.Equal(totals.ExecutedValue / totals.EffectiveValue * 100m, dash.ProgressPct);
    }
}
