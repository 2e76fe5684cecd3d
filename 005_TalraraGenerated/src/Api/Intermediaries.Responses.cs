#nullable enable

namespace Talrara.Generated.Api;

/// <summary>
/// A response of the AccountingDayLogsApi operations.
/// </summary>
public partial interface IAccountingDayLogsApiResponse
{
}

/// <summary>
/// A response of the AccountingDayLogsApi operations: the HTTP response and the content read for its success or error status.
/// </summary>
internal abstract partial class AccountingDayLogsApiResponse<TOkContent, TErrorContent>
{
    protected AccountingDayLogsApiResponse(System.Net.Http.HttpResponseMessage httpResponseMessage, TOkContent? okContent, TErrorContent? errorContent)
    {
        HttpResponseMessage = httpResponseMessage;
        OkContent = okContent;
        ErrorContent = errorContent;
    }

    /// <summary>The HTTP response.</summary>
    public System.Net.Http.HttpResponseMessage HttpResponseMessage { get; }

    /// <summary>The content read from a success status.</summary>
    public TOkContent? OkContent { get; }

    /// <summary>The content read from an error status.</summary>
    public TErrorContent? ErrorContent { get; }
}

/// <summary>
/// A response of the AccountingDaysApi operations.
/// </summary>
public partial interface IAccountingDaysApiResponse
{
}

/// <summary>
/// A response of the AccountingDaysApi operations: the HTTP response and the content read for its success or error status.
/// </summary>
internal abstract partial class AccountingDaysApiResponse<TOkContent, TErrorContent>
{
    protected AccountingDaysApiResponse(System.Net.Http.HttpResponseMessage httpResponseMessage, TOkContent? okContent, TErrorContent? errorContent)
    {
        HttpResponseMessage = httpResponseMessage;
        OkContent = okContent;
        ErrorContent = errorContent;
    }

    /// <summary>The HTTP response.</summary>
    public System.Net.Http.HttpResponseMessage HttpResponseMessage { get; }

    /// <summary>The content read from a success status.</summary>
    public TOkContent? OkContent { get; }

    /// <summary>The content read from an error status.</summary>
    public TErrorContent? ErrorContent { get; }
}

/// <summary>
/// A response of the AccountingYearsApi operations.
/// </summary>
public partial interface IAccountingYearsApiResponse
{
}

/// <summary>
/// A response of the AccountingYearsApi operations: the HTTP response and the content read for its success or error status.
/// </summary>
internal abstract partial class AccountingYearsApiResponse<TOkContent, TErrorContent>
{
    protected AccountingYearsApiResponse(System.Net.Http.HttpResponseMessage httpResponseMessage, TOkContent? okContent, TErrorContent? errorContent)
    {
        HttpResponseMessage = httpResponseMessage;
        OkContent = okContent;
        ErrorContent = errorContent;
    }

    /// <summary>The HTTP response.</summary>
    public System.Net.Http.HttpResponseMessage HttpResponseMessage { get; }

    /// <summary>The content read from a success status.</summary>
    public TOkContent? OkContent { get; }

    /// <summary>The content read from an error status.</summary>
    public TErrorContent? ErrorContent { get; }
}

/// <summary>
/// A response of the AuthSessionsApi operations.
/// </summary>
public partial interface IAuthSessionsApiResponse
{
}

/// <summary>
/// A response of the AuthSessionsApi operations: the HTTP response and the content read for its success or error status.
/// </summary>
internal abstract partial class AuthSessionsApiResponse<TOkContent, TErrorContent>
{
    protected AuthSessionsApiResponse(System.Net.Http.HttpResponseMessage httpResponseMessage, TOkContent? okContent, TErrorContent? errorContent)
    {
        HttpResponseMessage = httpResponseMessage;
        OkContent = okContent;
        ErrorContent = errorContent;
    }

    /// <summary>The HTTP response.</summary>
    public System.Net.Http.HttpResponseMessage HttpResponseMessage { get; }

    /// <summary>The content read from a success status.</summary>
    public TOkContent? OkContent { get; }

    /// <summary>The content read from an error status.</summary>
    public TErrorContent? ErrorContent { get; }
}

/// <summary>
/// A response of the DocumentTypesApi operations.
/// </summary>
public partial interface IDocumentTypesApiResponse
{
}

