/*
 * Four sheet actions numbered 1 to 4; the default 0 names none.
 */
namespace Talrara.Generated.Model;

public enum SheetAction { Submit = 1, Check = 2, Approve = 3, Return = 4 }
