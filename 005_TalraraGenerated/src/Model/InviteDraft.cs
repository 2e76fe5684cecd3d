#pragma warning disable CS0618 // warns when using the Option type to mimic the old behavior of optional non-nullable fields

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// InviteDraft
    /// </summary>
    public class InviteDraft : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InviteDraft" /> class.
        /// </summary>
        /// <param name="email">email (required).</param>
        /// <param name="name">name.</param>
        /// <param name="role">role.</param>
        /// <param name="projects">projects.</param>
        [JsonConstructor]
        public InviteDraft(string email, Option<string> name = default, Option<TenantRole?> role = default, Option<List<string>> projects = default)
        {
            // Email is the only required field, so it is assigned directly; the constructor does
            // not check it, and null is only rejected when reading or writing JSON.
            Email = email;
            // An optional argument left at default stays unset, which the converter reads as "omit
            // from JSON", unlike one set to a null value.
            NameOption = name;
            RoleOption = role;
            ProjectsOption = projects;
        }

        /// <summary>
        /// Backing variable for <see cref="Role" />
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<TenantRole?> RoleOption { get; private set; }

        /// <summary>
        /// Gets or Sets <see cref="Role" />
        /// </summary>
        [JsonPropertyName("role")]
        public TenantRole? Role { get { return this.RoleOption.Value; } set { this.RoleOption = new Option<TenantRole?>(value); } }

        /// <summary>
        /// Gets or Sets Email
        /// </summary>
        [JsonPropertyName("email")]
        public string Email { get; set; }

        /// <summary>
        /// Backing variable for <see cref="Name" />
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> NameOption { get; private set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [JsonPropertyName("name")]
        public string Name { get { return this.NameOption.Value; } set { this.NameOption = new Option<string>(value); } }

        /// <summary>
        /// Backing variable for <see cref="Projects" />
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<string>> ProjectsOption { get; private set; }

        /// <summary>
        /// Gets or Sets Projects
        /// </summary>
        [JsonPropertyName("projects")]
        public List<string> Projects { get { return this.ProjectsOption.Value; } set { this.ProjectsOption = new Option<List<string>>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // ToString writes Projects through Append(object), so the list's type name is printed
            // rather than its items.
            StringBuilder sb = new StringBuilder();
            sb.Append("class InviteDraft {\n");
            sb.Append("  Email: ").Append(Email).Append("\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            sb.Append("  Role: ").Append(Role).Append("\n");
            sb.Append("  Projects: ").Append(Projects).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            # region Email

            {
                // A null Email is skipped here rather than reported, because presence is enforced
                // by the converter and not by validation.
                if (this.Email != null) 
                {
                    // The limit is inclusive: 254 characters pass and 255 fail, even though the
                    // message says "less than 254".
                    if (this.Email.Length > 254)
                    {
                        yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Email, length must be less than 254.", new [] { "Email" });
                    }

                }
            }

            # endregion Email

            # region Name

            {
                if (this.Name != null) 
                {
                    // As with Email, 120 characters pass and 121 fail; the message wording is
                    // stricter than the check.
                    if (this.Name.Length > 120)
                    {
                        yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Name, length must be less than 120.", new [] { "Name" });
                    }

                }
            }

            # endregion Name
        }
    }
}
