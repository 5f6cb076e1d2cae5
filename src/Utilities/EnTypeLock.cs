/*
 * Names lock types; non is the zero value.
 */
namespace Utilities
{
    public enum EnTypeLock
    {
        non,
        uKeySingle,
        uKeySingleSource,
        uKeyNet,
        uKeyNetSource,
        SKeySingle,
        SKeyNet
    }
}
