/*
 * Ten journal entry kinds numbered 1 to 10; the default 0 is unnamed.
 */
namespace Talrara.Generated.Model;

public enum JournalKind { Daily = 1, Instruction = 2, Meeting = 3, Inspection = 4, Delay = 5, Photo = 6, Material = 7, Measurement = 8, Variation = 9, Note = 10 }
