/*
 * Names form states; non is the zero value and so the default.
 */
namespace MsgLib
{
    public enum EnFormState
    {
        non,
        New
    }
}
