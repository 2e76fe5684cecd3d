using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model {
    /// <summary>
    /// Defines IpcNextStep
    /// </summary>
    public enum IpcNextStep
    {
        /// <summary>
        /// Enum Submit for value: submit
        /// </summary>
        Submit = 1,

        /// <summary>
        /// Enum Approve for value: approve
        /// </summary>
        Approve = 2,

        /// <summary>
        /// Enum Certify for value: certify
        /// </summary>
        Certify = 3,

        /// <summary>
        /// Enum RecordPayment for value: record-payment
        /// </summary>
        RecordPayment = 4,

        /// <summary>
        /// Enum None for value: none
        /// </summary>
        None = 5
    }
}
