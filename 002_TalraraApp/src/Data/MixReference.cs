/*
 * Immutable lookup lists of graded costs and exposure classes, with selectable method options.
 */
using System.Collections.Generic;

namespace Talrara.App.Data
{
    public sealed record MixReference(IReadOnlyList<(string Code, string Name, decimal Cost)> Grades, IReadOnlyList<(string Code, string Name, decimal MaxFillRate, decimal Relative, decimal Index)> Exposures)
    {
        /// <summary>
        /// Empty, not null, when not set in an initializer.
        /// </summary>
        public IReadOnlyList<MixMethodOption> Methods { get; init; } = System.Array.Empty<MixMethodOption>();
        public string Method { get; init; }
    }
}
