using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// CorporateProfile
    /// </summary>
    public class CorporateProfile : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CorporateProfile" /> class.
        /// </summary>
        /// <param name="legalName">legalName (required).</param>
        /// <param name="registrationNo">registrationNo (required).</param>
        /// <param name="taxId">taxId (required).</param>
        /// <param name="address">address (required).</param>
        /// <param name="contactEmail">contactEmail (required).</param>
        /// <param name="contactPhone">contactPhone (required).</param>
        [JsonConstructor]
        public CorporateProfile(
            string legalName,
            string registrationNo,
            string taxId,
            string address,
            string contactEmail,
            string contactPhone
        )
        {
            // The constructor stores values with no null or length check; length rules apply only
            // when Validate runs.
            LegalName = legalName;
            RegistrationNo = registrationNo;
            TaxId = taxId;
            Address = address;
            ContactEmail = contactEmail;
            ContactPhone = contactPhone;
        }

        /// <summary>
        /// Gets or Sets LegalName
        /// </summary>
        [JsonPropertyName("legalName")]
        public string LegalName { get; set; }

        /// <summary>
        /// Gets or Sets RegistrationNo
        /// </summary>
        [JsonPropertyName("registrationNo")]
        public string RegistrationNo { get; set; }

        /// <summary>
        /// Gets or Sets TaxId
        /// </summary>
        [JsonPropertyName("taxId")]
        public string TaxId { get; set; }

        /// <summary>
        /// Gets or Sets Address
        /// </summary>
        [JsonPropertyName("address")]
        public string Address { get; set; }

        /// <summary>
        /// Gets or Sets ContactEmail
        /// </summary>
        [JsonPropertyName("contactEmail")]
        public string ContactEmail { get; set; }

        /// <summary>
        /// Gets or Sets ContactPhone
        /// </summary>
        [JsonPropertyName("contactPhone")]
        public string ContactPhone { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class CorporateProfile {\n");
            sb.Append("  LegalName: ").Append(LegalName).Append("\n");
            sb.Append("  RegistrationNo: ").Append(RegistrationNo).Append("\n");
            sb.Append("  TaxId: ").Append(TaxId).Append("\n");
            sb.Append("  Address: ").Append(Address).Append("\n");
            sb.Append("  ContactEmail: ").Append(ContactEmail).Append("\n");
            sb.Append("  ContactPhone: ").Append(ContactPhone).Append("\n");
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
            // Each check skips null, so a null field gives no validation result here; null is
            // rejected only by the JSON converter. The limit is inclusive: 200 characters pass and
            // 201 fail, even though the message says "less than".
            if (this.LegalName != null && this.LegalName.Length > 200)
            {
                yield return new ValidationResult("Invalid value for LegalName, length must be less than 200.", new [] { "LegalName" });
            }

            // This catches only the empty string, since length 1 passes; the message's "greater
            // than 1" does not match that rule. No other field here has a lower bound, so empty
            // values pass for them.
            if (this.LegalName != null && this.LegalName.Length < 1)
            {
                yield return new ValidationResult("Invalid value for LegalName, length must be greater than 1.", new [] { "LegalName" });
            }

            // The limit is inclusive: 60 characters pass and 61 fail.
            if (this.RegistrationNo != null && this.RegistrationNo.Length > 60)
            {
                yield return new ValidationResult("Invalid value for RegistrationNo, length must be less than 60.", new [] { "RegistrationNo" });
            }

            if (this.TaxId != null && this.TaxId.Length > 60)
            {
                yield return new ValidationResult("Invalid value for TaxId, length must be less than 60.", new [] { "TaxId" });
            }

            // The limit is inclusive: 400 characters pass and 401 fail.
            if (this.Address != null && this.Address.Length > 400)
            {
                yield return new ValidationResult("Invalid value for Address, length must be less than 400.", new [] { "Address" });
            }

            // The limit is inclusive: 254 characters pass and 255 fail.
            if (this.ContactEmail != null && this.ContactEmail.Length > 254)
            {
                yield return new ValidationResult("Invalid value for ContactEmail, length must be less than 254.", new [] { "ContactEmail" });
            }

            // The limit is inclusive: 30 characters pass and 31 fail.
            if (this.ContactPhone != null && this.ContactPhone.Length > 30)
            {
                yield return new ValidationResult("Invalid value for ContactPhone, length must be less than 30.", new [] { "ContactPhone" });
            }
        }
    }
}