/// <summary>
/// A response of the DocumentTypesApi operations: the HTTP response and the content read for its success or error status.
/// </summary>
internal abstract partial class DocumentTypesApiResponse<TOkContent, TErrorContent>
{
    protected DocumentTypesApiResponse(System.Net.Http.HttpResponseMessage httpResponseMessage, TOkContent? okContent, TErrorContent? errorContent)
    {
        HttpResponseMessage = httpResponseMessage;
        OkContent = okContent;
        ErrorContent = errorContent;
    }

    /// <summary>The HTTP response.</summary>
    public System.Net.Http.HttpResponseMessage HttpResponseMessage { get; }

    /// <summary>The content read from a success status.</summary>
    public TOkContent? OkContent { get; }

    /// <summary>The content read from an error status.</summary>
    public TErrorContent? ErrorContent { get; }
}

/// <summary>
/// A response of the ItemTypesApi operations.
/// </summary>
public partial interface IItemTypesApiResponse
{
}

/// <summary>
/// A response of the ItemTypesApi operations: the HTTP response and the content read for its success or error status.
/// </summary>
internal abstract partial class ItemTypesApiResponse<TOkContent, TErrorContent>
{
    protected ItemTypesApiResponse(System.Net.Http.HttpResponseMessage httpResponseMessage, TOkContent? okContent, TErrorContent? errorContent)
    {
        HttpResponseMessage = httpResponseMessage;
        OkContent = okContent;
        ErrorContent = errorContent;
    }

    /// <summary>The HTTP response.</summary>
    public System.Net.Http.HttpResponseMessage HttpResponseMessage { get; }

    /// <summary>The content read from a success status.</summary>
    public TOkContent? OkContent { get; }

    /// <summary>The content read from an error status.</summary>
    public TErrorContent? ErrorContent { get; }
}

/// <summary>
/// A response of the ItemsApi operations.
/// </summary>
public partial interface IItemsApiResponse
{
}

/// <summary>
/// A response of the ItemsApi operations: the HTTP response and the content read for its success or error status.
/// </summary>
internal abstract partial class ItemsApiResponse<TOkContent, TErrorContent>
{
    protected ItemsApiResponse(System.Net.Http.HttpResponseMessage httpResponseMessage, TOkContent? okContent, TErrorContent? errorContent)
    {
        HttpResponseMessage = httpResponseMessage;
        OkContent = okContent;
        ErrorContent = errorContent;
    }

    /// <summary>The HTTP response.</summary>
    public System.Net.Http.HttpResponseMessage HttpResponseMessage { get; }

    /// <summary>The content read from a success status.</summary>
    public TOkContent? OkContent { get; }

    /// <summary>The content read from an error status.</summary>
    public TErrorContent? ErrorContent { get; }
}

/// <summary>
/// A response of the JournalEntriesApi operations.
/// </summary>
public partial interface IJournalEntriesApiResponse
{
}

/// <summary>
/// A response of the JournalEntriesApi operations: the HTTP response and the content read for its success or error status.
/// </summary>
internal abstract partial class JournalEntriesApiResponse<TOkContent, TErrorContent>
{
    protected JournalEntriesApiResponse(System.Net.Http.HttpResponseMessage httpResponseMessage, TOkContent? okContent, TErrorContent? errorContent)
    {
        HttpResponseMessage = httpResponseMessage;
        OkContent = okContent;
        ErrorContent = errorContent;
    }

    /// <summary>The HTTP response.</summary>
    public System.Net.Http.HttpResponseMessage HttpResponseMessage { get; }

    /// <summary>The content read from a success status.</summary>
    public TOkContent? OkContent { get; }

    /// <summary>The content read from an error status.</summary>
    public TErrorContent? ErrorContent { get; }
}

/// <summary>
/// A response of the LookupsApi operations.
/// </summary>
public partial interface ILookupsApiResponse
{
}

/// <summary>
/// A response of the LookupsApi operations: the HTTP response and the content read for its success or error status.
/// </summary>
internal abstract partial class LookupsApiResponse<TOkContent, TErrorContent>
{
    protected LookupsApiResponse(System.Net.Http.HttpResponseMessage httpResponseMessage, TOkContent? okContent, TErrorContent? errorContent)
    {
        HttpResponseMessage = httpResponseMessage;
        OkContent = okContent;
        ErrorContent = errorContent;
    }

