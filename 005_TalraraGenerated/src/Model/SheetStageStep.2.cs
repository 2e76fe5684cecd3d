/*
 * Four sheet stage steps, Measured as 1 to Approved as 4; 0 is unnamed.
 */
namespace Talrara.Generated.Model;

public enum SheetStageStep { Measured = 1, Checked = 2, Endorsed = 3, Approved = 4 }
