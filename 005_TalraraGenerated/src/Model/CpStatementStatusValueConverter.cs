namespace Talrara.Generated.Model
{
    /// <summary>
    /// Converter for converting <see cref="CpStatementStatus"/> to or from an equivalent object value.
    /// </summary>
    public static class CpStatementStatusValueConverter
    {
        /// <summary>
        /// Converts a String to an enum value of type <see cref="CpStatementStatus"/> or throws an exception if conversion is not possible"/>.
        /// </summary>
        public static CpStatementStatus FromString(string value)
        {
            // Matching is exact and case sensitive; "Draft" does not match.
            if (value.Equals("draft"))
                return CpStatementStatus.CpStatementStatusDraft;

            if (value.Equals("submitted"))
                return CpStatementStatus.CpStatementStatusSubmitted;

            if (value.Equals("questioned"))
                return CpStatementStatus.CpStatementStatusQuestioned;

            if (value.Equals("approved"))
                return CpStatementStatus.CpStatementStatusApproved;

            // An unknown string throws here; FromStringOrDefault returns null instead.
            throw new System.NotImplementedException("Could not convert value to type CpStatementStatus: '" + value + "'");
        }

        /// <summary>
        /// Converts a String to an enum value of type <see cref="CpStatementStatus"/> or null if conversion is not possible"/>.
        /// </summary>
        public static CpStatementStatus? FromStringOrDefault(string value)
        {
            // Same matching as FromString, but unknown input yields null for the caller to handle.
            if (value.Equals("draft"))
                return CpStatementStatus.CpStatementStatusDraft;

            if (value.Equals("submitted"))
                return CpStatementStatus.CpStatementStatusSubmitted;

            if (value.Equals("questioned"))
                return CpStatementStatus.CpStatementStatusQuestioned;

            if (value.Equals("approved"))
                return CpStatementStatus.CpStatementStatusApproved;

            return null;
        }

        /// <summary>
        /// Converts the enum value of type <see cref="CpStatementStatus"/> to an equivalent alphanumeric value.
        /// </summary>
        public static string ToJsonValue(CpStatementStatus value)
        {
            // Each enum member maps back to the string FromString accepts, so the two round-trip.
            if (value == CpStatementStatus.CpStatementStatusDraft)
                return "draft";

            if (value == CpStatementStatus.CpStatementStatusSubmitted)
                return "submitted";

            if (value == CpStatementStatus.CpStatementStatusQuestioned)
                return "questioned";

            if (value == CpStatementStatus.CpStatementStatusApproved)
                return "approved";

            // Reached only for a numeric value outside the four declared members.
            throw new System.NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

}
