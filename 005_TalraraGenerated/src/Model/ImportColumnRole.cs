/*
 * Six import column roles numbered from 1; the default 0 is not Ignore.
 */
namespace Talrara.Generated.Model;

public enum ImportColumnRole { Ignore = 1, Code = 2, Desc = 3, Unit = 4, Qty = 5, Rate = 6 }
