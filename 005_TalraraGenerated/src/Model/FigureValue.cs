using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// FigureValue
    /// </summary>
    public class FigureValue : IValidatableObject
    {
        /// <summary>
        /// Each constructor sets exactly one variant and leaves the others null. The constructors
        /// are internal, so outside code builds a FigureValue through deserialization; the public
        /// setters can still fill several variants.
        /// </summary>
        internal FigureValue(FigureText figureText)
        {
            FigureText = figureText;
        }

        internal FigureValue(FigureMoney figureMoney)
        {
            FigureMoney = figureMoney;
        }

        internal FigureValue(FigureQty figureQty)
        {
            FigureQty = figureQty;
        }

        internal FigureValue(FigurePercent figurePercent)
        {
            FigurePercent = figurePercent;
        }

        internal FigureValue(FigureRatio figureRatio)
        {
            FigureRatio = figureRatio;
        }

        internal FigureValue(FigureCount figureCount)
        {
            FigureCount = figureCount;
        }

        internal FigureValue(FigureSpec figureSpec)
        {
            FigureSpec = figureSpec;
        }

        internal FigureValue(FigureNone figureNone)
        {
            FigureNone = figureNone;
        }

        /// <summary>
        /// Returns a <see cref="TEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="TEnum"/></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static TEnum TEnumFromString(string value)
        {
            // Only "none" maps, compared ordinally and case-sensitively; every other input throws,
            // including valid figure kinds like "text".
            if (value.Equals("none")) 
                return TEnum.None;
        
            throw new NotImplementedException($"Could not convert value to type TEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="TEnum?"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="TEnum"/></returns>
        public static TEnum? TEnumFromStringOrDefault(string value)
        {
            // Same single mapping as TEnumFromString, but null is returned instead of throwing,
            // and readers turn that null into JsonException.
            if (value.Equals("none")) 
                return TEnum.None;
        
            return null;
        }

        /// <summary>
        /// Converts the <see cref="TEnum"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="TEnum"/></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string TEnumToJsonValue(TEnum value)
        {
            // Only None has a JSON name; any other integer cast to TEnum throws here.
            if (value == TEnum.None) 
                return "none";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets FigureText
        /// </summary>
        public FigureText? FigureText { get; set; }

        /// <summary>
        /// Gets or Sets FigureMoney
        /// </summary>
        public FigureMoney? FigureMoney { get; set; }

        /// <summary>
        /// Gets or Sets FigureQty
        /// </summary>
        public FigureQty? FigureQty { get; set; }

        /// <summary>
        /// Gets or Sets FigurePercent
        /// </summary>
        public FigurePercent? FigurePercent { get; set; }

        /// <summary>
        /// Gets or Sets FigureRatio
        /// </summary>
        public FigureRatio? FigureRatio { get; set; }

        /// <summary>
        /// Gets or Sets FigureCount
        /// </summary>
        public FigureCount? FigureCount { get; set; }

        /// <summary>
        /// Gets or Sets FigureSpec
        /// </summary>
        public FigureSpec? FigureSpec { get; set; }

        /// <summary>
        /// Gets or Sets FigureNone
        /// </summary>
        public FigureNone? FigureNone { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Variant contents are not printed; every instance gives the same two lines.
            sb.Append("class FigureValue {\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            return BaseValidate(validationContext);
        }
        
        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // Nothing is validated, so an instance with no variant, or several, passes validation.
            yield break;
        }

        /// <summary>
        /// Defines TEnum
        /// </summary>
        public enum TEnum
        {
            /// <summary>
            /// Enum None for value: none
            /// </summary>
            None = 1
        }
    }
}
