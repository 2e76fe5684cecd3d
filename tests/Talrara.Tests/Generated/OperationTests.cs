/*
 * Tests drive the generated API client through a harness whose handler records each outgoing
 * request and answers with a set status and body. Each call checks what goes on the wire (method,
 * path with escaped segments, query, headers, JSON body) and how the answer is read back. Each
 * HTTP status has its own typed accessor. Inside a 200 answer, the outcome's kind field picks
 * which Read or Write property is filled, and the others stay null. Some tests skip HTTP and
 * deserialize JSON directly with the serializer options from the client's service container.
 */
using System.Net;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Talrara.Generated.Api;
using Talrara.Generated.Client;
using Talrara.Generated.Model;
using Xunit;

namespace Talrara.Tests.Generated;

public class OperationTests
{
    [Fact]
    public async Task Auth_login_posts_the_request_body_and_reads_the_token_pair()
    {
        var harness = new ApiHarness();
        // No status is set here, and TryOk succeeding below shows that the handler's default
        // status reads as OK.
        harness.Handler.Body = """{"accessToken":"a1","refreshToken":"r1","tokenType":"Bearer","expiresIn":900}""";

        var response = await harness.Api<IAuthApi>().LoginAsync(new LoginRequest("eng@site.iq", "pw-1"));

        var request = harness.Handler.Request!;
        Assert.Equal(HttpMethod.Post, request.Method);
        Assert.Equal("http://127.0.0.1:5080/v1/auth/login", request.RequestUri!.ToString());
        using var body = JsonDocument.Parse(harness.Handler.RequestBody!);
        Assert.Equal("eng@site.iq", body.RootElement.GetProperty("email").GetString());
        Assert.Equal("pw-1", body.RootElement.GetProperty("password").GetString());
        // The request is built without a device id, so the property is left out of the JSON rather
        // than sent as null.
        Assert.False(body.RootElement.TryGetProperty("deviceId", out _));
        Assert.Equal("application/json", request.Content!.Headers.ContentType!.MediaType);

        // TryOk hands out the parsed token pair only for a success answer.
        Assert.True(response.TryOk(out var pair));
        Assert.Equal("a1", pair!.AccessToken);
        Assert.Equal(900, pair.ExpiresIn);
    }

    [Fact]
    public async Task Auth_login_rejection_reads_the_problem()
    {
        var harness = new ApiHarness();
        harness.Handler.Status = HttpStatusCode.Unauthorized;
        harness.Handler.Body = """{"title":"Wrong password","status":401}""";

        var response = await harness.Api<IAuthApi>().LoginAsync(new LoginRequest("eng@site.iq", "bad"));

        // A 401 is read through its own accessor, which yields the problem body, and TryOk reports
        // false.
        Assert.True(response.IsUnauthorized);
        Assert.False(response.TryOk(out _));
        Assert.Equal("Wrong password", response.Unauthorized()!.Title);
    }

    [Fact]
    public async Task Projects_list_sends_the_query_and_bearer_token_and_reads_the_outcome()
    {
        var harness = new ApiHarness();
        harness.Handler.Body = """{"kind":"empty","reason":"no-records"}""";

        var response = await harness.Api<IProjectsApi>().ListProjectsAsync(archived: true);

        var request = harness.Handler.Request!;
        Assert.Equal(HttpMethod.Get, request.Method);
        Assert.Equal("/v1/projects", request.RequestUri!.AbsolutePath);
        // Only the parameter that was passed appears in the query.
        Assert.Equal("?archived=true", request.RequestUri.Query);
        // The test sets no token itself, so the bearer value checked here comes from the harness
        // setup.
        Assert.Equal("Bearer", request.Headers.Authorization!.Scheme);
        Assert.Equal("bearer-abc", request.Headers.Authorization.Parameter);

        var outcome = OkOf(response);
        // A 200 with kind empty fills ReadEmpty, maps the reason no-records to
        // EmptyReason.NoRecords and leaves the list variant null.
        Assert.NotNull(outcome.ReadEmpty);
        Assert.Equal(EmptyReason.NoRecords, outcome.ReadEmpty!.Reason);
        Assert.Null(outcome.ReadOkProjectSummaryList);
    }

