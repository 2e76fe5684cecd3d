using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Live view of what a “make me a statement” pass would do right now — rebuild
    /// the period’s statement as a draft, or create the next one over any uncovered
    /// sales. Nothing is written; so the screen can show the draft rather than the
    /// existing statement, and who would still need a line.
    /// </summary>
    public partial class CpStatementDraftPlan : IValidatableObject
    {
        /// <summary>
        /// True when there is anything to draft — a period to build, or uncovered sales.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("ready")]
        public bool Ready { get; set; }

        /// <summary>
        /// The existing statement this period rebuilds, if any (0 creates a new one).
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("no")]
        public int No { get; set; }

        /// <summary>
        /// The resolved period's end — set even when nothing is buildable, so the
        /// caller can label the state.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("periodTo")]
        public DateOnly PeriodTo { get; set; }

        /// <summary>
        /// Primary lines on the draft.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("lineCount")]
        public int LineCount { get; set; }

        /// <summary>
        /// The payable total on the drafted statement — before any expense predates a
        /// partner&apos;s holding.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("payableCost")]
        public string PayableCost { get; set; }

        /// <summary>
        /// Lines an admin still owes — watched-line changes, finder fees not yet held,
        /// holdings not yet paid. The same count whether the statement is being rebuilt
        /// or created fresh, which is what lets the screen show the open work either way.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("late")]
        public int Late { get; set; }

        /// <summary>
        /// Lines open below a question — answers not revoked.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("questioned")]
        public int Questioned { get; set; }

        /// <summary>
        /// Lines totals the partner hasn&apos;t approved yet.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("waiting")]
        public int Waiting { get; set; }

        /// <summary>
        /// The qualifier the new statement has before any expense shifts it — it differs
        /// from the shifted `statement.qualifier` only when an expense predates a
        /// partner&apos;s holding and pushes it.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("text")]
        public string Text { get; set; }

        /// <summary>
        /// The older bound, when the period has one (null on the first).
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("periodFrom")]
        public DateOnly? PeriodFrom { get; set; }

        /// <summary>
        /// Pay-known-but-uncounted sales in the period — the work the statement is built
        /// from, so trust it only once this is zero.
        /// </summary>
        /// <remarks>
        /// Must not be <see langword="null"/>.
        /// </remarks>
        [global::System.Text.Json.Serialization.JsonPropertyName("unreviewed")]
        public int? Unreviewed
        {
            // An unset option reads as null here, the same as a set null, so use
            // UnreviewedOption.IsSet to tell "absent" from "sent as null".
            get{ return UnreviewedOption.IsSet ? UnreviewedOption.Value : default(int?);}

            // Any assignment marks the value as set, even null, so the writer will then emit the
            // property and fail on a null value.
            set{ UnreviewedOption = new Client.Option<int?>(value);}
        }

        /// <summary>
        /// Used to track the state of <see cref="Unreviewed"/>
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        public Client.Option<int?> UnreviewedOption
        {
            // The setter is protected, so outside code can only change the set state through the
            // Unreviewed property, which always marks it set.
            get; protected set;
        }

        /// <summary>
        /// Disposition words for those uncounted pay-known sales, missed leads first —
        /// the countable work the statement is built from, so its count reconciles the way
        /// the statement’s own sources do. Display ORDER, not verbal until rendered.
        /// </summary>
        /// <remarks>
        /// Must not be <see langword="null"/>.
        /// </remarks>
        [global::System.Text.Json.Serialization.JsonPropertyName("unreviewedLines")]
        public global::System.Collections.Generic.List<CpDraftUnreviewedLine> UnreviewedLines
        {
            // Returns null both when the list was never sent and when it was sent as null; check
            // UnreviewedLinesOption.IsSet to tell them apart.
            get{ return UnreviewedLinesOption.IsSet ? UnreviewedLinesOption.Value : default(global::System.Collections.Generic.List<CpDraftUnreviewedLine>);}

            // Assigning null still marks the list set, and WriteProperties then throws for a set
            // null list.
            set{ UnreviewedLinesOption = new Client.Option<global::System.Collections.Generic.List<CpDraftUnreviewedLine>>(value);}
        }

        /// <summary>
        /// Used to track the state of <see cref="UnreviewedLines"/>
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        public Client.Option<global::System.Collections.Generic.List<CpDraftUnreviewedLine>> UnreviewedLinesOption
        {
            get; protected set;
        }

        /// <summary>
        /// The qualifier verbatim — the marker for the count above, which stays a number
        /// because counting is the platform’s.
        /// </summary>
        /// <remarks>
        /// Must not be <see langword="null"/>.
        /// </remarks>
        [global::System.Text.Json.Serialization.JsonPropertyName("unreviewedText")]
        public string UnreviewedText
        {
            // Null here means either never sent or sent as null; UnreviewedTextOption.IsSet
            // decides which.
            get{ return UnreviewedTextOption.IsSet ? UnreviewedTextOption.Value : default(string);}

            // Assigning null marks the text set, and WriteProperties then throws rather than
            // omitting it.
            set{ UnreviewedTextOption = new Client.Option<string>(value);}
        }

        /// <summary>
        /// Used to track the state of <see cref="UnreviewedText"/>
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        public Client.Option<string> UnreviewedTextOption
        {
            get; protected set;
        }

        /// <summary>
        /// Whether this pass rebuilds the period&apos;s existing statement rather than
        /// creating one.
        /// </summary>
        /// <remarks>
        /// Must not be <see langword="null"/>.
        /// </remarks>
        [global::System.Text.Json.Serialization.JsonPropertyName("rebuilds")]
        public bool? Rebuilds
        {
            // Null when unset; the writer only emits "rebuilds" once this option is set.
            get{ return RebuildsOption.IsSet ? RebuildsOption.Value : default(bool?);}

            // A set null here would make the writer dereference a null value when it emits
            // "rebuilds".
            set{ RebuildsOption = new Client.Option<bool?>(value);}
        }

        /// <summary>
        /// Used to track the state of <see cref="Rebuilds"/>
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        public Client.Option<bool?> RebuildsOption
        {
            get; protected set;
        }

        /// <summary>
        /// The existing statement another steps along, keeping its expense lines.
        /// </summary>
        /// <remarks>
        /// Must not be <see langword="null"/>.
        /// </remarks>
        [global::System.Text.Json.Serialization.JsonPropertyName("draftNo")]
        public int? DraftNo
        {
            // Null when unset; "draftNo" is only written when DraftNoOption is set.
            get{ return DraftNoOption.IsSet ? DraftNoOption.Value : default(int?);}

            // Setting null marks the option set, and the writer would then fail reading its value.
            set{ DraftNoOption = new Client.Option<int?>(value);}
        }

        /// <summary>
        /// Used to track the state of <see cref="DraftNo"/>
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        public Client.Option<int?> DraftNoOption
        {
            get; protected set;
        }

        /// <summary>
        /// The existing statement another steps along, keeping its expense lines.
        /// </summary>
        /// <remarks>
        /// Must not be <see langword="null"/>.
        /// </remarks>
        [global::System.Text.Json.Serialization.JsonPropertyName("draftLineCount")]
        public int? DraftLineCount
        {
            // Null when unset; "draftLineCount" is only written when its option is set.
            get{ return DraftLineCountOption.IsSet ? DraftLineCountOption.Value : default(int?);}

            // Setting null marks the option set, and the writer would then fail reading its value.
            set{ DraftLineCountOption = new Client.Option<int?>(value);}
        }

        /// <summary>
        /// Used to track the state of <see cref="DraftLineCount"/>
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        public Client.Option<int?> DraftLineCountOption
        {
            get; protected set;
        }

        /// <summary>
        /// The payment’s own lines (tips, paid expenses) carried onto the draft rather
        /// than recomputed — the drafted statement’s  `lineCount` minus its primary lines.
        /// </summary>
        /// <remarks>
        /// Must not be <see langword="null"/>.
        /// </remarks>
        [global::System.Text.Json.Serialization.JsonPropertyName("newLines")]
        public int? NewLines
        {
            // Null when unset; "newLines" is only written when NewLinesOption is set.
            get{ return NewLinesOption.IsSet ? NewLinesOption.Value : default(int?);}

            // Setting null marks the option set, and the writer would then fail reading its value.
            set{ NewLinesOption = new Client.Option<int?>(value);}
        }

        /// <summary>
        /// Used to track the state of <see cref="NewLines"/>
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        public Client.Option<int?> NewLinesOption
        {
            get; protected set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CpStatementDraftPlan" /> class.
        /// </summary>
        /// <param name="ready">True when there is anything to draft — a period to build, or uncovered sales.</param>
        /// <param name="no">The existing statement this period rebuilds, if any (0 creates a new one).</param>
        /// <param name="periodTo">The resolved period&apos;s end — set even when nothing is buildable, so the caller can label the state.</param>
        /// <param name="lineCount">Primary lines on the draft.</param>
        /// <param name="payableCost">The payable total on the drafted statement — before any expense predates a partner&apos;s holding.</param>
        /// <param name="late">Lines an admin still owes — watched-line changes, finder fees not yet held, holdings not yet paid. The same count whether the statement is being rebuilt or created fresh, which is what lets the screen show the open work either way.</param>
        /// <param name="questioned">Lines open below a question — answers not revoked.</param>
        /// <param name="waiting">Lines totals the partner hasn&apos;t approved yet.</param>
        /// <param name="text">The qualifier the new statement has before any expense shifts it — it differs from the shifted `statement.qualifier` only when an expense predates a partner&apos;s holding and pushes it.</param>
        /// <param name="periodFrom">The older bound, when the period has one (null on the first).</param>
        /// <param name="unreviewed">Pay-known-but-uncounted sales in the period — the work the statement is built from, so trust it only once this is zero.</param>
        /// <param name="unreviewedLines">Disposition words for those uncounted pay-known sales, missed leads first — the countable work the statement is built from, so its count reconciles the way the statement’s own sources do. Display ORDER, not verbal until rendered.</param>
        /// <param name="unreviewedText">The qualifier verbatim — the marker for the count above, which stays a number because counting is the platform’s.</param>
        /// <param name="rebuilds">Whether this pass rebuilds the period&apos;s existing statement rather than creating one.</param>
        /// <param name="draftNo">The existing statement another steps along, keeping its expense lines.</param>
        /// <param name="draftLineCount">The existing statement another steps along, keeping its expense lines.</param>
        /// <param name="newLines">The payment’s own lines (tips, paid expenses) carried onto the draft rather than recomputed — the drafted statement’s  `lineCount` minus its primary lines.</param>
        public CpStatementDraftPlan(bool ready, int no, DateOnly periodTo, int lineCount, string payableCost, int late, int questioned, int waiting, string text, DateOnly? periodFrom = default(DateOnly?), Client.Option<int?> unreviewed = default(Client.Option<int?>), Client.Option<global::System.Collections.Generic.List<CpDraftUnreviewedLine>> unreviewedLines = default(Client.Option<global::System.Collections.Generic.List<CpDraftUnreviewedLine>>), Client.Option<string> unreviewedText = default(Client.Option<string>), Client.Option<bool?> rebuilds = default(Client.Option<bool?>), Client.Option<int?> draftNo = default(Client.Option<int?>), Client.Option<int?> draftLineCount = default(Client.Option<int?>), Client.Option<int?> newLines = default(Client.Option<int?>))
        {
            // Value-type required fields need no null check; only the two string fields below are
            // guarded.
            Ready = ready;
            No = no;
            PeriodTo = periodTo;
            LineCount = lineCount;
            // to ensure "payableCost" is required (not null)
            if (payableCost == null)
            {
                // Fails at construction so a plan without a payable total can never be serialized.
                throw new ArgumentNullException("payableCost is a required property for CpStatementDraftPlan and cannot be null.");
            }
            PayableCost = payableCost;
            Late = late;
            Questioned = questioned;
            Waiting = waiting;
            // to ensure "text" is required (not null)
            if (text == null)
            {
                // Same rule as payableCost: the writer also rejects a null Text.
                throw new ArgumentNullException("text is a required property for CpStatementDraftPlan and cannot be null.");
            }
            Text = text;
            // PeriodFrom may stay null; the writer then emits an explicit JSON null rather than
            // dropping it.
            PeriodFrom = periodFrom;
            // Options are assigned directly so a default argument keeps the field unset and it is
            // left out of the JSON.
            UnreviewedOption = unreviewed;
            UnreviewedLinesOption = unreviewedLines;
            UnreviewedTextOption = unreviewedText;
            RebuildsOption = rebuilds;
            DraftNoOption = draftNo;
            DraftLineCountOption = draftLineCount;
            NewLinesOption = newLines;
            // Runs last, after every field is assigned, so a partial implementation sees the
            // finished object; with no implementation the call is removed.
            PostInitialize();
        }

        partial void PostInitialize();

        /// <summary>
        /// Used to validate the properties of the model
        /// </summary>
        /// <param name="validationContext"></param>
        /// <returns></returns>
        public global::System.Collections.Generic.IEnumerable<global::System.ComponentModel.DataAnnotations.ValidationResult> Validate(global::System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // Performs no checks; the non-null rules are enforced only by the constructor and the
            // JSON converter.
            yield break;
        }
    }

}
