/*
 * Three working modes; non, listed first, is the zero default.
 */
namespace UniKeyNET
{
    public enum EnWorkingMode
    {
        non,
        LocalOnly,
        NetworkOnly
    }
}
