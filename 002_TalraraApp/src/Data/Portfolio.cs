/*
 * Groups the projects and their totals under one AsOf timestamp as an immutable record.
 */
using System;
using System.Collections.Generic;

namespace Talrara.App.Data;

public sealed record Portfolio(DateTimeOffset AsOf, IReadOnlyList<PortfolioProject> Projects, PortfolioTotals Totals);
