/*
 * Four staff roles numbered 1 to 4; the default 0 names no role.
 */
namespace Talrara.Generated.Model;

public enum StaffRole { Support = 1, Finance = 2, Admin = 3, Owner = 4 }
