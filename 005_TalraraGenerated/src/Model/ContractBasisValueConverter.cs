using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Converts ContractBasis to and from the API string values.
    /// </summary>
    public static class ContractBasisValueConverter
    {
        /// <summary>
        /// Converts the string value to the corresponding <see cref="ContractBasis"/>.
        /// </summary>
        /// <param name="value">The string value to convert.</param>
        /// <returns>The <see cref="ContractBasis"/>.</returns>
        public static ContractBasis FromString(string value)
        {
            // Matching uses string.Equals with no comparer, so it is ordinal and case-sensitive:
            // "BOQ" or " boq" matches nothing. A null value throws NullReferenceException before
            // any match is tried.
            if (value.Equals("boq"))
                return ContractBasis.Boq;
            if (value.Equals("cost-plus-pct"))
                return ContractBasis.CostPlusPct;
            if (value.Equals("cost-plus-fixed"))
                return ContractBasis.CostPlusFixed;
            if (value.Equals("cost-plus-gmp"))
                return ContractBasis.CostPlusGmp;
            if (value.Equals("target-cost"))
                return ContractBasis.TargetCost;

            // Any string outside the five API values ends here, so this method suits callers that
            // want unknown input to fail loudly.
            throw new System.NotImplementedException($"Could not convert value to type ContractBasis: '{value}'");
        }

        /// <summary>
        /// Converts the string value to the corresponding <see cref="ContractBasis"/>.
        /// </summary>
        /// <param name="value">The string value to convert.</param>
        /// <returns>The <see cref="ContractBasis"/>.</returns>
        public static ContractBasis? FromStringOrDefault(string value)
        {
            // Same five ordinal, case-sensitive matches as FromString, kept in step with it and
            // with ToJsonValue when a value is added.
            if (value.Equals("boq"))
                return ContractBasis.Boq;
            if (value.Equals("cost-plus-pct"))
                return ContractBasis.CostPlusPct;
            if (value.Equals("cost-plus-fixed"))
                return ContractBasis.CostPlusFixed;
            if (value.Equals("cost-plus-gmp"))
                return ContractBasis.CostPlusGmp;
            if (value.Equals("target-cost"))
                return ContractBasis.TargetCost;
            // Unknown strings yield null instead of throwing; the JSON converters turn that null
            // into a JsonException.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="ContractBasis"/> to the json value
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The json value.</returns>
        public static string ToJsonValue(ContractBasis value)
        {
            // Each enum member maps back to exactly the string FromString accepts, so a value
            // written here reads back unchanged.
            if (value == ContractBasis.Boq)
                return "boq";
            if (value == ContractBasis.CostPlusPct)
                return "cost-plus-pct";
            if (value == ContractBasis.CostPlusFixed)
                return "cost-plus-fixed";
            if (value == ContractBasis.CostPlusGmp)
                return "cost-plus-gmp";
            if (value == ContractBasis.TargetCost)
                return "target-cost";

            // Reached only by a ContractBasis value with no mapping, such as a number cast into
            // the enum or a member added without a string here.
            throw new System.NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
