/*
 * Five variation statuses, Draft as 1 to Rejected as 5; 0 is not Draft.
 */
namespace Talrara.Generated.Model;

public enum VariationStatus { Draft = 1, Pending = 2, Approved = 3, Amended = 4, Rejected = 5 }
