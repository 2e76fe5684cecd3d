/*
 * Three import failure kinds numbered 1 to 3; the default 0 names none.
 */
namespace Talrara.Generated.Model;

public enum ImportFailure { Unreadable = 1, Empty = 2, TooLarge = 3 }
