namespace Talrara.Generated.Model;

/// <summary>
/// The topic chip that was on the screen when the question was asked.
/// </summary>
public enum ContactTopic
{
    /// <summary>
    /// Numbering starts at 1, so an unset zero matches no topic.
    /// </summary>
    Pricing = 1,
    Payment = 2,
    Support = 3,
    Account = 4,
    Other = 5,
}
