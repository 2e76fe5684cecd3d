/*
 * Two choices, Mine as 1 and Theirs as 2; zero is unnamed.
 */
namespace Talrara.Generated.Model;

public enum ConflictKeep
{
    Mine = 1,
    Theirs = 2,
}
