using System;

namespace Talrara.Generated.Model
{
    public partial class StudioContactRequest
    {
        /// <summary>
        /// Defines Source
        /// </summary>
        public enum SourceEnum
        {
        }

        /// <summary>
        /// Returns a <see cref="SourceEnum"/>
        /// </summary>
        public static SourceEnum SourceEnumFromString(string value)
        {
            throw new NotImplementedException($"Could not convert value to type SourceEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="SourceEnum"/>
        /// </summary>
        public static SourceEnum? SourceEnumFromStringOrDefault(string value)
        {
            return null;
        }

        /// <summary>
        /// Converts the <see cref="SourceEnum"/> to the json value
        /// </summary>
        public static string SourceEnumToJsonValue(SourceEnum value)
        {
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

    }
}
