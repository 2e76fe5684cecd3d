/*
 * Five weather values numbered 1 to 5; default zero is none.
 */
namespace Talrara.Generated.Model;

public enum DailyWeather
{
    Clear = 1,
    Cloudy = 2,
    Rain = 3,
    Dust = 4,
    ExtremeHeat = 5,
}
