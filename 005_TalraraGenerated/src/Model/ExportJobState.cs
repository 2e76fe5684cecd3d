/*
 * Five job states numbered 1 to 5; an unset value of 0 is none.
 */
namespace Talrara.Generated.Model;

public enum ExportJobState
{
    Queued = 1,
    Running = 2,
    Ready = 3,
    Failed = 4,
    Expired = 5,
}
