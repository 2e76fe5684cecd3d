using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using Talrara.Generated.Client;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines ImportFailure
    /// </summary>
    public enum ImportFailure
    {
        /// <summary>
        /// Enum Unreadable for unreadable
        /// </summary>
        Unreadable = 1,
        /// <summary>
        /// Enum Empty for empty
        /// </summary>
        Empty = 2,
        /// <summary>
        /// Enum TooLarge for too-large
        /// </summary>
        TooLarge = 3
    }
}
