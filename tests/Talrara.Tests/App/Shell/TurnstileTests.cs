using Talrara.App.V6;
using Xunit;

namespace Talrara.Tests.App.Shell;

public class TurnstileTests
{
    /// <summary>
    /// Accepted only from the page's origin, which rules out a host that merely starts with it, and
    /// only for this attempt's state and a non-empty token. The second row wraps the object in a
    /// JSON string, and it must still parse.
    /// </summary>
    [Theory]
    [InlineData("https://api.test/auth/turnstile?state=s1", "{\"state\":\"s1\",\"token\":\"tok\"}", "tok")]
    [InlineData("https://api.test/auth/turnstile?state=s1", "\"{\\\"state\\\":\\\"s1\\\",\\\"token\\\":\\\"tok\\\"}\"", "tok")]
    [InlineData("https://api.test.evil/x", "{\"state\":\"s1\",\"token\":\"tok\"}", null)]
    [InlineData("https://api.test/auth/turnstile", "{\"state\":\"s2\",\"token\":\"tok\"}", null)]
    [InlineData("https://api.test/auth/turnstile", "{\"state\":\"s1\",\"token\":\"\"}", null)]
    [InlineData("https://api.test/auth/turnstile", "not json", null)]
    public void Turnstile_AcceptsOnlyThisAttemptsTokenFromThePagesOrigin(string source, string json, string? expected)
    {
        var origin = Turnstile.OriginOf(new Uri("https://api.test/auth/turnstile"));
        Assert.Equal(expected, Turnstile.Accept(source, json, "s1", origin));
    }
}
