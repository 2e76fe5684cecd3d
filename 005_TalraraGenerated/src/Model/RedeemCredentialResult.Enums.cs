using System;

namespace Talrara.Generated.Model
{
    public partial class RedeemCredentialResult
    {
        /// <summary>
        /// Defines Purpose
        /// </summary>
        public enum PurposeEnum
        {
            /// <summary>
            /// Enum Invite for value: invite
            /// </summary>
            Invite = 1
        }

        /// <summary>
        /// Returns a <see cref="PurposeEnum"/>
        /// </summary>
        public static PurposeEnum PurposeEnumFromString(string value)
        {
            if (value.Equals("invite"))
                return PurposeEnum.Invite;

            throw new NotImplementedException($"Could not convert value to type PurposeEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="PurposeEnum"/>
        /// </summary>
        public static PurposeEnum? PurposeEnumFromStringOrDefault(string value)
        {
            if (value.Equals("invite"))
                return PurposeEnum.Invite;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="PurposeEnum"/> to the json value
        /// </summary>
        public static string PurposeEnumToJsonValue(PurposeEnum value)
        {
            if (value == PurposeEnum.Invite)
                return "invite";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

    }
}
