using Microsoft.Extensions.DependencyInjection;
using System;
using System.Buffers;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.Web;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// Concrete pour placement. Grade is a snapshot label, not a catalog key.
/// </summary>
public class DailyPour : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DailyPour" /> class.
    /// </summary>
    /// <param name="element">
    /// Free text; volunteers invent load-bearing values like "pile cap P-NW-3" faster than governance can curate.
    /// </param>
    /// <param name="grade">
    /// Mix design label, not catalog key.
    /// </param>
    /// <param name="volume">
    /// Placed volume (m³) (required).
    /// </param>
    /// <param name="slumpMm">
    /// The further the concrete travels per its own weight, the higher the slump.
    /// </param>
    /// <param name="cubes">
    /// Cubes cast from this placement, for the pour ledger and 28-day break readings.
    /// </param>
    /// <param name="coverMm">
    /// Concrete cover as measured.
    /// </param>
    /// <param name="note">
    /// Free-text note, chiefly a reinforcement-as-built deviation (e.g. "rebar cut — joint made per SOR")..
    /// </param>
    [JsonConstructor]
    public DailyPour(string element, string grade, string volume, Option<int?> slumpMm = default, Option<int?> cubes = default, Option<int?> coverMm = default, Option<string?> note = default)
    {
        // Required values are stored as given; null is not rejected here but only by validation or
        // when writing.
        Element = element;
        Grade = grade;
        Volume = volume;

        // Optional fields keep their Option so that absent and set-to-null stay distinct; each
        // property setter below always marks its field as set.
        SlumpMmOption = slumpMm;
        CubesOption = cubes;
        CoverMmOption = coverMm;
        NoteOption = note;
    }

    /// <summary>
    /// Free text; volunteers invent load-bearing values like &quot;pile cap P-NW-3&quot; faster than governance can curate.
    /// </summary>
    /// <value>
    /// Free text; volunteers invent load-bearing values like &quot;pile cap P-NW-3&quot; faster than governance can curate.
    /// </value>
    [JsonPropertyName("element")]
    public string Element { get; set; }

    /// <summary>
    /// Mix design label, not catalog key.
    /// </summary>
    /// <value>
    /// Mix design label, not catalog key.
    /// </value>
    [JsonPropertyName("grade")]
    public string Grade { get; set; }

    /// <summary>
    /// Placed volume (m³) (required).
    /// </summary>
    /// <value>
    /// Placed volume (m³) (required).
    /// </value>
    [JsonPropertyName("volume")]
    public string Volume { get; set; }

    /// <summary>
    /// The further the concrete travels per its own weight, the higher the slump.
    /// </summary>
    /// <value>
    /// The further the concrete travels per its own weight, the higher the slump.
    /// </value>
    /// <remarks>
    /// This property is read-only. Use <see cref="Option{T}.IsSet"/> before accessing.
    /// </remarks>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<int?> SlumpMmOption { get; private set; }

    /// <summary>
    /// The further the concrete travels per its own weight, the higher the slump.
    /// </summary>
    /// <value>
    /// The further the concrete travels per its own weight, the higher the slump.
    /// </value>
    [JsonPropertyName("slumpMm")]
    public int? SlumpMm { get { return SlumpMmOption.Value; } set { SlumpMmOption = new Option<int?>(value); } }

    /// <summary>
    /// Cubes cast from this placement, for the pour ledger and 28-day break readings.
    /// </summary>
    /// <value>
    /// Cubes cast from this placement, for the pour ledger and 28-day break readings.
    /// </value>
    /// <remarks>
    /// This property is read-only. Use <see cref="Option{T}.IsSet"/> before accessing.
    /// </remarks>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<int?> CubesOption { get; private set; }

    /// <summary>
    /// Cubes cast from this placement, for the pour ledger and 28-day break readings.
    /// </summary>
    /// <value>
    /// Cubes cast from this placement, for the pour ledger and 28-day break readings.
    /// </value>
    [JsonPropertyName("cubes")]
    public int? Cubes { get { return CubesOption.Value; } set { CubesOption = new Option<int?>(value); } }

    /// <summary>
    /// Concrete cover as measured.
    /// </summary>
    /// <value>
    /// Concrete cover as measured.
    /// </value>
    /// <remarks>
    /// This property is read-only. Use <see cref="Option{T}.IsSet"/> before accessing.
    /// </remarks>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<int?> CoverMmOption { get; private set; }

    /// <summary>
    /// Concrete cover as measured.
    /// </summary>
    /// <value>
    /// Concrete cover as measured.
    /// </value>
    [JsonPropertyName("coverMm")]
    public int? CoverMm { get { return CoverMmOption.Value; } set { CoverMmOption = new Option<int?>(value); } }

    /// <summary>
    /// Free-text note, chiefly a reinforcement-as-built deviation (e.g. &quot;rebar cut — joint made per SOR&quot;)..
    /// </summary>
    /// <value>
    /// Free-text note, chiefly a reinforcement-as-built deviation (e.g. &quot;rebar cut — joint made per SOR&quot;)..
    /// </value>
    /// <remarks>
    /// This property is read-only. Use <see cref="Option{T}.IsSet"/> before accessing.
    /// </remarks>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string?> NoteOption { get; private set; }

    /// <summary>
    /// Free-text note, chiefly a reinforcement-as-built deviation (e.g. &quot;rebar cut — joint made per SOR&quot;)..
    /// </summary>
    /// <value>
    /// Free-text note, chiefly a reinforcement-as-built deviation (e.g. &quot;rebar cut — joint made per SOR&quot;)..
    /// </value>
    [JsonPropertyName("note")]
    public string? Note { get { return NoteOption.Value; } set { NoteOption = new Option<string?>(value); } }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        // Unset and null optional values both print as an empty value after the label.
        var sb = new StringBuilder();
        sb.Append("class DailyPour {\n");
        sb.Append("  Element: ").Append(Element).Append("\n");
        sb.Append("  Grade: ").Append(Grade).Append("\n");
        sb.Append("  Volume: ").Append(Volume).Append("\n");
        sb.Append("  SlumpMm: ").Append(SlumpMm).Append("\n");
        sb.Append("  Cubes: ").Append(Cubes).Append("\n");
        sb.Append("  CoverMm: ").Append(CoverMm).Append("\n");
        sb.Append("  Note: ").Append(Note).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    /// <summary>
    /// To validate all properties of the instance
    /// </summary>
    /// <param name="validationContext">Validation context</param>
    /// <returns>Validation Result</returns>
    IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
    {
        // Lengths of exactly 160 pass; only 161 and over fail, despite the "less than" wording of
        // the message.
        if (this.Element != null && this.Element.Length > 160)
        {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Element, length must be less than 160.", new [] { "Element" });
        }

        if (this.Grade != null && this.Grade.Length > 20)
        {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Grade, length must be less than 20.", new [] { "Grade" });
        }

        // Volume (string) pattern
        Regex regexVolume = new Regex("^-?\\d+(\\.\\d+)?$", RegexOptions.CultureInvariant);
        // The pattern is the only check on Volume; no minimum or maximum numeric value is
        // enforced.
        if (this.Volume != null && !regexVolume.Match(this.Volume).Success)
        {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Volume, must match a pattern of " + regexVolume, new [] { "Volume" });
        }

        // Both bounds are inclusive: 0 and 300 pass, 301 and -1 fail. An unset or null value is
        // never checked.
        if (this.SlumpMmOption.IsSet)
        {
            // Setting SlumpMm to null marks it set with a null value; validation passes it, but
            // the converter's write then fails when it unwraps the null.
            if (this.SlumpMmOption.Value != null && this.SlumpMmOption.Value > (int?)300)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for SlumpMm, must be a value less than or equal to 300.", new [] { "SlumpMm" });
            }
        }

        // Both bounds for one field are checked, so one value can only ever produce a single
        // error, since no value is both above 300 and below 0.
        if (this.SlumpMmOption.IsSet)
        {
            if (this.SlumpMmOption.Value != null && this.SlumpMmOption.Value < (int?)0)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for SlumpMm, must be a value greater than or equal to 0.", new [] { "SlumpMm" });
            }
        }

        // Cubes may be 0 to 500 inclusive.
        if (this.CubesOption.IsSet)
        {
            if (this.CubesOption.Value != null && this.CubesOption.Value > (int?)500)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Cubes, must be a value less than or equal to 500.", new [] { "Cubes" });
            }
        }

        if (this.CubesOption.IsSet)
        {
            if (this.CubesOption.Value != null && this.CubesOption.Value < (int?)0)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Cubes, must be a value greater than or equal to 0.", new [] { "Cubes" });
            }
        }

        // Cover may be 0 to 200 inclusive.
        if (this.CoverMmOption.IsSet)
        {
            if (this.CoverMmOption.Value != null && this.CoverMmOption.Value > (int?)200)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CoverMm, must be a value less than or equal to 200.", new [] { "CoverMm" });
            }
        }

        if (this.CoverMmOption.IsSet)
        {
            if (this.CoverMmOption.Value != null && this.CoverMmOption.Value < (int?)0)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CoverMm, must be a value greater than or equal to 0.", new [] { "CoverMm" });
            }
        }

        // Up to 300 characters pass; an unset Note and an explicit null are both skipped.
        if (this.Note != null && this.Note.Length > 300)
        {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Note, length must be less than 300.", new [] { "Note" });
        }

        // Errors are yielded lazily, one per broken rule, in the field order above; the caller
        // sees all of them, not just the first.
        yield break;
    }
}