    [Fact]
    public async Task Projects_list_failure_answer_is_an_error_outcome()
    {
        var harness = new ApiHarness();
        harness.Handler.Body = """{"kind":"error","error":{"what":"unavailable","title":"Down","retryable":true}}""";

        var response = await harness.Api<IProjectsApi>().ListProjectsAsync();

        // With no archived argument the query string is empty, so omitted optional parameters are
        // not sent.
        Assert.Equal("", harness.Handler.Request!.RequestUri!.Query);
        var outcome = OkOf(response);
        // The error arrives inside a 200 answer; kind error fills ReadFailed with the title and
        // the retryable flag.
        Assert.Equal("Down", outcome.ReadFailed!.Error.Title);
        Assert.True(outcome.ReadFailed.Error.Retryable);
    }

    [Fact]
    public async Task Studio_call_carries_the_staff_token_header()
    {
        var harness = new ApiHarness();
        harness.Handler.Status = HttpStatusCode.InternalServerError;
        harness.Handler.Body = """{"title":"Boom","status":500}""";

        var response = await harness.Api<IStudioApi>().StudioListOrgClosuresAsync(status: "requested");

        var request = harness.Handler.Request!;
        Assert.Equal("/v1/studio/org-closures", request.RequestUri!.AbsolutePath);
        Assert.Equal("?status=requested", request.RequestUri.Query);
        // The staff endpoint carries exactly one staff token header, whose value again comes from
        // the harness.
        Assert.Equal("staff-xyz", Assert.Single(request.Headers.GetValues("X-Talrara-Staff-Token")));
        Assert.False(response.TryOk(out _));
        // The 500 problem is read through Default(), and TryOk reports false.
        Assert.Equal("Boom", response.Default()!.Title);
    }

    /// <summary>
    /// Asserts IsOk before returning the outcome, so a non-200 answer fails the test at this point.
    /// </summary>
    private static ReadOutcomeProjectSummaryList OkOf(IListProjectsApiResponse response)
    {
        Assert.True(response.IsOk);
        return response.Ok()!;
    }
}

public class AreaOperationTests
{
    [Fact]
    public async Task Org_read_sends_the_flag_and_reads_an_empty_outcome()
    {
        var harness = new ApiHarness();
        harness.Handler.Body = """{"kind":"empty","reason":"no-match"}""";

        var response = await harness.Api<IOrgApi>().GetOrgAsync(archived: false);

        Assert.Equal(HttpMethod.Get, harness.Handler.Request!.Method);
        Assert.Equal("/v1/org", harness.Handler.Request.RequestUri!.AbsolutePath);
        // An explicit false is sent as archived=false, unlike an omitted argument, which sends
        // nothing.
        Assert.Equal("?archived=false", harness.Handler.Request.RequestUri.Query);
        Assert.Equal(EmptyReason.NoMatch, response.Ok().ReadEmpty!.Reason);
    }

    [Fact]
    public async Task Ipc_certify_fills_the_path_and_reads_a_queued_write()
    {
        var harness = new ApiHarness();
        harness.Handler.Body = """{"kind":"queued","localId":"L-7"}""";

        var response = await harness.Api<IIpcApi>().CertifyIpcAsync("site 1", 3);

        Assert.Equal(HttpMethod.Post, harness.Handler.Request!.Method);
        // The space in the project id is percent-escaped as %20 inside its path segment.
        Assert.Equal("/v1/projects/site%201/ipcs/3/certify", harness.Handler.Request.RequestUri!.AbsolutePath);
        var outcome = response.Ok()!;
        // Kind queued fills WriteQueued with the local id and leaves WriteOkIpcDetail null.
        Assert.Equal("L-7", outcome.WriteQueued!.LocalId);
        Assert.Null(outcome.WriteOkIpcDetail);
    }

