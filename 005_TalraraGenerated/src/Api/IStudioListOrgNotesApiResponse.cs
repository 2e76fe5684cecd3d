using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioListOrgNotesApiResponse"/> response of the StudioListOrgNotes operation.
    /// </summary>
    public interface IStudioListOrgNotesApiResponse : IApiResponse, IOk<Model.StudioNoteList?>, IDefault<Model.Problem?>
    {
        /// <summary>
        /// Returns true if the response is Ok
        /// </summary>
        bool IsOk { get; }

        /// <summary>
        /// Returns true if the response is Default
        /// </summary>
        bool IsDefault { get; }
    }
}
