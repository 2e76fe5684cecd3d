#nullable enable

using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Client 
{ 
    /// <summary>
    /// A struct that wraps a value and indicates whether that value has be explicitly set. This allows differentiating
    /// between a member that has not been set when using default serialization for classes. This replaces using either 
    /// "= {}" or "= []" at the end of a member when using the default serialization. It also allows knowing if nulls
    /// have been explicitly set for a member and not just that they existed in the payload.
    /// </summary>
    /// <typeparam name="T">The type to wrap</typeparam>
    public struct Option<T>
    {
        /// <summary>
        /// The decorated value.
        /// </summary>
        public T? Value { get; set; }
    
        /// <summary>
        /// Returns whether a value has been set.
        /// </summary>
        public bool IsSet { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Option&lt;T&gt;"/> struct.
        /// </summary>
        public Option()
        {
        }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="Option&lt;T&gt;"/> struct.
        /// </summary>
        /// <param name="value">The value of type <c ref="T"/> to set.</param>
        public Option(T? value)
        {
            // Any construction through this overload counts as set, even with a null value. This
            // is how an explicit null is told apart from an omitted field.
            Value = value;
            IsSet = true;
        }

        /// <summary>
        /// Get the value of the Option.
        /// </summary>
        /// <returns>Returns the T.</returns>
        public T? Get()
        {
            // Returns default(T) when nothing was set, so IsSet must be checked to tell unset from
            // null.
            return Value;
        }

        /// <summary>
        /// Returns whether no value has been set.
        /// </summary>
        public bool IsUnset => !IsSet;

        /// <summary>
        /// Implicitly converts the Option{T} into the T property.
        /// </summary>
        /// <param name="option">The Option you want to convert into a T instance.</param>
        /// <returns>An instance of T.</returns>
        public static implicit operator T?(Option<T> option)
        {
            // An unset option converts to default(T), the same as a set default. Check IsSet first
            // when the two must differ.
            return option.Value;
        }

        /// <summary>
        /// Implicitly converts a T instance into an Option{T} instance.
        /// </summary>
        /// <param name="value">The T you want to convert into an Option{T} instance.</param>
        /// <returns>A newly created Option{T} instance.</returns>
        public static implicit operator Option<T>(T? value)
        {
            // Any T converts to a set option, null included, so passing null explicitly still
            // counts as set.
            return new(value);
        }
    }
}
