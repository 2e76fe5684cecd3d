/*
 * Five variation kinds numbered 1 to 5; the default 0 names none.
 */
namespace Talrara.Generated.Model;

public enum VariationKind { OverLimit = 1, Addition = 2, Omission = 3, NewItem = 4, Rate = 5 }
