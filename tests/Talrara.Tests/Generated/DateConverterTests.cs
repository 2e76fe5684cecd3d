/*
 * Exercises the generated client's date converters through System.Text.Json, with all four
 * registered in one options object. DateTime is written in UTC with seven fraction digits. Offset,
 * unmarked and compact forms are all read as UTC, and text that is no date is rejected, while the
 * nullable variant yields null instead. DateOnly is written dashed and read in both dashed and
 * compact form.
 */
using System.Text.Json;
using Talrara.Generated.Client;
using Xunit;

namespace Talrara.Tests.Generated;

public class DateConverterTests
{
    private static readonly JsonSerializerOptions Options = new()
    {
        Converters = { new DateTimeJsonConverter(), new DateTimeNullableJsonConverter(), new DateOnlyJsonConverter(), new DateOnlyNullableJsonConverter() },
    };

    [Fact]
    public void Date_time_round_trips_in_utc_with_seven_fraction_digits()
    {
        // AddTicks(7) puts a nonzero digit in the seventh fraction place, so the output must carry
        // all seven digits to round-trip.
        var value = new DateTime(2026, 3, 14, 9, 26, 53, 589, DateTimeKind.Utc).AddTicks(7);

        string json = JsonSerializer.Serialize(value, Options);

        Assert.Equal("\"2026-03-14T09:26:53.5890007Z\"", json);
        Assert.Equal(value, JsonSerializer.Deserialize<DateTime>(json, Options));
    }

    /// <summary>
    /// All three inputs name the same instant: +03:00 shifts 12 back to 9, and text with no offset
    /// is taken as already UTC.
    /// </summary>
    [Theory]
    [InlineData("\"2026-03-14T12:26:53+03:00\"", 9)]
    [InlineData("\"2026-03-14T09:26:53\"", 9)]
    [InlineData("\"20260314T092653Z\"", 9)]
    public void Date_time_reads_offsets_and_short_forms_as_utc(string json, int utcHour)
    {
        DateTime read = JsonSerializer.Deserialize<DateTime>(json, Options);

        Assert.Equal(DateTimeKind.Utc, read.Kind);
        Assert.Equal(utcHour, read.Hour);
    }

    [Fact]
    public void Date_time_rejects_text_that_is_no_date()
    {
        // The non-nullable converter throws NotSupportedException on unparsable text, while the
        // nullable one returns null for the same input.
        Assert.Throws<NotSupportedException>(() => JsonSerializer.Deserialize<DateTime>("\"soon\"", Options));
        Assert.Null(JsonSerializer.Deserialize<DateTime?>("\"soon\"", Options));
    }

    [Fact]
    public void Date_only_round_trips_and_reads_the_compact_form()
    {
        var day = new DateOnly(2026, 12, 31);

        string json = JsonSerializer.Serialize(day, Options);

        Assert.Equal("\"2026-12-31\"", json);
        Assert.Equal(day, JsonSerializer.Deserialize<DateOnly>(json, Options));
        // The compact form without dashes reads to the same day, and JSON null gives null for the
        // nullable DateOnly.
        Assert.Equal(day, JsonSerializer.Deserialize<DateOnly>("\"20261231\"", Options));
        Assert.Null(JsonSerializer.Deserialize<DateOnly?>("null", Options));
    }
}
