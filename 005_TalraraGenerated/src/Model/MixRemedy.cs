using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;

namespace Talrara.Generated.Model;

/// <summary>
/// This is a suggested change to a mix. Kind selects the suggestion. The two cost fields are
/// integer strings, Wc is bounded by 0 and 1, and ExtraCementPerM3 and WaterCutPct may be null.
/// </summary>
public class MixRemedy : IValidatableObject
{
#pragma warning disable CS8618 // Non nullable field is uninitialized. Consider declaring as nullable.
    /// <summary>
    /// Initializes a new instance of the <see cref="MixRemedy" /> class.
    /// </summary>
    /// <param name="kind"></param>
    /// <param name="grade"></param>
    /// <param name="strengthClass"></param>
    /// <param name="cementPerM3"></param>
    /// <param name="sandPerM3"></param>
    /// <param name="gravelPerM3"></param>
    /// <param name="waterPerM3"></param>
    /// <param name="wc"></param>
    /// <param name="ratio"></param>
    /// <param name="materialCostPerM3"></param>
    /// <param name="totalMaterialCost"></param>
    /// <param name="text"></param>
    /// <param name="extraCementPerM3"></param>
    /// <param name="waterCutPct"></param>
    [JsonConstructor]
    public MixRemedy(MixRemedy.KindEnum kind, string grade, string strengthClass, double cementPerM3, double sandPerM3, double gravelPerM3, double waterPerM3, double wc, Spec ratio, string materialCostPerM3, string totalMaterialCost, string text, double? extraCementPerM3 = default, double? waterCutPct = default)
    {
        Kind = kind;
        Grade = grade;
        StrengthClass = strengthClass;
        CementPerM3 = cementPerM3;
        SandPerM3 = sandPerM3;
        GravelPerM3 = gravelPerM3;
        WaterPerM3 = waterPerM3;
        Wc = wc;
        Ratio = ratio;
        MaterialCostPerM3 = materialCostPerM3;
        TotalMaterialCost = totalMaterialCost;
        Text = text;
        ExtraCementPerM3 = extraCementPerM3;
        WaterCutPct = waterCutPct;
    }
#pragma warning restore CS8618 // Non nullable field is uninitialized. Consider declaring as nullable.

    /// <summary>
    /// Returns a <see cref="KindEnum"/> 
    /// </summary>
    /// <param name="value"></param>
    /// <returns><see cref="KindEnum"/></returns>
    /// <exception cref="NotImplementedException"></exception>
    public static KindEnum KindEnumFromString(string value)
    {
        // Matching is exact and case-sensitive, so "Raise-Grade" is not recognised.
        if (value.Equals("raise-grade"))
            return KindEnum.RaiseGrade;

        if (value.Equals("add-cement"))
            return KindEnum.AddCement;

        if (value.Equals("reduce-water"))
            return KindEnum.ReduceWater;

        // An unrecognised string throws here, while KindEnumFromStringOrDefault returns null for
        // the same input.
        throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
    }

    /// <summary>
    /// Returns a <see cref="KindEnum"/> 
    /// </summary>
    /// <param name="value"></param>
    /// <returns><see cref="KindEnum"/></returns>
    public static KindEnum? KindEnumFromStringOrDefault(string value)
    {
        if (value.Equals("raise-grade"))
            return KindEnum.RaiseGrade;

        if (value.Equals("add-cement"))
            return KindEnum.AddCement;

        if (value.Equals("reduce-water"))
            return KindEnum.ReduceWater;

        return null;
    }

    /// <summary>
    /// Converts the <see cref="KindEnum"/> to the json value
    /// </summary>
    /// <param name="value"></param>
    /// <returns>Raw JSON value</returns>
    public static string KindEnumToJsonValue(KindEnum value)
    {
        if (value == KindEnum.RaiseGrade)
            return "raise-grade";

        if (value == KindEnum.AddCement)
            return "add-cement";

        if (value == KindEnum.ReduceWater)
            return "reduce-water";

        // default(KindEnum) is 0 and matches no member, so an uninitialised Kind throws here.
        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }

    /// <summary>
    /// Gets or Sets Kind
    /// </summary>
    [JsonPropertyName("kind")]
    public KindEnum Kind { get; set; }

    /// <summary>
    /// Gets or Sets Grade
    /// </summary>
    [JsonPropertyName("grade")]
    public string Grade { get; set; }

    /// <summary>
    /// Gets or Sets StrengthClass
    /// </summary>
    [JsonPropertyName("strengthClass")]
    public string StrengthClass { get; set; }

    /// <summary>
    /// Gets or Sets CementPerM3
    /// </summary>
    [JsonPropertyName("cementPerM3")]
    public double CementPerM3 { get; set; }

    /// <summary>
    /// Gets or Sets SandPerM3
    /// </summary>
    [JsonPropertyName("sandPerM3")]
    public double SandPerM3 { get; set; }

