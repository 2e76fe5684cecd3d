using Talrara.App.Services.Notify;

namespace JaltaVia;

/// <summary>What one toast is and says - pure enough to test without an OS to show it on.</summary>
/// <remarks>
/// <para>
/// The <b>tag</b> lets a newer toast replace the one it supersedes instead of stacking beside it.
/// </para>
/// <para>
/// The <b>group</b> keeps the Action Center tidy.
/// </para>
/// </remarks>
public sealed record ToastPlan(string Tag, string Group, ToastWords Words, string Launch,
    DateTimeOffset At, DateTimeOffset? Expires);
