/*
 * Three parties numbered 1 to 3; a default zero names no party.
 */
namespace Talrara.Generated.Model;

public enum CpParty
{
    CpPartyContractor = 1,
    CpPartyClient = 2,
    CpPartyConsultant = 3,
}
