/*
 * Three choices, No, Yes and Reduced, as 1 to 3; zero is none.
 */
namespace Talrara.Generated.Model;

public enum CpOwnerDirectInBase
{
    CpOwnerDirectInBaseNo = 1,
    CpOwnerDirectInBaseYes = 2,
    CpOwnerDirectInBaseReduced = 3,
}
