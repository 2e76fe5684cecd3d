/*
 * Five subscription states valued 1 to 5; the default value 0 matches none of them.
 */
namespace Talrara.Generated.Model;

public enum SubscriptionStatus { Pending = 1, Active = 2, Grace = 3, Expired = 4, Suspended = 5 }
