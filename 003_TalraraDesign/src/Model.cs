using System.Collections.Generic;
using Microsoft.UI.Xaml;

namespace Talrara.Design;

/// <summary>
/// One column of a data table. Cells are produced by <see cref="Render"/> (a
/// factory receiving the row's raw values) or, absent that, from <see cref="Kind"/>
/// + <see cref="Unit"/> + <see cref="Decimals"/>.
/// </summary>
public sealed record TableColumn(
    string Key,
    string Header,
    ColumnKind Kind = ColumnKind.Text,
    string? Unit = null,
    int? Decimals = null,
    bool Numeric = false,
    bool Derived = false,
    double? Width = null,
    System.Func<IReadOnlyDictionary<string, object?>, FrameworkElement>? Render = null);

/// <summary>
/// One row: a value per column key (raw, unformatted), and optionally a
/// presentation state and/or a stable identifier.
/// </summary>
public sealed record TableRow(
    IReadOnlyDictionary<string, object?> Values,
    string? State = null,
    string? Id = null);