    [Fact]
    public async Task Daily_log_read_puts_the_day_as_an_iso_date_whatever_the_culture()
    {
        var harness = new ApiHarness();
        harness.Handler.Body = """{"kind":"empty","reason":"no-records"}""";
        // Switching to en-US, whose short date uses slashes, shows that the path is written in a
        // fixed yyyy-MM-dd form.
        var culture = System.Globalization.CultureInfo.CurrentCulture;
        System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("en-US");
        try
        {
            await harness.Api<IJournalApi>().GetDailyLogAsync("p1", new DateOnly(2026, 3, 14));
        }
        finally
        {
            // Restoring the culture in finally keeps the switch from reaching later code, even if
            // the call throws.
            System.Globalization.CultureInfo.CurrentCulture = culture;
        }

        Assert.Equal("/v1/projects/p1/daily-log/2026-03-14", harness.Handler.Request!.RequestUri!.AbsolutePath);
    }

    [Fact]
    public async Task Ipc_read_reads_an_empty_outcome()
    {
        var harness = new ApiHarness();
        harness.Handler.Body = """{"kind":"empty","reason":"no-records"}""";

        var response = await harness.Api<IIpcApi>().GetIpcAsync("p1", 3);

        Assert.Equal(EmptyReason.NoRecords, response.Ok().ReadEmpty!.Reason);
    }

    [Fact]
    public void Sync_connection_without_progress_reads_as_null_progress()
    {
        var harness = new ApiHarness();
        // Resolving the options from the client's service container means the client's own
        // converters apply to this direct deserialization.
        var options = harness.Services.GetRequiredService<JsonSerializerOptionsProvider>().Options;

        var connection = JsonSerializer.Deserialize<Connection>(
            """{"state":"online","queued":0,"lastSyncAt":"2026-03-14T09:00:00Z"}""", options)!;

        Assert.Equal(Connection.StateEnum.Online, connection.State);
        // A missing progress field reads as null, and the state string maps to its enum member.
        Assert.Null(connection.Progress);
    }

    [Fact]
    public void Alert_target_for_a_boq_line_reads_its_variant()
    {
        var harness = new ApiHarness();
        var options = harness.Services.GetRequiredService<JsonSerializerOptionsProvider>().Options;

        var target = JsonSerializer.Deserialize<AlertTarget>("""{"screen":"boq","code":"A-12"}""", options)!;

        // The screen value boq selects the AlertTargetBoq variant.
        Assert.Equal("A-12", target.AlertTargetBoq!.Code);
    }

    [Fact]
    public async Task Journal_create_sends_the_idempotency_key_and_body_and_reads_a_conflict()
    {
        var harness = new ApiHarness();
        harness.Handler.Status = HttpStatusCode.Conflict;
        harness.Handler.Body = """{"title":"Already recorded","status":409}""";

        var response = await harness.Api<IJournalApi>().CreateJournalEntryAsync("p-1", "idem-1", new JournalDraft("p-1", JournalKind.Material, "Cement delivered"));

        var request = harness.Handler.Request!;
        Assert.Equal(HttpMethod.Post, request.Method);
        Assert.Equal("/v1/projects/p-1/journal", request.RequestUri!.AbsolutePath);
        // The idempotency key passed as an argument goes out as exactly one Idempotency-Key
        // header.
        Assert.Equal("idem-1", Assert.Single(request.Headers.GetValues("Idempotency-Key")));
        using var body = JsonDocument.Parse(harness.Handler.RequestBody!);
        Assert.Equal("Cement delivered", body.RootElement.GetProperty("text").GetString());
        // A 409 is read through IsConflict and Conflict().
        Assert.True(response.IsConflict);
        Assert.Equal("Already recorded", response.Conflict()!.Title);
    }

