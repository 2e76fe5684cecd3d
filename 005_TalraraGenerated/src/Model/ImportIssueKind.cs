using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using Talrara.Generated.Client;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines ImportIssueKind
    /// </summary>
    public enum ImportIssueKind
    {
        /// <summary>
        /// Enum DuplicateCode for duplicate-code
        /// </summary>
        DuplicateCode = 1,
        /// <summary>
        /// Enum UnknownUnit for unknown-unit
        /// </summary>
        UnknownUnit = 2,
        /// <summary>
        /// Enum MissingRate for missing-rate
        /// </summary>
        MissingRate = 3
    }
}
