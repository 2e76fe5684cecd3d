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
    }
}
