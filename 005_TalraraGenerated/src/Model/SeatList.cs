using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// SeatList
/// </summary>
public class SeatList : System.ComponentModel.DataAnnotations.IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="SeatList" /> class.
    /// </summary>
    /// <param name="seats"></param>
    [JsonConstructor]
    public SeatList(List<Seat> seats)
    {
        // The list is stored as given, not copied, so later changes by the caller show through;
        // null is accepted here and only rejected when serializing.
        Seats = seats;
    }

    /// <summary>
    /// Gets Seats
    /// </summary>
    [JsonPropertyName("seats")]
    public List<Seat> Seats { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("class SeatList {\n");
        // Appending a List prints its type name, not the seats it holds.
        sb.Append("  Seats: ").Append(Seats).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }


    /// <inheritdoc />
    IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
    {
        // No limits are declared for the list, so an empty list passes.
        yield break;
    }
}
