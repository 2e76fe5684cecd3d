/*
 * Two currency members, 1 and 2; zero, the default, is neither.
 */
namespace Talrara.Generated.Model;

public enum CpCurrency
{
    CpIqd = 1,
    CpUsd = 2,
}