    /// <summary>
    /// Gets or Sets GravelPerM3
    /// </summary>
    [JsonPropertyName("gravelPerM3")]
    public double GravelPerM3 { get; set; }

    /// <summary>
    /// Gets or Sets WaterPerM3
    /// </summary>
    [JsonPropertyName("waterPerM3")]
    public double WaterPerM3 { get; set; }

    /// <summary>
    /// Gets or Sets Wc
    /// </summary>
    [JsonPropertyName("wc")]
    public double Wc { get; set; }

    /// <summary>
    /// Gets or Sets Ratio
    /// </summary>
    [JsonPropertyName("ratio")]
    public Spec Ratio { get; set; }

    /// <summary>
    /// Gets or Sets MaterialCostPerM3
    /// </summary>
    [JsonPropertyName("materialCostPerM3")]
    public string MaterialCostPerM3 { get; set; }

    /// <summary>
    /// Gets or Sets TotalMaterialCost
    /// </summary>
    [JsonPropertyName("totalMaterialCost")]
    public string TotalMaterialCost { get; set; }

    /// <summary>
    /// Gets or Sets Text
    /// </summary>
    [JsonPropertyName("text")]
    public string Text { get; set; }

    /// <summary>
    /// Gets or Sets ExtraCementPerM3
    /// </summary>
    [JsonPropertyName("extraCementPerM3")]
    public double? ExtraCementPerM3 { get; set; }

    /// <summary>
    /// Gets or Sets WaterCutPct
    /// </summary>
    [JsonPropertyName("waterCutPct")]
    public double? WaterCutPct { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class MixRemedy {\n");
        sb.Append("  Kind: ").Append(Kind).Append("\n");
        sb.Append("  Grade: ").Append(Grade).Append("\n");
        sb.Append("  StrengthClass: ").Append(StrengthClass).Append("\n");
        sb.Append("  CementPerM3: ").Append(CementPerM3).Append("\n");
        sb.Append("  SandPerM3: ").Append(SandPerM3).Append("\n");
        sb.Append("  GravelPerM3: ").Append(GravelPerM3).Append("\n");
        sb.Append("  WaterPerM3: ").Append(WaterPerM3).Append("\n");
        sb.Append("  Wc: ").Append(Wc).Append("\n");
        sb.Append("  Ratio: ").Append(Ratio).Append("\n");
        sb.Append("  MaterialCostPerM3: ").Append(MaterialCostPerM3).Append("\n");
        sb.Append("  TotalMaterialCost: ").Append(TotalMaterialCost).Append("\n");
        sb.Append("  Text: ").Append(Text).Append("\n");
        sb.Append("  ExtraCementPerM3: ").Append(ExtraCementPerM3).Append("\n");
        sb.Append("  WaterCutPct: ").Append(WaterCutPct).Append("\n");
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
        // Wc must lie in [0, 1] inclusive: 0.45 passes, 1.2 fails the upper check, and -0.1 fails
        // the lower check.
        if (this.Wc > 1)
        {
            yield return new ValidationResult("Invalid value for Wc, must be a value less than or equal to 1.", [ "Wc" ]);
        }

        if (this.Wc < 0)
        {
            yield return new ValidationResult("Invalid value for Wc, must be a value greater than or equal to 0.", [ "Wc" ]);
        }

        // MaterialCostPerM3 (string) pattern
        Regex regexMaterialCostPerM3 = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
        // A null cost is not checked against the pattern here.
        if (this.MaterialCostPerM3 != null && !regexMaterialCostPerM3.Match(this.MaterialCostPerM3).Success)
        {
            yield return new ValidationResult("Invalid value for MaterialCostPerM3, must match a pattern of " + regexMaterialCostPerM3, new [] { "MaterialCostPerM3" });
        }

        // TotalMaterialCost (string) pattern
        Regex regexTotalMaterialCost = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
        if (this.TotalMaterialCost != null && !regexTotalMaterialCost.Match(this.TotalMaterialCost).Success)
        {
            yield return new ValidationResult("Invalid value for TotalMaterialCost, must match a pattern of " + regexTotalMaterialCost, new [] { "TotalMaterialCost" });
        }

        // With a null ExtraCementPerM3 the comparison is false, so no result is produced. Zero is
        // allowed.
        if (this.ExtraCementPerM3 < 0)
        {
            yield return new ValidationResult("Invalid value for ExtraCementPerM3, must be a value greater than or equal to 0.", [ "ExtraCementPerM3" ]);
        }
    }

    /// <summary>
    /// Values start at 1, so 0 is not a valid kind and none of the conversions map it.
    /// </summary>
    public enum KindEnum
    {
        /// <summary>
        /// Enum RaiseGrade for raise-grade
        /// </summary>
        RaiseGrade = 1,
        /// <summary>
        /// Enum AddCement for add-cement
        /// </summary>
        AddCement = 2,
        /// <summary>
        /// Enum ReduceWater for reduce-water
        /// </summary>
        ReduceWater = 3,
    }
}
