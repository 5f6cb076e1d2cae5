/*
 * Exposes functions of the native UniKey64 library to managed code through P/Invoke, with no
 * managed logic of its own. Every declaration takes the device handle as a ref UInt16 first
 * argument and returns a UInt32 status, so one handle variable is threaded from call to call and
 * the caller must check each status itself. Because ref passes a pointer, the native side can read
 * and overwrite these arguments, which is how results come back through the same variables the
 * caller supplied.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
namespace DataBaseControlers
{
    /// <summary>
    /// Holds no fields or instance members; every member is static extern, so callers use the class
    /// name directly and the native library is bound on the first call rather than when the class
    /// is referenced.
    /// </summary>
    public class clsUniKey64
    {
        // DLL Functions 
        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Find(ref UInt16 pHandle, ref UInt32 pPassword1, ref UInt32 pPassword2);

        /// <summary>
        /// Same argument layout as UniKey_Find; all three arguments are ref, so each must be an
        /// assigned variable and any of them may come back changed.
        /// </summary>
        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Find_Next(ref UInt16 pHandle, ref UInt32 pPassword1, ref UInt32 pPassword2);

        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Lock(ref UInt16 pHandle);

        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_UnLock(ref UInt16 pHandle);

        /// <summary>
        /// Passwords here are UInt16, half the width of those given to UniKey_Find, so the
        /// variables passed must have exactly this type for the pointer to address the size the
        /// native side reads.
        /// </summary>
        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_User_Logon(ref UInt16 pHandle, ref UInt16 pPassword1, ref UInt16 pPassword2);

        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Vender_Logon(ref UInt16 pHandle, ref UInt16 pPassword1, ref UInt16 pPassword2, ref UInt16 pPassword3, ref UInt16 pPassword4);

        /// <summary>
        /// The only declaration using out: type needs no value before the call, whereas every ref
        /// argument elsewhere must be assigned first.
        /// </summary>
        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Get_Type(ref UInt16 pHandle, out UInt16 type);

        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Logoff(ref UInt16 pHandle);

        /// <summary>
        /// A byte array is blittable, so it is pinned and passed as a pointer to its first element,
        /// and the native side fills it in place. The array's own length is not sent, so
        /// pBufferLength is the only size the native side sees and the array should hold at least
        /// that many bytes.
        /// </summary>
        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Read_Memory(ref UInt16 pHandle, ref UInt16 pStartAddress, ref UInt16 pBufferLength, Byte[] pBuffer);

        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Write_Memory(ref UInt16 pHandle, ref UInt16 pStartAddress, ref UInt16 pBufferLength, Byte[] pBuffer);

        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Random(ref UInt16 pHandle, ref UInt16 pReturn1, ref UInt16 pReturn2, ref UInt16 pReturn3, ref UInt16 pReturn4);

        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Seed(ref UInt16 pHandle, ref UInt32 pSeed, ref UInt16 pReturn1, ref UInt16 pReturn2, ref UInt16 pReturn3, ref UInt16 pReturn4);

        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Write_SoftID(ref UInt16 pHandle, ref UInt32 pSoftID);

        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Read_SoftID(ref UInt16 pHandle, ref UInt32 pSoftID);

        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Set_Module(ref UInt16 pHandle, ref UInt16 pModule, ref UInt16 pValue, ref UInt16 pDecrease);

        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Check_Module(ref UInt16 pHandle, ref UInt16 pModule, ref UInt16 pValue, ref UInt16 pDecrease);

        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Get_Module(ref UInt16 pHandle, ref UInt16 pModule, ref UInt16 pValue);

        /// <summary>
        /// There is no length argument, so how many bytes are taken from pBuffer is decided
        /// entirely on the native side.
        /// </summary>
        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Write_Arithmetic(ref UInt16 pHandle, ref UInt16 pStartAddress, Byte[] pBuffer);

        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Calculate1(ref UInt16 pHandle, ref UInt32 lp1, ref UInt32 lp2, ref UInt16 p1, ref UInt16 p2, ref UInt16 p3, ref UInt16 p4);

        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Calculate2(ref UInt16 pHandle, ref UInt32 lp1, ref UInt32 lp2, ref UInt16 p1, ref UInt16 p2, ref UInt16 p3, ref UInt16 p4);

        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Calculate3(ref UInt16 pHandle, ref UInt32 lp1, ref UInt32 lp2, ref UInt16 p1, ref UInt16 p2, ref UInt16 p3, ref UInt16 p4);

        /// <summary>
        /// Takes its argument as UInt16, while UniKey_Module_Decrease takes a UInt32; they are
        /// separate entry points and the caller must pass the matching width.
        /// </summary>
        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Module_Decrase(ref UInt16 pHandle, ref UInt16 p1);


        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Generate_New_Password(ref UInt16 pHandle, ref UInt32 pSeed1, ref UInt16 pPassword1, ref UInt16 pPassword2, ref UInt16 pPassword3, ref UInt16 pPassword4);

        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Generate_Key(ref UInt16 pHandle, ref UInt32 pKeyNumber);

        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Generate_Key_Via_Seed(ref UInt16 pHandle, ref UInt32 pKeyNumber, ref UInt16 p1, ref UInt16 p2, ref UInt16 p3, ref UInt16 p4);

        /// <summary>
        /// The length is UInt32 here, unlike the UInt16 length of the memory calls; pBuffer is the
        /// only buffer passed, so any result comes back in that same pinned array.
        /// </summary>
        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Encrypt(ref UInt16 pHandle, ref UInt32 pKeyNumber, ref UInt32 pBufferLength, Byte[] pBuffer);

        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Decrypt(ref UInt16 pHandle, ref UInt32 pKeyNumber, ref UInt32 pBufferLength, Byte[] pBuffer);

        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_MD5(ref UInt16 pHandle, ref UInt32 pBufferLength, Byte[] pBuffer);

        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Write_UpdateTag(ref UInt16 pHandle, ref UInt32 pUpdateTag);

        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Read_UpdateTag(ref UInt16 pHandle, ref UInt32 pUpdateTag);


        /// <summary>
        /// Year and month are UInt32 here and in UniKey_Get_Time, but UInt16 in the time-module
        /// setters, so each variable must match the width declared for that particular call.
        /// </summary>
        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Set_Time(ref UInt16 pHandle, ref UInt32 pYear, ref UInt32 pMonth, ref UInt16 pDay, ref UInt16 pHour, ref UInt16 pMinute, ref UInt16 pSecond);

        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Set_Time_Now(ref UInt16 pHandle);

        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Get_Time(ref UInt16 pHandle, ref UInt32 pYear, ref UInt32 pMonth, ref UInt16 pDay, ref UInt16 pHour, ref UInt16 pMinute, ref UInt16 pSecond);

        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Erase_Time_Module(ref UInt16 pHandle, ref UInt32 pModule);

        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Set_Time_Module_Start_Time(ref UInt16 pHandle, ref UInt32 pModule, ref UInt16 pYear, ref UInt16 pMonth, ref UInt16 pDay, ref UInt16 pHour);

        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Set_Time_Module_Start_Time_Now(ref UInt16 pHandle, ref UInt32 pModule);

        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Set_Time_Module_Start_Time_Now_PC(ref UInt16 pHandle, ref UInt32 pModule);

        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Set_Time_Module_End_Time(ref UInt16 pHandle, ref UInt32 pModule, ref UInt16 pYear, ref UInt16 pMonth, ref UInt16 pDay, ref UInt16 pHour);

        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Set_Time_Module_Duration(ref UInt16 pHandle, ref UInt32 pModule, ref UInt32 pDays, ref UInt16 pHours);

        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Check_Time_Module(ref UInt16 pHandle, ref UInt32 pModule, ref UInt32 lp2, ref UInt16 pYear, ref UInt16 pMonth, ref UInt16 pDay, ref UInt16 pHour);

        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Check_Time_Module_Now(ref UInt16 pHandle, ref UInt32 pModule, ref UInt32 lp2, ref UInt16 p1);

        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Check_Time_Module_Now_PC(ref UInt16 pHandle, ref UInt32 pModule, ref UInt32 lp2, ref UInt16 p1);

        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Get_Version(ref UInt16 pHandle, ref UInt32 lp1);

        [DllImport("UniKey64")]
        public static extern UInt32 UniKey_Module_Decrease(ref UInt16 pHandle, ref UInt32 p1);
    }
}
