/*
 * Seven report block kinds numbered 1 to 7; the default 0 is unnamed.
 */
namespace Talrara.Generated.Model;

public enum ReportBlockKind { Header = 1, Text = 2, Table = 3, Photos = 4, Chart = 5, Signatures = 6, Pagebreak = 7 }
