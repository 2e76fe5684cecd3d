using System;

namespace Talrara.App.V5;

/// <summary>The date an <see cref="IsoDatePicker"/> held before a change, and the one it holds after.</summary>
public sealed record IsoDateChangedEventArgs(DateTimeOffset? OldDate, DateTimeOffset? NewDate);
