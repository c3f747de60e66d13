/*
 * Holds the choice, parsed from the first argument, to merge the files or keep them separate.
 */
namespace PagePassword
{
    enum Operation
    {
        Merge,
        Separate
    }
}
