/*
 * Eleven tenant roles numbered 1 to 11; the default value 0 names no role.
 */
namespace Talrara.Generated.Model;

public enum TenantRole { Owner = 1, Admin = 2, Manager = 3, SeniorEngineer = 4, JuniorEngineer = 5, SiteEngineer = 6, Foreman = 7, QsOfficeEngineer = 8, Consultant = 9, Accountant = 10, Viewer = 11 }
