using Talrara.App.Data;
using Talrara.App.V5;
using Xunit;

namespace Talrara.Tests.App.CostPlus;

/// <summary>The cost-plus area's jobs as the area runs them, through the mock data client.</summary>
public class CostPlusFlowTests
{
    const string P = "nahrain";

    static T Ok<T>(ReadOutcome<T> read) => Assert.IsType<ReadOutcome<T>.Ok>(read).Value;
    static T Ok<T>(WriteOutcome<T> write) => Assert.IsType<WriteOutcome<T>.Ok>(write).Value;

    static MockDataClient Mock()
    {
        string? assets = Path.Combine(AppContext.BaseDirectory, "Assets");
        for (var dir = new DirectoryInfo(AppContext.BaseDirectory); !File.Exists(Path.Combine(assets, "golden.json")) && dir is not null; dir = dir.Parent)
            assets = Path.Combine(dir.FullName, "002_TalraraApp", "Assets");
        return new MockDataClient(GoldenData.Load(Path.Combine(assets, "golden.json")), DemoFixtures.Load(Path.Combine(assets, "demo-fixtures.json")));
    }

    /// <summary>Preview, session, commit of the kept rows, then the ledger re-read holds them; a
    /// second commit of the same file books nothing again.</summary>
    [Fact]
    public async Task ImportCommitBooksTheKeptRowsOnce()
    {
        var mock = Mock();
        var bytes = "date,item,amount\n2026-01-01,x,1\n"u8.ToArray();
        var preview = Assert.IsType<PreviewOutcome<CostImportPreview>.Ok>(await mock.PreviewCostImportAsync(P, bytes, "book.csv")).Value;
        var s = CostImportSessions.Start(P, preview, bytes);
        s.Selection.DropBlocked();
        Assert.True(s.Selection.CanCommit);
        var before = Ok(await mock.CostLinesAsync(P)).Count;

        var result = Ok(await mock.CommitCostImportAsync(P, preview.FileSha, preview.FileName, s.Selection.Kept()));
        Assert.Equal(s.Selection.KeptCount, result.Created + result.AlreadyImported);
        Assert.Equal(before + result.Created, Ok(await mock.CostLinesAsync(P)).Count);

        var again = Ok(await mock.CommitCostImportAsync(P, preview.FileSha, preview.FileName, s.Selection.Kept()));
        Assert.Equal(0, again.Created);
        CostImportSessions.End(P);
        Assert.Null(CostImportSessions.Of(P));
    }

    /// <summary>A blocked row kept in the selection refuses the whole commit and names its row.</summary>
    [Fact]
    public async Task ImportCommitWithABlockedRowIsRefusedAtThatRow()
    {
        var mock = Mock();
        var bytes = "a"u8.ToArray();
        var preview = Assert.IsType<PreviewOutcome<CostImportPreview>.Ok>(await mock.PreviewCostImportAsync(P, bytes, "book.csv")).Value;
        var blocked = preview.Rows.First(CostPlusImportModel.IsBlocked);
        var outcome = await mock.CommitCostImportAsync(P, preview.FileSha, preview.FileName, [blocked]);
        Assert.IsType<WriteOutcome<CostImportResult>.Error>(outcome);
        Assert.False(CostPlusImportModel.PreviewForgotten(outcome));
        Assert.Equal(blocked.Row, CostPlusImportModel.RowOfRef(((WriteOutcome<CostImportResult>.Error)outcome).Value.Ref));
    }

    /// <summary>A fresh reading of the same file keeps the owner's keep/drop decisions, the filter and the page.</summary>
    [Fact]
    public async Task RereadCarriesTheDecisions()
    {
        var mock = Mock();
        var bytes = "b"u8.ToArray();
        var preview = Assert.IsType<PreviewOutcome<CostImportPreview>.Ok>(await mock.PreviewCostImportAsync("reread", bytes, "book.csv")).Value;
        var s = CostImportSessions.Start("reread", preview, bytes);
        var row = preview.Rows.First(CostImportSelection.Selectable).Row;
        s.Selection.Set(row, false);
        s.ProblemsOnly = true;
        var again = CostImportSessions.Reread("reread", s, preview);
        Assert.False(again.Selection.IsKept(row));
        Assert.True(again.ProblemsOnly);
        Assert.Same(again, CostImportSessions.Of("reread"));
        CostImportSessions.End("reread");
    }

