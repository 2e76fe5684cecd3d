using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Person
    /// </summary>
    public partial class Person : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Person" /> class.
        /// </summary>
        /// <param name="id">id (required).</param>
        /// <param name="name">name (required).</param>
        /// <param name="role">role (required).</param>
        /// <param name="hasSeat">hasSeat (required).</param>
        /// <param name="projects">projects (required).</param>
        /// <param name="archivedAt">archivedAt.</param>
        /// <param name="allowed">allowed.</param>
        /// <param name="chainEligible">chainEligible.</param>
        /// <param name="allProjects">allProjects.</param>
        [JsonConstructor]
        public Person(string id, string name, string role, bool hasSeat, List<string> projects, Option<DateTimeOffset?> archivedAt = default, Option<Allowed> allowed = default, Option<bool?> chainEligible = default, Option<bool?> allProjects = default)
        {
            // Archive date, allowed, chain eligibility and all-projects are held as Options so
            // that a property left out can be told apart from one set to null.
            Id = id;
            Name = name;
            Role = role;
            HasSeat = hasSeat;
            // The list is stored as given, not copied, so changes made by the caller through that
            // reference show up here.
            Projects = projects;
            ArchivedAtOption = archivedAt;
            AllowedOption = allowed;
            ChainEligibleOption = chainEligible;
            AllProjectsOption = allProjects;
        }
        
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Role
        /// </summary>
        [JsonPropertyName("role")]
        public string Role { get; set; }

        /// <summary>
        /// Gets or Sets HasSeat
        /// </summary>
        [JsonPropertyName("hasSeat")]
        public bool HasSeat { get; set; }

        /// <summary>
        /// Gets or Sets Projects
        /// </summary>
        [JsonPropertyName("projects")]
        public List<string> Projects { get; set; }

        /// <summary>
        /// Used to track the state of ArchivedAt
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> ArchivedAtOption { get; private set; }

        /// <summary>
        /// Gets or Sets ArchivedAt
        /// </summary>
        [JsonPropertyName("archivedAt")]
        public DateTimeOffset? ArchivedAt { get { return this.ArchivedAtOption.Value; } set { this.ArchivedAtOption = new(value); } }

        /// <summary>
        /// Used to track the state of Allowed
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Allowed> AllowedOption { get; private set; }

        /// <summary>
        /// Gets or Sets Allowed
        /// </summary>
        [JsonPropertyName("allowed")]
        public Allowed Allowed { get { return this.AllowedOption.Value; } set { this.AllowedOption = new(value); } }

        /// <summary>
        /// Used to track the state of ChainEligible
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> ChainEligibleOption { get; private set; }

        /// <summary>
        /// Gets or Sets ChainEligible
        /// </summary>
        [JsonPropertyName("chainEligible")]
        public bool? ChainEligible { get { return this.ChainEligibleOption.Value; } set { this.ChainEligibleOption = new(value); } }

        /// <summary>
        /// Used to track the state of AllProjects
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> AllProjectsOption { get; private set; }

        /// <summary>
        /// Gets or Sets AllProjects
        /// </summary>
        [JsonPropertyName("allProjects")]
        public bool? AllProjects { get { return this.AllProjectsOption.Value; } set { this.AllProjectsOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class Person {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            sb.Append("  Role: ").Append(Role).Append("\n");
            sb.Append("  HasSeat: ").Append(HasSeat).Append("\n");
            // Projects prints the list's type name rather than its items, since StringBuilder
            // appends the list through ToString.
            sb.Append("  Projects: ").Append(Projects).Append("\n");
            sb.Append("  ArchivedAt: ").Append(ArchivedAt).Append("\n");
            sb.Append("  Allowed: ").Append(Allowed).Append("\n");
            sb.Append("  ChainEligible: ").Append(ChainEligible).Append("\n");
            sb.Append("  AllProjects: ").Append(AllProjects).Append("\n");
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
            // Id (string) minLength
            if (this.Id != null && this.Id.Length < 1)
            {
                // The check fires only for an empty Id, since the minimum length is 1; the message
                // says "greater than 1" but "a" passes. A null Id is not reported.
                yield return new ValidationResult("Invalid value for Id, length must be greater than 1.", new [] { "Id" });
            }

            yield break;
        }
    }
}
