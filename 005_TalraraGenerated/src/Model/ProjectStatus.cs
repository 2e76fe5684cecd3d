/*
 * Two project statuses, Active as 1 and Archived as 2; the default 0 is not Active.
 */
namespace Talrara.Generated.Model;

public enum ProjectStatus { Active = 1, Archived = 2 }