    [Fact]
    public async Task Queue_discard_deletes_the_item_and_reads_not_found()
    {
        var harness = new ApiHarness();
        harness.Handler.Status = HttpStatusCode.NotFound;
        harness.Handler.Body = """{"title":"No such item","status":404}""";

        var response = await harness.Api<IQueueApi>().DiscardQueuedAsync("q-1");

        Assert.Equal(HttpMethod.Delete, harness.Handler.Request!.Method);
        Assert.Equal("/v1/queue/q-1", harness.Handler.Request.RequestUri!.AbsolutePath);
        // A DELETE answered with 404 exposes its problem through NotFound().
        Assert.Equal("No such item", response.NotFound()!.Title);
    }

    [Fact]
    public async Task Home_inbox_pages_with_cursor_and_limit()
    {
        var harness = new ApiHarness();
        harness.Handler.Body = """{"kind":"empty","reason":"no-records"}""";

        var response = await harness.Api<IHomeApi>().GetInboxAsync(cursor: "c2", limit: 20);

        // Parsing the query instead of comparing the raw string keeps the check independent of
        // parameter order.
        var query = System.Web.HttpUtility.ParseQueryString(harness.Handler.Request!.RequestUri!.Query);
        Assert.Equal("/v1/inbox", harness.Handler.Request.RequestUri.AbsolutePath);
        Assert.Equal("c2", query["cursor"]);
        Assert.Equal("20", query["limit"]);
        Assert.NotNull(response.Ok()!.ReadEmpty);
    }

    [Fact]
    public async Task Billing_plan_choice_puts_the_wire_value_and_reads_the_refusal()
    {
        var harness = new ApiHarness();
        harness.Handler.Status = HttpStatusCode.PaymentRequired;
        harness.Handler.Body = """{"title":"Payment needed","status":402}""";

        var response = await harness.Api<IBillingApi>().ChooseBillingPlanAsync(new ChoosePlanRequest(PlanType.Institutional));

        // Choosing a plan is a PUT, and the enum goes out as its lowercase wire value.
        Assert.Equal(HttpMethod.Put, harness.Handler.Request!.Method);
        Assert.Equal("/v1/billing/plan", harness.Handler.Request.RequestUri!.AbsolutePath);
        using var body = JsonDocument.Parse(harness.Handler.RequestBody!);
        Assert.Equal("institutional", body.RootElement.GetProperty("planType").GetString());
        Assert.False(response.TryOk(out _));
        // The 402 problem is read through Default().
        Assert.Equal("Payment needed", response.Default()!.Title);
    }

    [Fact]
    public async Task Prices_list_sends_its_filters_and_reads_the_outcome()
    {
        var harness = new ApiHarness();
        harness.Handler.Body = """{"kind":"empty","reason":"no-match"}""";

        var response = await harness.Api<IPricesApi>().ListPricesAsync("p-1", staleOnly: true, region: "baghdad");

        var query = System.Web.HttpUtility.ParseQueryString(harness.Handler.Request!.RequestUri!.Query);
        Assert.Equal("/v1/prices", harness.Handler.Request.RequestUri.AbsolutePath);
        Assert.Equal("p-1", query["projectId"]);
        Assert.Equal("true", query["staleOnly"]);
        Assert.Equal("baghdad", query["region"]);
        // The origin filter was not passed, so it is absent from the query.
        Assert.Null(query["origin"]);
        Assert.Equal(EmptyReason.NoMatch, response.Ok()!.ReadEmpty!.Reason);
    }