    /// <summary>The HTTP response.</summary>
    public System.Net.Http.HttpResponseMessage HttpResponseMessage { get; }

    /// <summary>The content read from a success status.</summary>
    public TOkContent? OkContent { get; }

    /// <summary>The content read from an error status.</summary>
    public TErrorContent? ErrorContent { get; }
}

/// <summary>
/// A response of the PublicRegistryApi operations.
/// </summary>
public partial interface IPublicRegistryApiResponse
{
}

/// <summary>
/// A response of the PublicRegistryApi operations: the HTTP response and the content read for its success or error status.
/// </summary>
internal abstract partial class PublicRegistryApiResponse<TOkContent, TErrorContent>
{
    protected PublicRegistryApiResponse(System.Net.Http.HttpResponseMessage httpResponseMessage, TOkContent? okContent, TErrorContent? errorContent)
    {
        HttpResponseMessage = httpResponseMessage;
        OkContent = okContent;
        ErrorContent = errorContent;
    }

    /// <summary>The HTTP response.</summary>
    public System.Net.Http.HttpResponseMessage HttpResponseMessage { get; }

    /// <summary>The content read from a success status.</summary>
    public TOkContent? OkContent { get; }

    /// <summary>The content read from an error status.</summary>
    public TErrorContent? ErrorContent { get; }
}

/// <summary>
/// A response of the SubmissionsApi operations.
/// </summary>
public partial interface ISubmissionsApiResponse
{
}

/// <summary>
/// A response of the SubmissionsApi operations: the HTTP response and the content read for its success or error status.
/// </summary>
internal abstract partial class SubmissionsApiResponse<TOkContent, TErrorContent>
{
    protected SubmissionsApiResponse(System.Net.Http.HttpResponseMessage httpResponseMessage, TOkContent? okContent, TErrorContent? errorContent)
    {
        HttpResponseMessage = httpResponseMessage;
        OkContent = okContent;
        ErrorContent = errorContent;
    }

    /// <summary>The HTTP response.</summary>
    public System.Net.Http.HttpResponseMessage HttpResponseMessage { get; }

    /// <summary>The content read from a success status.</summary>
    public TOkContent? OkContent { get; }

    /// <summary>The content read from an error status.</summary>
    public TErrorContent? ErrorContent { get; }
}

/// <summary>
/// A response of the SupervisesApi operations.
/// </summary>
public partial interface ISupervisesApiResponse
{
}

/// <summary>
/// A response of the SupervisesApi operations: the HTTP response and the content read for its success or error status.
/// </summary>
internal abstract partial class SupervisesApiResponse<TOkContent, TErrorContent>
{
    protected SupervisesApiResponse(System.Net.Http.HttpResponseMessage httpResponseMessage, TOkContent? okContent, TErrorContent? errorContent)
    {
        HttpResponseMessage = httpResponseMessage;
        OkContent = okContent;
        ErrorContent = errorContent;
    }

    /// <summary>The HTTP response.</summary>
    public System.Net.Http.HttpResponseMessage HttpResponseMessage { get; }

    /// <summary>The content read from a success status.</summary>
    public TOkContent? OkContent { get; }

    /// <summary>The content read from an error status.</summary>
    public TErrorContent? ErrorContent { get; }
}

/// <summary>
/// A response of the UsersApi operations.
/// </summary>
public partial interface IUsersApiResponse
{
}

/// <summary>
/// A response of the UsersApi operations: the HTTP response and the content read for its success or error status.
/// </summary>
internal abstract partial class UsersApiResponse<TOkContent, TErrorContent>
{
    protected UsersApiResponse(System.Net.Http.HttpResponseMessage httpResponseMessage, TOkContent? okContent, TErrorContent? errorContent)
    {
        HttpResponseMessage = httpResponseMessage;
        OkContent = okContent;
        ErrorContent = errorContent;
    }

    /// <summary>The HTTP response.</summary>
    public System.Net.Http.HttpResponseMessage HttpResponseMessage { get; }

    /// <summary>The content read from a success status.</summary>
    public TOkContent? OkContent { get; }

    /// <summary>The content read from an error status.</summary>
    public TErrorContent? ErrorContent { get; }
}
