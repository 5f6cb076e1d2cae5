/*
 * Names ways to reach a lock, by process or IP; non is zero.
 */
namespace UniKeyNET
{
    public enum EnAccessMode
    {
        non,
        Access_by_Procces,
        Access_by_IP
    }
}
