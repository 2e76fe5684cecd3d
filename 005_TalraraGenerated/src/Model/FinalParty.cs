/*
 * Two parties, Contractor as 1 and Consultant as 2; zero is neither.
 */
namespace Talrara.Generated.Model;

public enum FinalParty
{
    Contractor = 1,
    Consultant = 2,
}
