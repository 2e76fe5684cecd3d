/*
 * Seven formula keys numbered 1 to 7; zero, the default, names none.
 */
namespace Talrara.Generated.Model;

public enum FormulaKey { Volume = 1, Area = 2, Length = 3, Column = 4, Rebar = 5, Endarea = 6, Formwork = 7 }
