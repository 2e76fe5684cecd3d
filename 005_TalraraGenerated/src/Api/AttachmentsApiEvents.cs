namespace Talrara.Generated.Api;

/// <summary>
/// Used for holding all events related to the API.
/// </summary>
public class AttachmentsApiEvents
{
    /// <summary>
    /// Event that's triggered when UploadAttachment is successful.
    /// </summary>
    public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnUploadAttachment;

    /// <summary>
    /// Event that's triggered when UploadAttachment has an error.
    /// </summary>
    public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorUploadAttachment;

    /// <summary>
    /// Raises the event synchronously on the calling thread. If a handler throws, the exception
    /// reaches whoever called this method.
    /// </summary>
    internal void ExecuteOnUploadAttachment(AttachmentsApi.UploadAttachmentApiResponse apiResponse)
    {
        // The null-conditional call skips raising the event when there are no subscribers.
        OnUploadAttachment?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
    }

    internal void ExecuteOnErrorUploadAttachment(Exception exception)
    {
        // Does nothing when there are no subscribers. The exception is wrapped for handlers and
        // not rethrown here.
        OnErrorUploadAttachment?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
    }
}
