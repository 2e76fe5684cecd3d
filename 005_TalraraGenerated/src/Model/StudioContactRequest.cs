#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// StudioContactRequest
    /// </summary>
    public partial class StudioContactRequest : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudioContactRequest" /> class.
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="createdAt">CreatedAt</param>
        /// <param name="name">Name</param>
        /// <param name="email">Email</param>
        /// <param name="topic">Topic</param>
        /// <param name="message">Message</param>
        /// <param name="source">Source</param>
        /// <param name="handled">Handled</param>
        /// <param name="phone">Phone</param>
        /// <param name="orgName">OrgName</param>
        /// <param name="handledAt">HandledAt</param>
        /// <param name="handledBy">HandledBy</param>
        /// <param name="status">Status</param>
        /// <param name="priority">Priority</param>
        /// <param name="assignee">Assignee</param>
        /// <param name="assigneeName">AssigneeName</param>
        /// <param name="orgId">OrgId</param>
        /// <param name="userId">UserId</param>
        /// <param name="orderId">OrderId</param>
        /// <param name="photoUrl">PhotoUrl</param>
        /// <param name="lastActivityAt">LastActivityAt</param>
        /// <param name="kind">Kind</param>
        /// <param name="quotePlan">QuotePlan</param>
        /// <param name="quoteSeats">QuoteSeats</param>
        /// <param name="quoteProjects">QuoteProjects</param>
        [JsonConstructor]
        public StudioContactRequest(Guid id, DateTimeOffset createdAt, string name, string email, ContactTopic topic, string message, SourceEnum source, bool handled, Option<string?> phone = default, Option<string?> orgName = default, Option<DateTimeOffset?> handledAt = default, Option<string?> handledBy = default, Option<string?> status = default, Option<string?> priority = default, Option<Guid?> assignee = default, Option<string?> assigneeName = default, Option<Guid?> orgId = default, Option<Guid?> userId = default, Option<Guid?> orderId = default, Option<string?> photoUrl = default, Option<DateTimeOffset?> lastActivityAt = default, Option<string?> kind = default, Option<string?> quotePlan = default, Option<int?> quoteSeats = default, Option<int?> quoteProjects = default)
        {
            Id = id;
            CreatedAt = createdAt;
            Name = name;
            Email = email;
            Topic = topic;
            Message = message;
            Source = source;
            Handled = handled;
            PhoneOption = phone;
            OrgNameOption = orgName;
            HandledAtOption = handledAt;
            HandledByOption = handledBy;
            StatusOption = status;
            PriorityOption = priority;
            AssigneeOption = assignee;
            AssigneeNameOption = assigneeName;
            OrgIdOption = orgId;
            UserIdOption = userId;
            OrderIdOption = orderId;
            PhotoUrlOption = photoUrl;
            LastActivityAtOption = lastActivityAt;
            KindOption = kind;
            QuotePlanOption = quotePlan;
            QuoteSeatsOption = quoteSeats;
            QuoteProjectsOption = quoteProjects;
            OnCreated();
        }

        partial void OnCreated();

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or Sets CreatedAt
        /// </summary>
        [JsonPropertyName("createdAt")]
        public DateTimeOffset CreatedAt { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Email
        /// </summary>
        [JsonPropertyName("email")]
        public string Email { get; set; }

        /// <summary>
        /// Gets or Sets Topic
        /// </summary>
        [JsonPropertyName("topic")]
        public ContactTopic Topic { get; set; }

        /// <summary>
        /// Gets or Sets Message
        /// </summary>
        [JsonPropertyName("message")]
        public string Message { get; set; }

        /// <summary>
        /// Gets or Sets Source
        /// </summary>
        [JsonPropertyName("source")]
        public SourceEnum Source { get; set; }

        /// <summary>
        /// Gets or Sets Handled
        /// </summary>
        [JsonPropertyName("handled")]
        public bool Handled { get; set; }

        /// <summary>
        /// Used to track the state of Phone
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> PhoneOption { get; private set; }

        /// <summary>
        /// Gets or Sets Phone
        /// </summary>
        [JsonPropertyName("phone")]
        public string? Phone { get { return this.PhoneOption; } set { this.PhoneOption = new(value); } }

        /// <summary>
        /// Used to track the state of OrgName
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> OrgNameOption { get; private set; }

        /// <summary>
        /// Gets or Sets OrgName
        /// </summary>
        [JsonPropertyName("orgName")]
        public string? OrgName { get { return this.OrgNameOption; } set { this.OrgNameOption = new(value); } }

        /// <summary>
        /// Used to track the state of HandledAt
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> HandledAtOption { get; private set; }

        /// <summary>
        /// Gets or Sets HandledAt
        /// </summary>
        [JsonPropertyName("handledAt")]
        public DateTimeOffset? HandledAt { get { return this.HandledAtOption; } set { this.HandledAtOption = new(value); } }

        /// <summary>
        /// Used to track the state of HandledBy
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> HandledByOption { get; private set; }

        /// <summary>
        /// Gets or Sets HandledBy
        /// </summary>
        [JsonPropertyName("handledBy")]
        public string? HandledBy { get { return this.HandledByOption; } set { this.HandledByOption = new(value); } }

        /// <summary>
        /// Used to track the state of Status
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> StatusOption { get; private set; }

        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [JsonPropertyName("status")]
        public string? Status { get { return this.StatusOption; } set { this.StatusOption = new(value); } }

        /// <summary>
        /// Used to track the state of Priority
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> PriorityOption { get; private set; }

        /// <summary>
        /// Gets or Sets Priority
        /// </summary>
        [JsonPropertyName("priority")]
        public string? Priority { get { return this.PriorityOption; } set { this.PriorityOption = new(value); } }

        /// <summary>
        /// Used to track the state of Assignee
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<Guid?> AssigneeOption { get; private set; }

        /// <summary>
        /// Gets or Sets Assignee
        /// </summary>
        [JsonPropertyName("assignee")]
        public Guid? Assignee { get { return this.AssigneeOption; } set { this.AssigneeOption = new(value); } }

        /// <summary>
        /// Used to track the state of AssigneeName
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> AssigneeNameOption { get; private set; }

        /// <summary>
        /// Gets or Sets AssigneeName
        /// </summary>
        [JsonPropertyName("assigneeName")]
        public string? AssigneeName { get { return this.AssigneeNameOption; } set { this.AssigneeNameOption = new(value); } }

        /// <summary>
        /// Used to track the state of OrgId
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<Guid?> OrgIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets OrgId
        /// </summary>
        [JsonPropertyName("orgId")]
        public Guid? OrgId { get { return this.OrgIdOption; } set { this.OrgIdOption = new(value); } }

        /// <summary>
        /// Used to track the state of UserId
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<Guid?> UserIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets UserId
        /// </summary>
        [JsonPropertyName("userId")]
        public Guid? UserId { get { return this.UserIdOption; } set { this.UserIdOption = new(value); } }

        /// <summary>
        /// Used to track the state of OrderId
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<Guid?> OrderIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets OrderId
        /// </summary>
        [JsonPropertyName("orderId")]
        public Guid? OrderId { get { return this.OrderIdOption; } set { this.OrderIdOption = new(value); } }

        /// <summary>
        /// Used to track the state of PhotoUrl
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> PhotoUrlOption { get; private set; }

        /// <summary>
        /// Gets or Sets PhotoUrl
        /// </summary>
        [JsonPropertyName("photoUrl")]
        public string? PhotoUrl { get { return this.PhotoUrlOption; } set { this.PhotoUrlOption = new(value); } }

        /// <summary>
        /// Used to track the state of LastActivityAt
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> LastActivityAtOption { get; private set; }

        /// <summary>
        /// Gets or Sets LastActivityAt
        /// </summary>
        [JsonPropertyName("lastActivityAt")]
        public DateTimeOffset? LastActivityAt { get { return this.LastActivityAtOption; } set { this.LastActivityAtOption = new(value); } }

        /// <summary>
        /// Used to track the state of Kind
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> KindOption { get; private set; }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [JsonPropertyName("kind")]
        public string? Kind { get { return this.KindOption; } set { this.KindOption = new(value); } }

        /// <summary>
        /// Used to track the state of QuotePlan
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> QuotePlanOption { get; private set; }

        /// <summary>
        /// Gets or Sets QuotePlan
        /// </summary>
        [JsonPropertyName("quotePlan")]
        public string? QuotePlan { get { return this.QuotePlanOption; } set { this.QuotePlanOption = new(value); } }

        /// <summary>
        /// Used to track the state of QuoteSeats
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<int?> QuoteSeatsOption { get; private set; }

        /// <summary>
        /// Gets or Sets QuoteSeats
        /// </summary>
        [JsonPropertyName("quoteSeats")]
        public int? QuoteSeats { get { return this.QuoteSeatsOption; } set { this.QuoteSeatsOption = new(value); } }

        /// <summary>
        /// Used to track the state of QuoteProjects
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<int?> QuoteProjectsOption { get; private set; }

        /// <summary>
        /// Gets or Sets QuoteProjects
        /// </summary>
        [JsonPropertyName("quoteProjects")]
        public int? QuoteProjects { get { return this.QuoteProjectsOption; } set { this.QuoteProjectsOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class StudioContactRequest {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  CreatedAt: ").Append(CreatedAt).Append("\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            sb.Append("  Email: ").Append(Email).Append("\n");
            sb.Append("  Topic: ").Append(Topic).Append("\n");
            sb.Append("  Message: ").Append(Message).Append("\n");
            sb.Append("  Source: ").Append(Source).Append("\n");
            sb.Append("  Handled: ").Append(Handled).Append("\n");
            sb.Append("  Phone: ").Append(Phone).Append("\n");
            sb.Append("  OrgName: ").Append(OrgName).Append("\n");
            sb.Append("  HandledAt: ").Append(HandledAt).Append("\n");
            sb.Append("  HandledBy: ").Append(HandledBy).Append("\n");
            sb.Append("  Status: ").Append(Status).Append("\n");
            sb.Append("  Priority: ").Append(Priority).Append("\n");
            sb.Append("  Assignee: ").Append(Assignee).Append("\n");
            sb.Append("  AssigneeName: ").Append(AssigneeName).Append("\n");
            sb.Append("  OrgId: ").Append(OrgId).Append("\n");
            sb.Append("  UserId: ").Append(UserId).Append("\n");
            sb.Append("  OrderId: ").Append(OrderId).Append("\n");
            sb.Append("  PhotoUrl: ").Append(PhotoUrl).Append("\n");
            sb.Append("  LastActivityAt: ").Append(LastActivityAt).Append("\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  QuotePlan: ").Append(QuotePlan).Append("\n");
            sb.Append("  QuoteSeats: ").Append(QuoteSeats).Append("\n");
            sb.Append("  QuoteProjects: ").Append(QuoteProjects).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }
}
