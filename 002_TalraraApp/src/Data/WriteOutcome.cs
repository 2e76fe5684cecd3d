namespace Talrara.App.Data;

/// <summary>A write's result. The cases form a closed set: <see cref="Ok"/>,
/// <see cref="Queued"/>, <see cref="Locked"/>, <see cref="Blocked"/>,
/// <see cref="Denied"/> and <see cref="Error"/>. Each carries its typed
/// detail, and <see cref="Kind"/> is its tag.</summary>
public abstract record WriteOutcome<T>
{
   /// <summary>The wire discriminator, mirrored into the receipt as its tag.</summary>
   public abstract string Kind { get; }

   /// <summary>
   /// The private constructor keeps the set closed: only the nested records can derive, so a switch
   /// over these six cases covers every outcome.
   /// </summary>
   private WriteOutcome() { }

   /// <summary>The applied record.</summary>
   public sealed record Ok(T Value) : WriteOutcome<T>
   {
      /// <summary>
      /// Each tag is a constant per case, so renaming one changes the receipt tag and any reader
      /// matching on it.
      /// </summary>
      public override string Kind => "ok";
   }

   /// <summary>Deferred, under its local id.</summary>
   public sealed record Queued(string LocalId) : WriteOutcome<T>
   {
      /// <summary>
      /// A queued write has no record yet, so only its local id is carried.
      /// </summary>
      public override string Kind => "queued";
   }

   /// <summary>Rejected by a held lock.</summary>
   public sealed record Locked(Lock Value) : WriteOutcome<T>
   {
      public override string Kind => "locked";
   }

   /// <summary>A block, carrying its <see cref="Breach"/>.</summary>
   public sealed record Blocked(Breach Value) : WriteOutcome<T>
   {
      public override string Kind => "blocked";
   }

   /// <summary>A denial, carrying its typed <see cref="Data.Denial"/>.</summary>
   public sealed record Denied(Denial Value) : WriteOutcome<T>
   {
      public override string Kind => "denied";
   }

   /// <summary>A failure, carrying its typed <see cref="ReadError"/>.</summary>
   public sealed record Error(ReadError Value) : WriteOutcome<T>
   {
      public override string Kind => "error";
   }
}
