/*
 * Designs a concrete mix from a chosen strength grade and exposure class, and shows the
 * per-cubic-metre materials and costs. The two selectors are fields, so they survive across loads.
 * Each load reads their picks first, requests the design with them, then refills their options
 * from the reference data. The calculator and a key/value list of costs and cover are built from
 * the design.
 */
using Microsoft.UI.Xaml;
using Talrara.App.Data;
using Talrara.Design;

namespace Talrara.App.Pages;

/// <summary>
/// تصميم الخلطة: صنف التعرّض ودرجة المقاومة وحاسبة الخلطة بحدّ نسبة
/// الماء إلى السمنت، وكلفة المتر المكعّب والكمية والغطاء الخرساني
/// (wireframes/supervisor.html).
/// </summary>
public sealed class MixScreen : TalraraPage
{
    /// <summary>
    /// These selectors keep their state between loads, so a pick made in them feeds the next
    /// `LoadAsync` request.
    /// </summary>
    private readonly SegmentedControl _grade = new();
    private readonly SegmentedControl _exposure = new();

    /// <summary>صنف التعرّض المختار.</summary>
    public string Exposure { get; set; } = "S2";

    /// <summary>يبني الشاشة.</summary>
    public MixScreen() : base("mix") { }

    /// <summary>يجلب الخلطة والمرجع.</summary>
    protected override async Task LoadAsync()
    {
        // The reference data is read first, but it is only used after the design request returns.
        ReadOutcome<MixReference> reference = await Client.MixReferenceAsync()
            .ConfigureAwait(true);
        // The grade and exposure are the selectors' picks (before the first pick, "C25" and the
        // property); the quantity is fixed at 7.116 in every request.
        string grade = _grade.Selected ?? "C25";
        // Writing the pick back into `Exposure` means a later load with no pick falls back to the
        // last value used, which starts as "S2".
        Exposure = _exposure.Selected ?? Exposure;
        ReadOutcome<MixDesign> outcome = await Client.MixAsync(
            grade, Exposure, 7.116m).ConfigureAwait(true);
        // Options are reset on every load, with the values just requested marked as selected. If
        // the reference read fails, the selectors keep whatever options they already had.
        if (reference is ReadOutcome<MixReference>.Ok ok)
        {
            _grade.SetOptions(
                ok.Value.Grades.Select(g => (g.Code, g.Name, (string?)null)),
                grade);
            _exposure.SetOptions(
                ok.Value.Exposures.Select(e => (e.Code, e.Name, (string?)null)),
                Exposure);
        }
        Render(outcome, x => x.Lock, x => x.Breach, x =>
        {
            // A design with no maximum water/cement ratio passes 0 as the limit.
            var calculator = new MixCalculator
            {
                Grade = x.Grade,
                Exposure = x.Exposure,
                Ratio = x.Ratio,
                WaterCement = x.Wc,
                WaterCementLimit = x.MaxWc ?? 0,
                PerCubicMetre = new[]
                {
                    ("سمنت", x.CementPerM3, "كغم"),
                    ("رمل", x.SandPerM3, "م³"),
                    ("حصى", x.GravelPerM3, "م³"),
                    ("ماء", x.WaterPerM3, "لتر"),
                },
            };
            calculator.Render();
            return Scroll(Kit.Stack(20,
                Kit.Stack(4,
                    Kit.Text("صنف التعرّض", Tokens.Type.Label,
                        "TalraraInkSecondaryBrush"),
                    _exposure),
                Kit.Stack(4,
                    Kit.Text("درجة المقاومة", Tokens.Type.Label,
                        "TalraraInkSecondaryBrush"),
                    _grade),
                calculator,
                new KeyValueList().Set(new[]
                {
                    ("كلفة المتر المكعّب", (UIElement)Cash(x.MaterialCostPerM3, "د.ع")),
                    ("كلفة الكمية", (UIElement)Cash(x.TotalMaterialCost, "د.ع")),
                    ("الغطاء الخرساني", (UIElement)new Quantity
                    {
                        // The concrete cover is shown in millimetres with no decimals.
                        Value = x.CoverMm,
                        Unit = "مم",
                        Decimals = 0,
                    }),
                })));
        });
    }
}
