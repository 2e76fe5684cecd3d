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
    public static class CpApprovalModeValueConverter 
    {
         ///<summary>
         /// Creates a <see cref="CpApprovalMode"/> from it's string representation.
         ///</summary>
         /// <remarks>Throws <see cref="NotImplementedException"/> when constructed from an unmapped string representation.</remarks>
         /// <returns>defined <see cref="CpApprovalMode"/> enum value.</returns>
         public static CpApprovalMode FromString(string value) 
         {
             // A null value throws NullReferenceException instead of the documented
             // NotImplementedException.
             if (value.Equals("per-statement"))
                 return CpApprovalMode.CpApprovalModePerStatement;

             if (value.Equals("per-expense"))
                 return CpApprovalMode.CpApprovalModePerExpense;

             if (value.Equals("above-amount"))
                 return CpApprovalMode.CpApprovalModeAboveAmount;

             // Unmapped text throws here, while FromStringOrDefault returns null for the same
             // input.
             throw new System.NotImplementedException("Could not convert value to type CpApprovalMode: '" + value + "'");
         }

         ///<summary>
         /// Creates a <see cref="CpApprovalMode"/> from it's string representation.
         ///</summary>
         /// <remarks>Returns null when constructed from an unmapped string representation.</remarks>
         /// <returns>defined <see cref="CpApprovalMode"/> enum value or null if it is not mapped.</returns>
         public static CpApprovalMode? FromStringOrDefault(string value) 
         {
             // These strings must stay identical to FromString and ToJsonValue so a value
             // round-trips.
             if (value.Equals("per-statement"))
                 return CpApprovalMode.CpApprovalModePerStatement;

             if (value.Equals("per-expense"))
                 return CpApprovalMode.CpApprovalModePerExpense;

             if (value.Equals("above-amount"))
                 return CpApprovalMode.CpApprovalModeAboveAmount;

             // Null means "not mapped". The JSON converters turn this into a JsonException.
             return null;
         }


        ///<summary>
        /// Converts a <see cref="CpApprovalMode"/> to the json value equivalent.
        ///</summary>
        /// <returns>A json value that represents the defined enum value.</returns>
        /// <remarks>Throws <see cref="NotImplementedException"/> when value cannot be handled.</remarks>
        public static string ToJsonValue(CpApprovalMode value) 
        {
            // An enum member with no branch here reaches the throw below when written.
            if (value == CpApprovalMode.CpApprovalModePerStatement)
                return "per-statement";

            if (value == CpApprovalMode.CpApprovalModePerExpense)
                return "per-expense";

            if (value == CpApprovalMode.CpApprovalModeAboveAmount)
                return "above-amount";

            throw new System.NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
