/*
 * Three failure kinds valued 1 to 3; default zero is none.
 */
namespace Talrara.Generated.Model;

public enum ExportFailure
{
    Render = 1,
    Timeout = 2,
    Storage = 3,
}
