/*
 * Names the two numeral styles, Western and Eastern, that callers can choose between.
 */
namespace Talrara.Calc;

public enum Numerals
{
    Western,
    Eastern
}
