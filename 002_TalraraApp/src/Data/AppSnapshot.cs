namespace Talrara.App.Data;

/// <summary>One figure in a breach: its name, the text to put
/// out, and whether it ran past its allocation.</summary>
/// <param name="Label"> What the reading is for, in their words.</param>
public sealed record BreachFigure(string Label,
                                  System.Collections.Generic.IReadOnlyList<FigurePart> Value,
                                  bool Over);

/// <summary>A block that has run past its allocation, named and
/// with its numbers to hand.</summary>
/// <param name="Kind"> Which kind of block this is.</param>
/// <param name="Title"> The block, in their words.</param>
/// <param name="Figures"> The readings that say how it has run.</param>
/// <param name="Text"> One line of it in their words.</param>
/// <param name="Paths"> The held things attached to the block.</param>
/// <param name="Action"> What to do.</param>
public sealed record Breach(string Kind, string Title,
                            System.Collections.Generic.IReadOnlyList<BreachFigure> Figures,
                            string Text,
                            System.Collections.Generic.IReadOnlyList<string> Paths,
                            string Action);

/// <summary>An outcome for a read of the data. A read needs four
/// things said apart: the answer; that there is none yet, which
/// is not a failure; that opening it failed, which is; and that
/// the program said no, which is not a fault either.
/// </summary>
public abstract record ReadOutcome<T>
{
    /// <summary>"ok", "empty", "error" or "denied", so a caller
    /// can branch without matching twice.</summary>
    public abstract string Kind { get; }

    /// <summary>
    /// The constructor is private, so only the four nested records can derive from this type; a
    /// switch over Ok, Empty, Error and Denied covers every outcome.
    /// </summary>
    private ReadOutcome()
    {
    }

    /// <summary>
    /// Carries the answer itself; Kind is "ok".
    /// </summary>
    public sealed record Ok(T Value) : ReadOutcome<T>
    {
        public override string Kind => "ok";
    }
    /// <summary>
    /// There is nothing to read yet, and Reason says why; a caller should show this as a state, not
    /// raise it as a fault.
    /// </summary>
    public sealed record Empty(EmptyReason Reason) : ReadOutcome<T>
    {
        // Not a failure.
        public override string Kind => "empty";
    }
    /// <summary>
    /// Opening the data failed; this is the only kind that counts as a failure.
    /// </summary>
    public sealed record Error(ReadError Value) : ReadOutcome<T>
    {
        public override string Kind => "error";
    }
    /// <summary>
    /// The program refused the read; Value holds the refusal, kept apart from Error so it is not
    /// reported as a fault.
    /// </summary>
    public sealed record Denied(Denial Value) : ReadOutcome<T>
    {
        // Not a failure either. The program said no.
        public override string Kind => "denied";
    }
}
