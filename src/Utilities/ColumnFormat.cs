/*
 * Column format names; the only value is non.
 */
namespace Utilities
{
    public enum ColumnFormat
    {
        non
    }
}
