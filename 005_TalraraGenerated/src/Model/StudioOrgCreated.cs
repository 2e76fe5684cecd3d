using System;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Ответ на POST /studio/orgs. Отдельный тип (а не переиспользование StudioOrgDetail) — потому что ownerInvite-blob содержит сырой токен приглашения (плюс link для сценария B), и его место совершенно не в StudioOrgDetail (который виден в любой карточке /studio/orgs). Форма-instruction на этом ответе прежняя: после получения UI обязан показать пользователю link/code — потеряются = сценарий B мёртв (кроме «приборка → /auth/forgot-password»). См. docs/api-contract.md §8.2/8.6.
    /// </summary>
    public class StudioOrgCreated : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudioOrgCreated" /> class.
        /// </summary>
        /// <param name="org">org (required).</param>
        /// <param name="ownerId">ownerId (required).</param>
        /// <param name="sent">sent (required).</param>
        /// <param name="linked">linked (required).</param>
        /// <param name="link">link.</param>
        /// <param name="expiresAt">expiresAt.</param>
        /// <param name="code">code.</param>
        /// <param name="passwordSet">passwordSet.</param>
        [global::System.Text.Json.Serialization.JsonConstructor]
        public StudioOrgCreated(StudioOrgDetail org, System.Guid ownerId, bool sent, bool linked, string? link = default, System.DateTimeOffset? expiresAt = default, string? code = default, Option<bool?> passwordSet = default)
        {
            // Link, ExpiresAt and Code are plain nullables with no Option wrapper. Only
            // PasswordSet keeps the difference between an absent field and a null one.
            Org = org;
            OwnerId = ownerId;
            Sent = sent;
            Linked = linked;
            Link = link;
            ExpiresAt = expiresAt;
            Code = code;
            PasswordSetOption = passwordSet;
        }

        /// <summary>
        /// Gets or Sets Org
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("org")]
        public StudioOrgDetail Org { get; set; }

        /// <summary>
        /// Gets or Sets OwnerId
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("ownerId")]
        public System.Guid OwnerId { get; set; }

        /// <summary>
        /// Email ушёл.
        /// </summary>
        /// <value>Email ушёл.</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("sent")]
        public bool Sent { get; set; }

        /// <summary>
        /// Сценарий A (пользователь привязан сразу) / B (user отложен до первого логина по коду).
        /// </summary>
        /// <value>Сценарий A (пользователь привязан сразу) / B (user отложен до первого логина по коду).</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("linked")]
        public bool Linked { get; set; }

        /// <summary>
        /// Готовая ссылка для вставки в мессенджер. Поле null, когда основная публичная origin-переменная не настроена. Только сценарий B (email не ушёл). Показать ровно один раз — UI не сохраняет.
        /// </summary>
        /// <value>Готовая ссылка для вставки в мессенджер. Поле null, когда основная публичная origin-переменная не настроена. Только сценарий B (email не ушёл). Показать ровно один раз — UI не сохраняет.</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("link")]
        public string? Link { get; set; }

        /// <summary>
        /// Gets or Sets ExpiresAt
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("expiresAt")]
        public System.DateTimeOffset? ExpiresAt { get; set; }

        /// <summary>
        /// Gets or Sets Code
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("code")]
        public string? Code { get; set; }

        /// <summary>
        /// Gets or Sets PasswordSet
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<bool?> PasswordSetOption { get; private set; }

        /// <summary>
        /// Gets or Sets PasswordSet
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("passwordSet")]
        public bool? PasswordSet { get { return this.PasswordSetOption.Value; } set { this.PasswordSetOption = new Option<bool?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The output includes Link and Code in clear, and per the type's summary these carry
            // the raw invitation token, so this string goes wherever it is logged.
            var sb = new global::System.Text.StringBuilder();
            sb.Append("class StudioOrgCreated {\n");
            sb.Append("  Org: ").Append(Org).Append("\n");
            sb.Append("  OwnerId: ").Append(OwnerId).Append("\n");
            sb.Append("  Sent: ").Append(Sent).Append("\n");
            sb.Append("  Linked: ").Append(Linked).Append("\n");
            sb.Append("  Link: ").Append(Link).Append("\n");
            sb.Append("  ExpiresAt: ").Append(ExpiresAt).Append("\n");
            sb.Append("  Code: ").Append(Code).Append("\n");
            sb.Append("  PasswordSet: ").Append(PasswordSet).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        global::System.Collections.Generic.IEnumerable<global::System.ComponentModel.DataAnnotations.ValidationResult> global::System.ComponentModel.DataAnnotations.IValidatableObject.Validate(global::System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // The limits allow exactly 2048 characters for Link and 64 for Code; only longer
            // values fail, even though the messages say "less than".
            if (this.Link != null && this.Link.Length > 2048) {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Link, length must be less than 2048.", new [] { "Link" });
            }

            if (this.Code != null && this.Code.Length > 64) {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Code, length must be less than 64.", new [] { "Code" });
            }

            yield break;
        }
    }
}
