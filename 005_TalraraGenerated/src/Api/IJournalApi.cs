using System;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

public partial interface IJournalApi : IApi
{
    /// <summary>
    /// The class containing the events
    /// </summary>
    JournalApiEvents Events { get; }

    /// <summary>
    /// Site Journal (daily log draft + site entries). 
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="entryId"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IArchiveJournalEntryApiResponse"/></returns>
    Task<IArchiveJournalEntryApiResponse> ArchiveJournalEntryAsync(string entryId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Site Journal (daily log draft + site entries). 
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="entryId"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IArchiveJournalEntryApiResponse"/></returns>
    Task<IArchiveJournalEntryApiResponse?> ArchiveJournalEntryOrDefaultAsync(string entryId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Site Journal (daily log draft + site entries). 
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="entryId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="journalCorrection"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="ICorrectJournalEntryApiResponse"/></returns>
    Task<ICorrectJournalEntryApiResponse> CorrectJournalEntryAsync(string entryId, string idempotencyKey, JournalCorrection journalCorrection, CancellationToken cancellationToken = default);

    /// <summary>
    /// Site Journal (daily log draft + site entries). 
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="entryId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="journalCorrection"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="ICorrectJournalEntryApiResponse"/></returns>
    Task<ICorrectJournalEntryApiResponse?> CorrectJournalEntryOrDefaultAsync(string entryId, string idempotencyKey, JournalCorrection journalCorrection, CancellationToken cancellationToken = default);

    /// <summary>
    /// Site Journal (daily log draft + site entries). 
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="projectId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="journalDraft"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="ICreateJournalEntryApiResponse"/></returns>
    Task<ICreateJournalEntryApiResponse> CreateJournalEntryAsync(string projectId, string idempotencyKey, JournalDraft journalDraft, CancellationToken cancellationToken = default);

    /// <summary>
    /// Site Journal (daily log draft + site entries). 
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="projectId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="journalDraft"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="ICreateJournalEntryApiResponse"/></returns>
    Task<ICreateJournalEntryApiResponse?> CreateJournalEntryOrDefaultAsync(string projectId, string idempotencyKey, JournalDraft journalDraft, CancellationToken cancellationToken = default);

    /// <summary>
    /// Site Journal (daily log draft + site entries). 
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IDailyLogVocabularyApiResponse"/></returns>
    Task<IDailyLogVocabularyApiResponse> DailyLogVocabularyAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Site Journal (daily log draft + site entries). 
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IDailyLogVocabularyApiResponse"/></returns>
    Task<IDailyLogVocabularyApiResponse?> DailyLogVocabularyOrDefaultAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Site Journal (daily log draft + site entries). 
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="projectId"></param>
    /// <param name="day"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IGetDailyLogApiResponse"/></returns>
    Task<IGetDailyLogApiResponse> GetDailyLogAsync(string projectId, DateOnly day, CancellationToken cancellationToken = default);

    /// <summary>
    /// Site Journal (daily log draft + site entries). 
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="projectId"></param>
    /// <param name="day"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IGetDailyLogApiResponse"/></returns>
    Task<IGetDailyLogApiResponse?> GetDailyLogOrDefaultAsync(string projectId, DateOnly day, CancellationToken cancellationToken = default);

    /// <summary>
    /// Site Journal (daily log draft + site entries). 
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="projectId"></param>
    /// <param name="day"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IIssueDailyLogApiResponse"/></returns>
    Task<IIssueDailyLogApiResponse> IssueDailyLogAsync(string projectId, DateOnly day, string idempotencyKey, CancellationToken cancellationToken = default);

    /// <summary>
    /// Site Journal (daily log draft + site entries). 
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="projectId"></param>
    /// <param name="day"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IIssueDailyLogApiResponse"/></returns>
    Task<IIssueDailyLogApiResponse?> IssueDailyLogOrDefaultAsync(string projectId, DateOnly day, string idempotencyKey, CancellationToken cancellationToken = default);

    /// <summary>
    /// Site Journal (daily log draft + site entries). 
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="projectId"></param>
    /// <param name="archived">Filter by archived (omit to include both)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IListJournalApiResponse"/></returns>
    Task<IListJournalApiResponse> ListJournalAsync(string projectId, Option<bool> archived = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Site Journal (daily log draft + site entries). 
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="projectId"></param>
    /// <param name="archived">Filter by archived (omit to include both)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IListJournalApiResponse"/></returns>
    Task<IListJournalApiResponse?> ListJournalOrDefaultAsync(string projectId, Option<bool> archived = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Site Journal (daily log draft + site entries). 
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="entryId"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IRestoreJournalEntryApiResponse"/></returns>
    Task<IRestoreJournalEntryApiResponse> RestoreJournalEntryAsync(string entryId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Site Journal (daily log draft + site entries). 
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="entryId"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IRestoreJournalEntryApiResponse"/></returns>
    Task<IRestoreJournalEntryApiResponse?> RestoreJournalEntryOrDefaultAsync(string entryId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Site Journal (daily log draft + site entries). 
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="projectId"></param>
    /// <param name="day"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="dailyLogDraft"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="ISaveDailyLogApiResponse"/></returns>
    Task<ISaveDailyLogApiResponse> SaveDailyLogAsync(string projectId, DateOnly day, string idempotencyKey, DailyLogDraft dailyLogDraft, CancellationToken cancellationToken = default);

    /// <summary>
    /// Site Journal (daily log draft + site entries). 
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="projectId"></param>
    /// <param name="day"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="dailyLogDraft"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="ISaveDailyLogApiResponse"/></returns>
    Task<ISaveDailyLogApiResponse?> SaveDailyLogOrDefaultAsync(string projectId, DateOnly day, string idempotencyKey, DailyLogDraft dailyLogDraft, CancellationToken cancellationToken = default);

    /// <summary>
    /// Site Journal (daily log draft + site entries). 
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="entryId"></param>
    /// <param name="journalPatch"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IUpdateJournalEntryApiResponse"/></returns>
    Task<IUpdateJournalEntryApiResponse> UpdateJournalEntryAsync(string entryId, JournalPatch journalPatch, CancellationToken cancellationToken = default);

    /// <summary>
    /// Site Journal (daily log draft + site entries). 
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="entryId"></param>
    /// <param name="journalPatch"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IUpdateJournalEntryApiResponse"/></returns>
    Task<IUpdateJournalEntryApiResponse?> UpdateJournalEntryOrDefaultAsync(string entryId, JournalPatch journalPatch, CancellationToken cancellationToken = default);

}
