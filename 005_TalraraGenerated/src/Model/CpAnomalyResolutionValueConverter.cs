#nullable enable
#pragma warning disable CS8618, CS8603 // Required field is never assigned, Possible null reference return.

using System;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;


namespace Talrara.Generated.Model {
    /// <summary>
    /// Maps between the enum and the exact wire strings. Matching is ordinal and case-sensitive, so
    /// "Accepted" or " accepted" does not map.
    /// </summary>
    public static class CpAnomalyResolutionValueConverter 
    {
         ///<summary>
         /// Creates a <see cref="CpAnomalyResolution"/> from it's string representation.
         ///</summary>
         /// <remarks>Throws <see cref="NotImplementedException"/> when constructed from an unmapped string representation.</remarks>
         /// <returns>defined <see cref="CpAnomalyResolution"/> enum value.</returns>
         public static CpAnomalyResolution FromString(string value) 
         {
             // A null value throws NullReferenceException here rather than the
             // NotImplementedException described above.
             if (value.Equals("accepted"))
                 return CpAnomalyResolution.CpAnomalyResolutionAccepted;

             if (value.Equals("archived"))
                 return CpAnomalyResolution.CpAnomalyResolutionArchived;

             if (value.Equals("explained"))
                 return CpAnomalyResolution.CpAnomalyResolutionExplained;

             // Unmapped text fails loudly here, while FromStringOrDefault returns null for the
             // same input.
             throw new System.NotImplementedException("Could not convert value to type CpAnomalyResolution: '" + value + "'");
         }

         ///<summary>
         /// Creates a <see cref="CpAnomalyResolution"/> from it's string representation.
         ///</summary>
         /// <remarks>Returns null when constructed from an unmapped string representation.</remarks>
         /// <returns>defined <see cref="CpAnomalyResolution"/> enum value or null if it is not mapped.</returns>
         public static CpAnomalyResolution? FromStringOrDefault(string value) 
         {
             // Keep these three strings identical to FromString and ToJsonValue, or a value read
             // in could not be written back out.
             if (value.Equals("accepted"))
                 return CpAnomalyResolution.CpAnomalyResolutionAccepted;

             if (value.Equals("archived"))
                 return CpAnomalyResolution.CpAnomalyResolutionArchived;

             if (value.Equals("explained"))
                 return CpAnomalyResolution.CpAnomalyResolutionExplained;

             // Null signals "not mapped". The JSON converters turn this into a JsonException.
             return null;
         }


        ///<summary>
        /// Converts a <see cref="CpAnomalyResolution"/> to the json value equivalent.
        ///</summary>
        /// <returns>A json value that represents the defined enum value.</returns>
        /// <remarks>Throws <see cref="NotImplementedException"/> when value cannot be handled.</remarks>
        public static string ToJsonValue(CpAnomalyResolution value) 
        {
            // Each enum member needs a branch here. A member added to the enum without one reaches
            // the throw below at write time.
            if (value == CpAnomalyResolution.CpAnomalyResolutionAccepted)
                return "accepted";

            if (value == CpAnomalyResolution.CpAnomalyResolutionArchived)
                return "archived";

            if (value == CpAnomalyResolution.CpAnomalyResolutionExplained)
                return "explained";

            throw new System.NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
