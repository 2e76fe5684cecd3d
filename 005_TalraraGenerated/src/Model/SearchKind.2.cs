/*
 * Seven search result kinds numbered 1 to 7; the default 0 is unnamed.
 */
namespace Talrara.Generated.Model;

public enum SearchKind { Project = 1, Item = 2, Sheet = 3, Ipc = 4, Variation = 5, Price = 6, Person = 7 }
