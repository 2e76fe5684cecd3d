using Talrara.App.Data;

namespace Talrara.App.V5;

/// <summary>The price list page's empty state, named apart.</summary>
public static class PriceListEmpty
{
    /// <summary>Which of the page's four empty states reads.</summary>
    public enum Kind
    {
        /// <summary>The page shows its bin, which wins over everything else.</summary>
        Bin,

        /// <summary>Nothing crosses the stale cutoff, which is the page's own toggle.</summary>
        NoStale,

        /// <summary>The search or the source scope narrowed a non-empty book to nothing.</summary>
        NoMatch,

        /// <summary>No prices yet—the plain empty state.</summary>
        EmptyBook,
    }

    /// <summary>The empty state's reading, the page's four-line decision as data.</summary>
    /// <param name="bin">The bin flag, which wins over everything below.</param>
    /// <param name="staleOnly">The stale toggle.</param>
    /// <param name="searchOrSource">A non-blank search, or a source scope beside it.</param>
    /// <param name="read">The lines read across every band.</param>
    public static Kind Of(bool bin, bool staleOnly, bool searchOrSource, int read) =>
        bin ? Kind.Bin
        : staleOnly ? Kind.NoStale
        : searchOrSource && read > 0 ? Kind.NoMatch
        : Kind.EmptyBook;
}
