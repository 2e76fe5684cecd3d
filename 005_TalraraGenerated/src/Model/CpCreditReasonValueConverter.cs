#nullable enable
#pragma warning disable CS8618, CS8603 // Required field is never assigned, Possible null reference return.

using System;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;


namespace Talrara.Generated.Model {
    /// <summary>
    /// Maps between the enum and the exact wire strings. Matching is ordinal and case-sensitive.
    /// </summary>
    public static class CpCreditReasonValueConverter 
    {
         ///<summary>
         /// Creates a <see cref="CpCreditReason"/> from it's string representation.
         ///</summary>
         /// <remarks>Throws <see cref="NotImplementedException"/> when constructed from an unmapped string representation.</remarks>
         /// <returns>defined <see cref="CpCreditReason"/> enum value.</returns>
         public static CpCreditReason FromString(string value) 
         {
             // A null value throws NullReferenceException, not the documented
             // NotImplementedException.
             if (value.Equals("discount"))
                 return CpCreditReason.CpCreditReasonDiscount;

             if (value.Equals("return"))
                 return CpCreditReason.CpCreditReasonReturn;

             if (value.Equals("scrap-sale"))
                 return CpCreditReason.CpCreditReasonScrapSale;

             if (value.Equals("handover"))
                 return CpCreditReason.CpCreditReasonHandover;

             // Unknown reasons throw here, while FromStringOrDefault returns null.
             throw new System.NotImplementedException("Could not convert value to type CpCreditReason: '" + value + "'");
         }

         ///<summary>
         /// Creates a <see cref="CpCreditReason"/> from it's string representation.
         ///</summary>
         /// <remarks>Returns null when constructed from an unmapped string representation.</remarks>
         /// <returns>defined <see cref="CpCreditReason"/> enum value or null if it is not mapped.</returns>
         public static CpCreditReason? FromStringOrDefault(string value) 
         {
             // These four strings must stay identical to FromString and ToJsonValue so every
             // reason round-trips.
             if (value.Equals("discount"))
                 return CpCreditReason.CpCreditReasonDiscount;

             if (value.Equals("return"))
                 return CpCreditReason.CpCreditReasonReturn;

             if (value.Equals("scrap-sale"))
                 return CpCreditReason.CpCreditReasonScrapSale;

             if (value.Equals("handover"))
                 return CpCreditReason.CpCreditReasonHandover;

             // Null means "not mapped". The JSON converters turn this into a JsonException.
             return null;
         }


        ///<summary>
        /// Converts a <see cref="CpCreditReason"/> to the json value equivalent.
        ///</summary>
        /// <returns>A json value that represents the defined enum value.</returns>
        /// <remarks>Throws <see cref="NotImplementedException"/> when value cannot be handled.</remarks>
        public static string ToJsonValue(CpCreditReason value) 
        {
            // A new enum member needs a branch here. Without one, writing it reaches the throw
            // below.
            if (value == CpCreditReason.CpCreditReasonDiscount)
                return "discount";

            if (value == CpCreditReason.CpCreditReasonReturn)
                return "return";

            if (value == CpCreditReason.CpCreditReasonScrapSale)
                return "scrap-sale";

            if (value == CpCreditReason.CpCreditReasonHandover)
                return "handover";

            throw new System.NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