    /// <summary>A drafted statement's figures: its lines make its cost, the period's fee is the fee's
    /// movement to date, and no second draft opens beside it.</summary>
    [Fact]
    public async Task DraftedStatementFiguresAddUp()
    {
        var mock = Mock();
        var statement = Ok(await mock.DraftCostStatementAsync(P, DateTimeOffset.Now));
        var t = statement.Totals;
        Assert.NotEmpty(statement.Lines);
        Assert.Equal(statement.Lines.Sum(l => l.Iqd), t.PayableCost);
        Assert.Equal(t.FeeToDate - t.PrevFeeToDate, t.PeriodFee);
        Assert.Equal(0m, CostPlusModel.Drift(t));
        Assert.IsType<WriteOutcome<CostStatement>.Error>(await mock.DraftCostStatementAsync(P, DateTimeOffset.Now));
    }

    /// <summary>A reversal is a new line booked against the first for the same amount, signed the other way.</summary>
    [Fact]
    public async Task ReversalBooksTheOppositeLine()
    {
        var mock = Mock();
        var line = Ok(await mock.CostLinesAsync(P)).First(CostPlusModel.Reversible);
        var draft = CostPlusModel.Reversal(line, DateTimeOffset.Now);
        Assert.NotNull(draft);
        var reversed = Ok(await mock.SaveCostLineAsync(P, draft!));
        Assert.Equal(-line.Iqd, reversed.Iqd);
        Assert.Equal(line.Id, reversed.CorrectsLineId);
    }

    /// <summary>The capture form's rules over the mock's categories: each kind files under its own
    /// category, an owner-direct line offers its fee bit and drops payment, a general one follows its
    /// category; a credit books negative; an invoice its supplier already booked is probed and warned.</summary>
    [Fact]
    public async Task CaptureFormFollowsTheKind()
    {
        var mock = Mock();
        var categories = Ok(await mock.CostCategoriesAsync(P));
        var contract = Ok(await mock.CostPlusContractAsync(P));
        var owner = CostPlusModel.CategoryFor(CostPlusModel.Kind("owner-direct"), categories);
        Assert.True(owner.OwnerDirect && CostPlusModel.FeeOverridable(owner));
        var labour = CostPlusModel.CategoryFor(CostPlusModel.Kind("labour"), categories);
        Assert.Equal("3", labour.Code);
        Assert.False(CostPlusModel.FeeOverridable(labour));
        Assert.Equal(labour.InFeeBase, CostPlusModel.FeeDefault(labour, contract));

        var credit = Ok(await mock.SaveCostLineAsync(P, CostPlusModel.Capture(CostPlusModel.Kind("credit"), labour,
            MockDataClient.Now, "مرتجع", 250m, "مخازن الرافدين", "INV-77", null!, false, contract)));
        Assert.Equal(-250m, credit.Iqd);

        var check = CostDuplicate.Check(" مخازن الرافدين", "INV-77", MockDataClient.Now, 1000m, false);
        Assert.True(CostDuplicate.ShouldProbe(true, check, null));
        Assert.Null(CostDuplicate.Check("مخازن الرافدين", "INV-77", MockDataClient.Now, 1000.5m, false));
        Assert.NotNull(CostDuplicate.Warning(await mock.CheckCostLineDuplicateAsync(P, check!)));
        Assert.Null(CostDuplicate.Warning(await mock.CheckCostLineDuplicateAsync(P, check! with { InvoiceNo = "nosuch" })));
    }

    /// <summary>In demo mode the context's day is the demo's, so an entry dated today is not "after today".</summary>
    [Fact]
    public async Task DemoContextReadsTheDemoDay()
    {
        var mock = Mock();
        var ctx = new V5Context(mock, mock);
        Assert.Equal(MockDataClient.Now.Date, ctx.Today.Date);
        Ok(await mock.RaiseCpVariationAsync(P, new CpVariationDraft("أعمال إضافية", 1000m, OrderedOn: ctx.Today)));
    }

    /// <summary>Archiving a line takes it off the live ledger and onto the archived one, with its reason.</summary>
    [Fact]
    public async Task ArchivedLineMovesToTheBin()
    {
        var mock = Mock();
        var line = Ok(await mock.CostLinesAsync(P)).First(l => l.Allowed.Archive);
        Ok(await mock.ArchiveCostLineAsync(line.Id, "مكرر"));
        Assert.DoesNotContain(Ok(await mock.CostLinesAsync(P)), l => l.Id == line.Id);
        Assert.Contains(Ok(await mock.CostLinesAsync(P, archived: true)), l => l.Id == line.Id && l.ArchivedReason == "مكرر");
    }
}
