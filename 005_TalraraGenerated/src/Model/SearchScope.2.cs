/*
 * Eight search scopes where All is 1, so the default 0 is not All.
 */
namespace Talrara.Generated.Model;

public enum SearchScope { All = 1, Projects = 2, Items = 3, Sheets = 4, Ipcs = 5, Variations = 6, Prices = 7, People = 8 }
