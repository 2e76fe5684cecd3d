/*
 * Maps each Unit enum member listed here to a fixed text label and back; these labels are the
 * values the unit converters carry in JSON.
 */
namespace Talrara.Generated.Model;

public static class UnitValueConverter
{
    /// <summary>
    /// Uses exact ordinal comparison, so case, spacing and Unicode form must all match; a label
    /// with a trailing space finds nothing. An unknown label throws NotImplementedException, and a
    /// null value throws NullReferenceException at the first Equals.
    /// </summary>
    public static Unit FromString(string value)
    {
        if (value.Equals("م³")) return Unit.cubicMetre;
        if (value.Equals("م²")) return Unit.squareMetre;
        if (value.Equals("م.ط")) return Unit.linearMetre;
        if (value.Equals("كغم")) return Unit.kilogram;
        if (value.Equals("طن")) return Unit.tonne;
        if (value.Equals("عدد")) return Unit.each;
        if (value.Equals("يوم")) return Unit.day;
        if (value.Equals("ساعة")) return Unit.hour;
        if (value.Equals("لتر")) return Unit.litre;
        throw new NotImplementedException("Could not convert value to type Unit: '" + value + "'");
    }

    /// <summary>
    /// Uses the same nine labels as FromString, but an unknown label returns null instead of
    /// throwing, and the JSON converters turn that null into JsonException.
    /// </summary>
    public static Unit? FromStringOrDefault(string value)
    {
        if (value.Equals("م³")) return Unit.cubicMetre;
        if (value.Equals("م²")) return Unit.squareMetre;
        if (value.Equals("م.ط")) return Unit.linearMetre;
        if (value.Equals("كغم")) return Unit.kilogram;
        if (value.Equals("طن")) return Unit.tonne;
        if (value.Equals("عدد")) return Unit.each;
        if (value.Equals("يوم")) return Unit.day;
        if (value.Equals("ساعة")) return Unit.hour;
        if (value.Equals("لتر")) return Unit.litre;
        return null;
    }

    /// <summary>
    /// Throws for a value with no label, such as an integer cast to Unit that matches none of the
    /// nine members.
    /// </summary>
    public static string ToJsonValue(Unit value)
    {
        if (value == Unit.cubicMetre) return "م³";
        if (value == Unit.squareMetre) return "م²";
        if (value == Unit.linearMetre) return "م.ط";
        if (value == Unit.kilogram) return "كغم";
        if (value == Unit.tonne) return "طن";
        if (value == Unit.each) return "عدد";
        if (value == Unit.day) return "يوم";
        if (value == Unit.hour) return "ساعة";
        if (value == Unit.litre) return "لتر";
        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }
}
