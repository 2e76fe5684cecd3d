using System.Text.Json.Serialization;

namespace Talrara.App.Data;

/// <summary>
/// What the called server decided THIS caller may do, relayed verbatim.
/// </summary>
public sealed record CpAllowed(
    bool Edit,
    bool Archive,
    bool Approve,
    bool Question,
    bool Resolve,
    bool Reply,
    bool Submit,
    bool Sign,
    bool Decide)
{
    /// <summary>
    /// The default is NO capability: every action is refused.
    /// </summary>
    [JsonIgnore]
    public static CpAllowed None { get; } = new(
        Edit: false, Archive: false, Approve: false, Question: false,
        Resolve: false, Reply: false, Submit: false, Sign: false,
        Decide: false);
}
