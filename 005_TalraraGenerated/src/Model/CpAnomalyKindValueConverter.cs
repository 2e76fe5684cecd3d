/*
 * Holds the two-way mapping between each CpAnomalyKind member and its JSON string. FromString and
 * FromStringOrDefault share the same five comparisons and differ only when nothing matches: the
 * first throws NotImplementedException and the second returns null, which is what the JSON
 * converters use. ToJsonValue is the reverse. All three methods must list the same pairs so that
 * any value written can be read back.
 */
namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json value converter for type <see cref="CpAnomalyKind" />
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("OpenApiGenerator", "1.0.0.0")]
    public static class CpAnomalyKindValueConverter
    {
        /// <summary>
        /// Parses a string to a <see cref="global::Talrara.Generated.Model.CpAnomalyKind"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="CpAnomalyKind" /></returns>
        /// <exception cref="global::System.NotImplementedException"></exception>
        public static CpAnomalyKind FromString(string value)
        {
            
            // string.Equals(string) compares ordinally and is case-sensitive. A null value throws
            // NullReferenceException before any comparison.
            if (value.Equals("duplicate-receipt"))
                return CpAnomalyKind.CpAnomalyKindDuplicateReceipt;

            if (value.Equals("price-above-reference"))
                return CpAnomalyKind.CpAnomalyKindPriceAboveReference;

            if (value.Equals("material-variance"))
                return CpAnomalyKind.CpAnomalyKindMaterialVariance;

            if (value.Equals("approval-aging"))
                return CpAnomalyKind.CpAnomalyKindApprovalAging;

            if (value.Equals("missing-receipt"))
                return CpAnomalyKind.CpAnomalyKindMissingReceipt;
            
            // Reached for any string outside the five, such as "approval_aging".
            throw new global::System.NotImplementedException($"Could not convert value to type CpAnomalyKind: '{value}'");
        }

        /// <summary>
        /// Parses a string to a <see cref="global::Talrara.Generated.Model.CpAnomalyKind"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="CpAnomalyKind" /></returns>
        public static CpAnomalyKind? FromStringOrDefault(string value)
        {
            
            // Same checks as FromString. Callers must pass a non-null string, as the JSON
            // converters do after their own null test.
            if (value.Equals("duplicate-receipt"))
                return CpAnomalyKind.CpAnomalyKindDuplicateReceipt;

            if (value.Equals("price-above-reference"))
                return CpAnomalyKind.CpAnomalyKindPriceAboveReference;

            if (value.Equals("material-variance"))
                return CpAnomalyKind.CpAnomalyKindMaterialVariance;

            if (value.Equals("approval-aging"))
                return CpAnomalyKind.CpAnomalyKindApprovalAging;

            if (value.Equals("missing-receipt"))
                return CpAnomalyKind.CpAnomalyKindMissingReceipt;
            
            // Null signals that nothing matched, rather than raising an error.
            return null;
        }

        /// <summary>
        /// Converts to the string value to the proper JSON format.
        /// </summary>
        /// <param name="value"></param>
        /// <exception cref="global::System.NotImplementedException"></exception>
        public static string ToJsonValue(CpAnomalyKind value)
        {
            
            // Compares against each member in turn. The strings returned here must match the ones
            // parsed above.
            if (value == CpAnomalyKind.CpAnomalyKindDuplicateReceipt)
                return "duplicate-receipt";

            if (value == CpAnomalyKind.CpAnomalyKindPriceAboveReference)
                return "price-above-reference";

            if (value == CpAnomalyKind.CpAnomalyKindMaterialVariance)
                return "material-variance";

            if (value == CpAnomalyKind.CpAnomalyKindApprovalAging)
                return "approval-aging";

            if (value == CpAnomalyKind.CpAnomalyKindMissingReceipt)
                return "missing-receipt";
            
            // Reached by any number that is not one of the five members, for example 0 or a value
            // cast from 6.
            throw new global::System.NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
