/*
 * Publishes one pair of events per journal operation, a success event carrying the operation's
 * typed response and an error event carrying an exception. Subscribers attach to the public
 * events; code in the same assembly raises them through the internal Execute methods, which wrap
 * the payload in the shared Client event-args types. Each raise reads the event's delegate once
 * and does nothing when no handler is attached, so raising is optional for callers and needs no
 * prior setup.
 */
using System;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Holds no state beyond the delegate lists of its events, so one instance can serve every
    /// journal operation, and handlers stay attached until removed.
    /// </summary>
    public class JournalApiEvents
    {
        /// <summary>
        /// Success handlers get the response only as the base type inside ApiResponseEventArgs; to
        /// read operation-specific results such as status checks, a handler must cast back to the
        /// concrete response class passed to the matching Execute method.
        /// </summary>
        public event EventHandler<Client.ApiResponseEventArgs>? OnArchiveJournalEntry;
        public event EventHandler<Client.ExceptionEventArgs>? OnErrorArchiveJournalEntry;
        /// <summary>
        /// The null-conditional invoke reads the delegate once, so a handler removed on another
        /// thread between check and call cannot cause a NullReferenceException; when no handler is
        /// attached, the event-args object is never allocated. Handlers run synchronously on the
        /// raising thread, and if one throws, later handlers are skipped and the exception reaches
        /// the caller of this method.
        /// </summary>
        internal void ExecuteOnArchiveJournalEntry(JournalApi.ArchiveJournalEntryApiResponse apiResponse) => OnArchiveJournalEntry?.Invoke(this, new Client.ApiResponseEventArgs(apiResponse));
        /// <summary>
        /// Takes the base Exception type, so any failure, whether transport, serialization or
        /// otherwise, goes through this one channel, kept separate from the success event.
        /// </summary>
        internal void ExecuteOnErrorArchiveJournalEntry(Exception exception) => OnErrorArchiveJournalEntry?.Invoke(this, new Client.ExceptionEventArgs(exception));

        public event EventHandler<Client.ApiResponseEventArgs>? OnCorrectJournalEntry;
        public event EventHandler<Client.ExceptionEventArgs>? OnErrorCorrectJournalEntry;
        internal void ExecuteOnCorrectJournalEntry(JournalApi.CorrectJournalEntryApiResponse apiResponse) => OnCorrectJournalEntry?.Invoke(this, new Client.ApiResponseEventArgs(apiResponse));
        internal void ExecuteOnErrorCorrectJournalEntry(Exception exception) => OnErrorCorrectJournalEntry?.Invoke(this, new Client.ExceptionEventArgs(exception));

        public event EventHandler<Client.ApiResponseEventArgs>? OnCreateJournalEntry;
        public event EventHandler<Client.ExceptionEventArgs>? OnErrorCreateJournalEntry;
        internal void ExecuteOnCreateJournalEntry(JournalApi.CreateJournalEntryApiResponse apiResponse) => OnCreateJournalEntry?.Invoke(this, new Client.ApiResponseEventArgs(apiResponse));
        internal void ExecuteOnErrorCreateJournalEntry(Exception exception) => OnErrorCreateJournalEntry?.Invoke(this, new Client.ExceptionEventArgs(exception));

        /// <summary>
        /// Same pattern as the pairs above, with the payload typed to this operation's response
        /// class.
        /// </summary>
        public event EventHandler<Client.ApiResponseEventArgs>? OnDailyLogVocabulary;
        public event EventHandler<Client.ExceptionEventArgs>? OnErrorDailyLogVocabulary;
        internal void ExecuteOnDailyLogVocabulary(JournalApi.DailyLogVocabularyApiResponse apiResponse) => OnDailyLogVocabulary?.Invoke(this, new Client.ApiResponseEventArgs(apiResponse));
        internal void ExecuteOnErrorDailyLogVocabulary(Exception exception) => OnErrorDailyLogVocabulary?.Invoke(this, new Client.ExceptionEventArgs(exception));

        public event EventHandler<Client.ApiResponseEventArgs>? OnGetDailyLog;
        public event EventHandler<Client.ExceptionEventArgs>? OnErrorGetDailyLog;
        internal void ExecuteOnGetDailyLog(JournalApi.GetDailyLogApiResponse apiResponse) => OnGetDailyLog?.Invoke(this, new Client.ApiResponseEventArgs(apiResponse));
        internal void ExecuteOnErrorGetDailyLog(Exception exception) => OnErrorGetDailyLog?.Invoke(this, new Client.ExceptionEventArgs(exception));

        public event EventHandler<Client.ApiResponseEventArgs>? OnIssueDailyLog;
        public event EventHandler<Client.ExceptionEventArgs>? OnErrorIssueDailyLog;
        internal void ExecuteOnIssueDailyLog(JournalApi.IssueDailyLogApiResponse apiResponse) => OnIssueDailyLog?.Invoke(this, new Client.ApiResponseEventArgs(apiResponse));
        internal void ExecuteOnErrorIssueDailyLog(Exception exception) => OnErrorIssueDailyLog?.Invoke(this, new Client.ExceptionEventArgs(exception));

        public event EventHandler<Client.ApiResponseEventArgs>? OnListJournal;
        public event EventHandler<Client.ExceptionEventArgs>? OnErrorListJournal;
        internal void ExecuteOnListJournal(JournalApi.ListJournalApiResponse apiResponse) => OnListJournal?.Invoke(this, new Client.ApiResponseEventArgs(apiResponse));
        internal void ExecuteOnErrorListJournal(Exception exception) => OnErrorListJournal?.Invoke(this, new Client.ExceptionEventArgs(exception));

        public event EventHandler<Client.ApiResponseEventArgs>? OnRestoreJournalEntry;
        public event EventHandler<Client.ExceptionEventArgs>? OnErrorRestoreJournalEntry;
        internal void ExecuteOnRestoreJournalEntry(JournalApi.RestoreJournalEntryApiResponse apiResponse) => OnRestoreJournalEntry?.Invoke(this, new Client.ApiResponseEventArgs(apiResponse));
        internal void ExecuteOnErrorRestoreJournalEntry(Exception exception) => OnErrorRestoreJournalEntry?.Invoke(this, new Client.ExceptionEventArgs(exception));

        public event EventHandler<Client.ApiResponseEventArgs>? OnSaveDailyLog;
        public event EventHandler<Client.ExceptionEventArgs>? OnErrorSaveDailyLog;
        internal void ExecuteOnSaveDailyLog(JournalApi.SaveDailyLogApiResponse apiResponse) => OnSaveDailyLog?.Invoke(this, new Client.ApiResponseEventArgs(apiResponse));
        internal void ExecuteOnErrorSaveDailyLog(Exception exception) => OnErrorSaveDailyLog?.Invoke(this, new Client.ExceptionEventArgs(exception));

        public event EventHandler<Client.ApiResponseEventArgs>? OnUpdateJournalEntry;
        public event EventHandler<Client.ExceptionEventArgs>? OnErrorUpdateJournalEntry;
        internal void ExecuteOnUpdateJournalEntry(JournalApi.UpdateJournalEntryApiResponse apiResponse) => OnUpdateJournalEntry?.Invoke(this, new Client.ApiResponseEventArgs(apiResponse));
        /// <summary>
        /// Last error raiser; adding an operation means adding another event pair plus two raisers
        /// in this same shape.
        /// </summary>
        internal void ExecuteOnErrorUpdateJournalEntry(Exception exception) => OnErrorUpdateJournalEntry?.Invoke(this, new Client.ExceptionEventArgs(exception));
    }
}
