using Talrara.App.Data;

namespace Talrara.App.Data;

public sealed record CostBudget(IReadOnlyList<CostBudgetRow> Rows, decimal Total, decimal Actual, decimal Forecast,
    decimal UnbudgetedActual);

// مسودة مذكرة مطالبة: رقمها وفترتها وعدد بنودها والكلفة المستحقة ونصّها، مع البنود غير المراجعة.

public sealed record CpStatementDraftPlan(bool Ready, int No, DateTimeOffset? PeriodFrom, DateTimeOffset PeriodTo,
    int LineCount, decimal PayableCost, int Late, int Questioned, int Waiting, string Text)
{
    public int Unreviewed { get; init; }
    public IReadOnlyList<CpDraftUnreviewedLine> UnreviewedLines { get; init; } = [];
    public string UnreviewedText { get; init; }

    public bool Rebuilds { get; init; }
    public int? DraftNo { get; init; }
    public int? DraftLineCount { get; init; }
    public int? NewLines { get; init; }
}

public sealed record CpDraftUnreviewedLine(string Id, int No, DateTimeOffset OccurredOn, string Description, decimal Iqd);