    [Fact]
    public async Task Cost_plus_lines_fill_the_path_and_date_range_and_read_an_error_outcome()
    {
        var harness = new ApiHarness();
        harness.Handler.Body = """{"kind":"error","error":{"what":"timeout","title":"Slow","retryable":true}}""";

        var response = await harness.Api<ICostPlusApi>().ListCostLinesAsync("p 9", from: new DateOnly(2026, 3, 1), to: new DateOnly(2026, 3, 31), archived: false);

        var uri = harness.Handler.Request!.RequestUri!;
        var query = System.Web.HttpUtility.ParseQueryString(uri.Query);
        // The space in the path becomes %20, and both DateOnly bounds are written as yyyy-MM-dd.
        Assert.Equal("/v1/projects/p%209/cost-plus/lines", uri.AbsolutePath);
        Assert.Equal("2026-03-01", query["from"]);
        Assert.Equal("2026-03-31", query["to"]);
        Assert.Equal("false", query["archived"]);
        // Kind error with what timeout fills ReadFailed, even though the HTTP answer is a 200.
        Assert.Equal("Slow", response.Ok().ReadFailed!.Error.Title);
    }

    [Fact]
    public async Task Notify_preferences_read_uses_the_bearer_token()
    {
        var harness = new ApiHarness();
        harness.Handler.Body = """{"kind":"empty","reason":"no-records"}""";

        var response = await harness.Api<INotifyApi>().GetNotifyPreferencesAsync();

        Assert.Equal("/v1/notify/preferences", harness.Handler.Request!.RequestUri!.AbsolutePath);
        // The notify endpoint sends the same bearer token that the harness supplies.
        Assert.Equal("bearer-abc", harness.Handler.Request.Headers.Authorization!.Parameter);
        Assert.NotNull(response.Ok().ReadEmpty);
    }

    [Fact]
    public async Task Search_reads_a_price_hit_that_carries_no_project()
    {
        var harness = new ApiHarness();
        harness.Handler.Body = """{"kind":"ok","value":[{"kind":"price","id":"price:p-1","title":"أسمنت","target":{"screen":"price","priceId":"p-1"}}]}""";

        var response = await harness.Api<IHomeApi>().SearchAllAsync("أسمنت");

        var hit = Assert.Single(response!.Ok()!.ReadOkSearchHitList!.Value);
        Assert.Equal("أسمنت", hit.Title);
        // A price hit has no project, so ProjectId reads as null, and the target's screen value
        // price selects NavTargetPrice.
        Assert.Null(hit.ProjectId);
        Assert.Equal("p-1", hit.Target.NavTargetPrice.PriceId);
    }

    [Fact]
    public void Compound_layout_draft_reads_its_variant()
    {
        var harness = new ApiHarness();
        var options = harness.Services.GetRequiredService<JsonSerializerOptionsProvider>().Options;

        var draft = JsonSerializer.Deserialize<LayoutDraft>("""{"kind":"compound-types","unitTypes":[]}""", options)!;

        // Kind compound-types selects the CompoundLayoutDraft variant, here with an empty unit
        // list.
        Assert.Empty(draft.CompoundLayoutDraft.UnitTypes);
    }

    [Fact]
    public void Ops_health_reads_a_database_larger_than_2_gib()
    {
        var harness = new ApiHarness();
        var options = harness.Services.GetRequiredService<JsonSerializerOptionsProvider>().Options;

        var health = JsonSerializer.Deserialize<OpsHealth>(
            """{"status":"ok","generatedAt":"2026-03-14T09:00:00Z","version":"1.4.0","migrationVersion":12,"databaseBytes":3000000000,"exportsQueued":0,"oldestQueuedExportSeconds":0,"mailFailuresLastHour":0,"serverErrorsLastHour":0,"jobs":[],"backup":{"configured":false,"error":"","latestId":null,"createdAt":null,"ageSeconds":null},"problems":[]}""", options)!;

        // 3,000,000,000 exceeds Int32.MaxValue (2,147,483,647), so DatabaseBytes has to hold it as
        // a 64-bit long to read it without overflow.
        Assert.Equal(3000000000L, health.DatabaseBytes);
    }
}
