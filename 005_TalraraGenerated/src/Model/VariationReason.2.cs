/*
 * Four variation reasons numbered 1 to 4; the default 0 is unnamed.
 */
namespace Talrara.Generated.Model;

public enum VariationReason { SiteIncrease = 1, TenderError = 2, DesignChange = 3, SiteCondition = 4 }
