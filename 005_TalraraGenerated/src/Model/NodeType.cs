/*
 * Eleven node types numbered 1 to 11; the default 0 matches none.
 */
namespace Talrara.Generated.Model;

public enum NodeType { Project = 1, Phase = 2, Zone = 3, Sector = 4, Building = 5, Floor = 6, Segment = 7, Span = 8, Area = 9, Element = 10, Custom = 11 }
