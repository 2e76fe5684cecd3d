namespace Talrara.Generated.Client;

/// <summary>
/// While using the fluent methods, this struct will indicate that the value was or was not set.
/// </summary>
/// <typeparam name="TType">The type of the configured option.</typeparam>
public struct Option<TType>
{
    /// <summary>
    /// The value of the option.
    /// </summary>
    public TType Value { get; }

    /// <summary>
    /// True when the Option has been set using a fluent configuration.
    /// </summary>
    internal bool IsSet { get; }

    /// <summary>
    /// Creates a new option and assigns the given value.
    /// </summary>
    /// <param name="value">The value you want to assign to the option.</param>
    public Option(TType value)
    {
        // IsSet is the only thing that tells an explicitly set value from default(Option<TType>),
        // which has IsSet false and Value default(TType).
        IsSet = true;
        Value = value;
    }

    /// <summary>
    /// Implicitly converts the Option{TType} into the TType property.
    /// </summary>
    /// <param name="option">The Option you want to convert into a TType instance.</param>
    /// <returns>An instance of TType.</returns>
    public static implicit operator TType(Option<TType> option)
    {
        // An unset option converts to default(TType), the same as a set default. Check IsSet first
        // when the two must differ.
        return option.Value;
    }

    /// <summary>
    /// Implicitly converts a TType instance into an Option{TType} instance.
    /// </summary>
    /// <param name="value">The TType you want to convert into an Option{TType} instance.</param>
    /// <returns>A newly created Option{TType} instance.</returns>
    public static implicit operator Option<TType>(TType value)
    {
        // Any TType converts to a set option, null included, so passing null explicitly still
        // counts as set.
        return new(value);
    }
}
