using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Converts CorrectionKind to and from the API string values.
    /// </summary>
    public static class CorrectionKindValueConverter
    {
        /// <summary>
        /// Converts the string value to the corresponding <see cref="CorrectionKind"/>.
        /// </summary>
        /// <param name="value">The string value to convert.</param>
        /// <returns>The <see cref="CorrectionKind"/>.</returns>
        public static CorrectionKind FromString(string value)
        {
            // Matching is ordinal and case-sensitive; a null value throws NullReferenceException.
            if (value.Equals("negative-adjustment"))
                return CorrectionKind.NegativeAdjustment;
            if (value.Equals("settlement-ipc"))
                return CorrectionKind.SettlementIpc;
            if (value.Equals("dated-addendum"))
                return CorrectionKind.DatedAddendum;
            if (value.Equals("new-version"))
                return CorrectionKind.NewVersion;

            // Unknown strings throw here; FromStringOrDefault returns null instead.
            throw new System.NotImplementedException($"Could not convert value to type CorrectionKind: '{value}'");
        }

        /// <summary>
        /// Converts the string value to the corresponding <see cref="CorrectionKind"/>.
        /// </summary>
        /// <param name="value">The string value to convert.</param>
        /// <returns>The <see cref="CorrectionKind"/>.</returns>
        public static CorrectionKind? FromStringOrDefault(string value)
        {
            // Same four matches as FromString, kept in step with it and with ToJsonValue.
            if (value.Equals("negative-adjustment"))
                return CorrectionKind.NegativeAdjustment;
            if (value.Equals("settlement-ipc"))
                return CorrectionKind.SettlementIpc;
            if (value.Equals("dated-addendum"))
                return CorrectionKind.DatedAddendum;
            if (value.Equals("new-version"))
                return CorrectionKind.NewVersion;
            // Unknown strings yield null so callers can choose their own error.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="CorrectionKind"/> to the json value
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The json value.</returns>
        public static string ToJsonValue(CorrectionKind value)
        {
            // Each member maps back to the string FromString accepts, so values read back
            // unchanged.
            if (value == CorrectionKind.NegativeAdjustment)
                return "negative-adjustment";
            if (value == CorrectionKind.SettlementIpc)
                return "settlement-ipc";
            if (value == CorrectionKind.DatedAddendum)
                return "dated-addendum";
            if (value == CorrectionKind.NewVersion)
                return "new-version";

            // Reached only by an enum value with no mapping, such as an undefined number cast into
            // the enum.
            throw new System.NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
