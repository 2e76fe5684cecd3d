/*
 * Six seat statuses from Unpaid as 1 to Expired as 6; the default 0 is unnamed.
 */
namespace Talrara.Generated.Model;

public enum SeatStatus { Unpaid = 1, Open = 2, Assigned = 3, Active = 4, Suspended = 5, Expired = 6 }
