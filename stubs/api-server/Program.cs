// Stand-in for the Talrara API, for the generated client's example program and local runs.
// It serves only sign-in (POST /v1/auth/login), list projects (GET /v1/projects), create project
// (POST /v1/projects) and the link's state (GET /v1/sync/status, always online with nothing queued),
// keeping sessions and projects in memory for the life of the process, and
// answers in the wire shapes the generated client reads (TokenPair, ReadOutcome/WriteOutcome
// envelopes, Problem). It listens on the "Urls" setting (appsettings.json, default
// http://127.0.0.1:5080); override with --urls or ASPNETCORE_URLS.
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Nodes;

var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
var app = builder.Build();

var sessions = new ConcurrentDictionary<string, Session>();
var projects = new ConcurrentDictionary<string, List<JsonObject>>();

IResult Problem(int status, string title) =>
    Results.Json(new { title, status }, statusCode: status, contentType: "application/problem+json");

Session? SessionOf(HttpRequest request)
{
    string header = request.Headers.Authorization.ToString();
    return header.StartsWith("Bearer ", StringComparison.Ordinal) && sessions.TryGetValue(header["Bearer ".Length..], out var session)
        ? session
        : null;
}

var api = app.MapGroup("/v1");

api.MapPost("/auth/login", async (HttpRequest request) =>
{
    JsonNode? body = await JsonNode.ParseAsync(request.Body);
    string? email = body?["email"]?.GetValue<string>();
    string? password = body?["password"]?.GetValue<string>();
    if (string.IsNullOrWhiteSpace(email) || string.IsNullOrEmpty(password))
        return Problem(StatusCodes.Status400BadRequest, "Email and password are required.");

    // One account per email: the first sign-in sets its password, later ones must repeat it.
    var account = Accounts.GetOrAdd(email.Trim().ToLowerInvariant(), password);
    if (account != password)
        return Problem(StatusCodes.Status401Unauthorized, "The email or password is wrong.");

    string access = Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
    string refresh = Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
    sessions[access] = new Session(email.Trim().ToLowerInvariant(), DateTimeOffset.UtcNow.AddMinutes(15));
    return Results.Json(new { accessToken = access, refreshToken = refresh, tokenType = "Bearer", expiresIn = 900 });
});

api.MapGet("/projects", (HttpRequest request, bool? archived) =>
{
    var session = SessionOf(request);
    if (session is null || session.ExpiresAt <= DateTimeOffset.UtcNow)
        return Problem(StatusCodes.Status401Unauthorized, "Sign in first.");

    var mine = projects.GetOrAdd(session.Email, _ => new List<JsonObject>());
    List<JsonObject> listed;
    lock (mine)
        listed = mine.Where(p => (p["status"]!.GetValue<string>() == "archived") == (archived ?? false))
                     .Select(p => Summary(p)).ToList();

    return listed.Count == 0
        ? Results.Json(new { kind = "empty", reason = "no-records" })
        : Results.Json(new JsonObject { ["kind"] = "ok", ["value"] = new JsonArray(listed.ToArray<JsonNode>()) });
});

api.MapPost("/projects", async (HttpRequest request) =>
{
    var session = SessionOf(request);
    if (session is null || session.ExpiresAt <= DateTimeOffset.UtcNow)
        return Problem(StatusCodes.Status401Unauthorized, "Sign in first.");

    JsonNode? draft = await JsonNode.ParseAsync(request.Body);
    string? name = draft?["name"]?.GetValue<string>();
    if (string.IsNullOrWhiteSpace(name))
        return Results.Json(new { kind = "error", error = new { what = "invalid", title = "A project needs a name.", field = "name", retryable = false } });

    var mine = projects.GetOrAdd(session.Email, _ => new List<JsonObject>());
    JsonObject project;
    lock (mine)
    {
        project = new JsonObject
        {
            ["id"] = "p-" + (mine.Count + 1),
            ["name"] = name.Trim(),
            ["contractNo"] = draft?["contractNo"]?.GetValue<string>() ?? "",
            ["shape"] = draft?["shape"]?.GetValue<string>() ?? "house",
            ["kind"] = draft?["costPlus"] is null ? "measured" : "cost-plus",
            ["status"] = "active",
            ["contractValue"] = draft?["contractValue"]?.GetValue<string>() ?? "0",
            ["role"] = "owner",
            ["attention"] = 0,
            ["asOf"] = DateTimeOffset.UtcNow.ToString("O"),
            ["company"] = session.Email,
            ["companyLine"] = "",
            ["lastNode"] = "",
        };
        mine.Add(project);
    }
    return Results.Json(new JsonObject { ["kind"] = "ok", ["value"] = project.DeepClone() });
});

api.MapGet("/sync/status", (HttpRequest request) =>
{
    var session = SessionOf(request);
    if (session is null || session.ExpiresAt <= DateTimeOffset.UtcNow)
        return Problem(StatusCodes.Status401Unauthorized, "Sign in first.");

    return Results.Json(new JsonObject { ["kind"] = "ok", ["value"] = new JsonObject { ["state"] = "online", ["queued"] = 0, ["lastSyncAt"] = DateTimeOffset.UtcNow.ToString("O") } });
});

app.Run();

static JsonObject Summary(JsonObject project)
{
    var summary = new JsonObject();
    foreach (string key in new[] { "id", "name", "contractNo", "shape", "kind", "status", "contractValue", "role", "attention", "asOf" })
        summary[key] = project[key]!.DeepClone();
    return summary;
}

sealed record Session(string Email, DateTimeOffset ExpiresAt);

static class Accounts
{
    private static readonly ConcurrentDictionary<string, string> Passwords = new();

    public static string GetOrAdd(string email, string password) => Passwords.GetOrAdd(email, password);
}
