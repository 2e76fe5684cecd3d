namespace Talrara.Generated.Model
{
    /// <summary>
    /// The status of a statement
    /// </summary>
    public enum CpStatementStatus
    {
        /// <summary>
        /// Enum CpStatementStatusDraft for draft
        /// </summary>
        CpStatementStatusDraft, 

        /// <summary>
        /// Enum CpStatementStatusSubmitted for submitted
        /// </summary>
        CpStatementStatusSubmitted, 

        /// <summary>
        /// Enum CpStatementStatusQuestioned for questioned
        /// </summary>
        CpStatementStatusQuestioned, 

        /// <summary>
        /// Enum CpStatementStatusApproved for approved
        /// </summary>
        CpStatementStatusApproved    }

}
