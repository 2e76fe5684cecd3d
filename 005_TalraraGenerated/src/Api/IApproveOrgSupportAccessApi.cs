/*
 * Declares two response contracts, each pairing IApiResponse with a typed success body through IOk
 * and a Problem body through IDefault.
 */
#nullable enable
#pragma warning disable CS0169, CS0618, CS1591, CS8073, CS8602, CS8603, CS8604, CS8614, CS8625

using System.Net.Http;
using System.Text.Json;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api {
    /// <summary>
    /// The success body is a SupportGrant, and the alternative body is typed as Problem.
    /// </summary>
    public interface IApproveOrgSupportAccessApiResponse : IApiResponse, IOk<Talrara.Generated.Model.SupportGrant>, IDefault<Talrara.Generated.Model.Problem>
    {
        bool IsOk { get; }
        bool IsDefault { get; }
    }

    /// <summary>
    /// Same shape as the support-access response, but with a SeatAssignment success body.
    /// </summary>
    public interface IAssignSeatApiResponse : IApiResponse, IOk<Talrara.Generated.Model.SeatAssignment>, IDefault<Talrara.Generated.Model.Problem>
    {
        bool IsOk { get; }
        bool IsDefault { get; }
    }

}
#pragma warning restore CS0169, CS0618, CS1591, CS8073, CS8602, CS8603, CS8604, CS8614, CS8625
#nullable enable
