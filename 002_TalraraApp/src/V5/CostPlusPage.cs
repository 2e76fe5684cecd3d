using Microsoft.UI.Xaml;

namespace Talrara.App.V5;

/// <summary>A project's cost-plus area: the page hosts the area's edit panels and its add verb,
/// and the route's tab picks the surface.</summary>
public sealed class CostPlusPage : V5Page
{
    public CostPlusPage(V5Context ctx) : base(ctx) { }

    protected override Task<FrameworkElement> BuildAsync()
        => new CostPlusArea(Ctx, Route.ProjectId ?? P, OpenPanel, OfferAdd).ViewAsync();
}
