/*
 * Three price change kinds numbered 1 to 3; the default 0 is unnamed.
 */
namespace Talrara.Generated.Model;

public enum PriceChange { Added = 1, Changed = 2, Archived = 3 }
