/*
 * Five floor kinds numbered 1 to 5; zero, the default, is none.
 */
namespace Talrara.Generated.Model;

public enum FloorKind
{
    Basement = 1,
    Ground = 2,
    Mezzanine = 3,
    Typical = 4,
    Roof = 5,
}
