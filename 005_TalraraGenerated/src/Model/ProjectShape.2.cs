/*
 * Five project shapes numbered 1 to 5; the default 0 is unnamed.
 */
namespace Talrara.Generated.Model;

public enum ProjectShape { Compound = 1, Road = 2, Bridge = 3, House = 4, Program = 5 }
