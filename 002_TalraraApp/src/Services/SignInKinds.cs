namespace Talrara.App.Services;

/// <summary>How a sign-in attempt ended.</summary>
public enum SignInKind { Ok, MfaRequired, Rejected, Human, Limited, Unreachable, NoSeat, Suspended, Cancelled }

/// <summary>How a password change ended.</summary>
public enum PasswordChangeKind { Ok, Wrong, Weak, Expired, Limited, Unreachable, Refused }
