using System;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// The <see cref="QuoteScope"/> enum converter <see cref="QuoteScopeValueConverter"/>
    /// </summary>
    public static class QuoteScopeValueConverter
    {
        /// <summary>
        /// Converts a <see cref="String"/> to a <see cref="QuoteScope"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static QuoteScope FromString(string value)
        {
            // Matching is ordinal and case-sensitive, so "Supply_Only" or text with surrounding
            // spaces is not accepted.
            if (value.Equals("supply_only"))
                return QuoteScope.SupplyOnly;

            if (value.Equals("supply_and_fix"))
                return QuoteScope.SupplyAndFix;

            // An unknown string throws instead of returning a default, so a new server value
            // cannot be silently mapped to an existing scope.
            throw new NotImplementedException($"Could not convert value to type QuoteScope: '{value}'");
        }

        /// <summary>
        /// Converts a <see cref="String"/> to a <see cref="QuoteScope?"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static QuoteScope? FromStringOrDefault(string value)
        {
            // Same mapping as FromString, but returns null for unknown text so callers can choose
            // their own failure.
            if (value.Equals("supply_only"))
                return QuoteScope.SupplyOnly;

            if (value.Equals("supply_and_fix"))
                return QuoteScope.SupplyAndFix;

            return null;
        }

        /// <summary>
        /// Converts the enum <see cref="QuoteScope"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToJsonValue(QuoteScope value)
        {
            // These strings must stay the exact inverse of FromString, or values written here
            // would not read back.
            if (value == QuoteScope.SupplyOnly)
                return "supply_only";

            if (value == QuoteScope.SupplyAndFix)
                return "supply_and_fix";

            // Reached only for a value outside the defined members, such as an integer cast to the
            // enum.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
