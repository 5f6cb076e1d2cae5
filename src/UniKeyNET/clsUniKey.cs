/*
 * Wraps the static driver functions of clsUniKey64 for one UniKey lock and returns each driver
 * status unchanged, where 0 means success. All calls share one handle field that starts at 0 and
 * is passed by reference, so later calls work on whatever value earlier calls left in it. A find
 * call comes first and records the lock's HID, then a user or vendor logon, then memory, module or
 * crypto calls, and Logoff last. Lock memory is split into a vendor region and a user region. Data
 * to write is staged in the strWriteVender and strWriteUser arrays before calling the matching
 * write method.
 */
using DataBaseControlers;

namespace UniKeyNET
{
    /// <summary>
    /// UniKey dongle over the driver functions of clsUniKey64; each method returns the driver's status (0 = success).
    /// </summary>
    public class clsUniKey
    {
        /// <summary>
        /// The driver takes every credential by ref, and a const can't be passed by ref, so each
        /// method copies these into locals first.
        /// </summary>
        private const uint FindPassword1 = 0x5A3C1E27;
        private const uint FindPassword2 = 0x2D6B4F18;
        private const ushort Password1 = 0x3B71;
        private const ushort Password2 = 0x64C2;
        private const ushort Password3 = 0x1E95;
        private const ushort Password4 = 0x7A08;
        private const uint Seed = 0x4C2E9B13;
        private const uint SoftID = 0x00761953;
        /// <summary>
        /// The vendor region covers bytes 0 to 255 and the user region bytes 256 to 511, so the two
        /// don't overlap.
        /// </summary>
        private const ushort VenderMemoryAddress = 0;
        private const ushort UserMemoryAddress = 256;
        private const ushort MemoryLength = 256;
        /// <summary>
        /// Module index that WriteVenderMemory fills with the user limit.
        /// </summary>
        private const ushort UserLimitModule = 0;

        private ushort _Handle = 0;

        /// <summary>
        /// Changes only when a find call returns status 0.
        /// </summary>
        private uint _HID = 0;
        public uint HID
        {
            get { return this._HID; }
        }

        private uint _UpdateTag = 0;
        public uint UpdateTag
        {
            get { return this._UpdateTag; }
        }

        private uint _ReadSoftID = 0;
        public uint ReadSoftID
        {
            get { return this._ReadSoftID; }
        }

        /// <summary>
        /// The write methods send this array to the driver with a length of 256, whatever array the
        /// setter was given.
        /// </summary>
        private byte[] _strWriteVender = new byte[MemoryLength];
        public byte[] strWriteVender
        {
            get { return this._strWriteVender; }
            set { this._strWriteVender = value; }
        }

        private byte[] _strWriteUser = new byte[MemoryLength];
        public byte[] strWriteUser
        {
            get { return this._strWriteUser; }
            set { this._strWriteUser = value; }
        }

        public uint Find(EnWorkingMode EWorkingMode, EnAccessMode EAccessMode)
        {
            // hid goes in as the first find password and comes back through the ref, and TakeHID
            // records it.
            uint hid = FindPassword1;
            uint password2 = FindPassword2;
            return this.TakeHID(clsUniKey64.UniKey_Find(ref this._Handle, ref hid, ref password2), hid);
        }

        public uint Find_Next(EnWorkingMode EWorkingMode, EnAccessMode EAccessMode)
        {
            // Same pattern as Find, but uses the driver's find-next call on the same handle.
            uint hid = FindPassword1;
            uint password2 = FindPassword2;
            return this.TakeHID(clsUniKey64.UniKey_Find_Next(ref this._Handle, ref hid, ref password2), hid);
        }

        /// <summary>
        /// The find call hands back the HID of the lock it found.
        /// </summary>
        private uint TakeHID(uint status, uint hid)
        {
            // On a failed status the earlier HID is kept, so HID shows the last lock found
            // successfully.
            if (status == 0)
            {
                this._HID = hid;
            }
            return status;
        }

        public uint User_Logon()
        {
            // User logon sends only the first two passwords, while Vender_Logon sends all four.
            ushort password1 = Password1;
            ushort password2 = Password2;
            return clsUniKey64.UniKey_User_Logon(ref this._Handle, ref password1, ref password2);
        }

        public uint Vender_Logon()
        {
            ushort password1 = Password1;
            ushort password2 = Password2;
            ushort password3 = Password3;
            ushort password4 = Password4;
            return clsUniKey64.UniKey_Vender_Logon(ref this._Handle, ref password1, ref password2, ref password3, ref password4);
        }

        public uint Read_UpdateTag()
        {
            // The driver's ref output lands directly in the field that UpdateTag returns.
            return clsUniKey64.UniKey_Read_UpdateTag(ref this._Handle, ref this._UpdateTag);
        }

        public uint Read_SoftID()
        {
            return clsUniKey64.UniKey_Read_SoftID(ref this._Handle, ref this._ReadSoftID);
        }

        public uint Write_SoftID()
        {
            // Writes the fixed SoftID constant, which Read_SoftID can then read back into
            // ReadSoftID.
            uint softID = SoftID;
            return clsUniKey64.UniKey_Write_SoftID(ref this._Handle, ref softID);
        }

        public uint ReadVenderMemory(out byte[] buffer)
        {
            return this.ReadMemory(VenderMemoryAddress, out buffer);
        }

        public uint ReadUserMemory(out byte[] buffer)
        {
            return this.ReadMemory(UserMemoryAddress, out buffer);
        }

        private uint ReadMemory(ushort address, out byte[] buffer)
        {
            ushort length = MemoryLength;
            // A fresh 256-byte array is created on every call, so the out buffer is always set,
            // even when the status is not 0.
            buffer = new byte[MemoryLength];
            return clsUniKey64.UniKey_Read_Memory(ref this._Handle, ref address, ref length, buffer);
        }

        /// <summary>
        /// Writes strWriteVender and puts the user limit into module 0, where it is read back.
        /// </summary>
        public uint WriteVenderMemory(ushort UserLimited)
        {
            uint status = this.WriteMemory(VenderMemoryAddress, this.strWriteVender);
            // The module is set only after the memory write succeeds, so a failed write returns
            // its own status and the limit stays unchanged.
            if (status == 0)
            {
                ushort module = UserLimitModule;
                // A decrease value of 0 is passed with the limit, for example a UserLimited of 5
                // with decrease 0.
                ushort decrease = 0;
                status = clsUniKey64.UniKey_Set_Module(ref this._Handle, ref module, ref UserLimited, ref decrease);
            }
            return status;
        }

        public uint WriteUserMemory()
        {
            return this.WriteMemory(UserMemoryAddress, this.strWriteUser);
        }

        private uint WriteMemory(ushort address, byte[] buffer)
        {
            ushort length = MemoryLength;
            return clsUniKey64.UniKey_Write_Memory(ref this._Handle, ref address, ref length, buffer);
        }

        public uint UniKey_Encrypt(ref byte[] buffer, uint KeyNumber)
        {
            // The length is the whole array, so a 16-byte array sends 16.
            uint length = (uint)buffer.Length;
            return clsUniKey64.UniKey_Encrypt(ref this._Handle, ref KeyNumber, ref length, buffer);
        }

        public uint UniKey_Decrypt(ref byte[] buffer, uint KeyNumber)
        {
            uint length = (uint)buffer.Length;
            return clsUniKey64.UniKey_Decrypt(ref this._Handle, ref KeyNumber, ref length, buffer);
        }

        public uint Get_Module(ref ushort value, ushort module)
        {
            // value receives the module content through the ref.
            return clsUniKey64.UniKey_Get_Module(ref this._Handle, ref module, ref value);
        }

        public uint Generate_New_Password()
        {
            // Sends the fixed seed together with all four passwords.
            uint seed = Seed;
            ushort password1 = Password1;
            ushort password2 = Password2;
            ushort password3 = Password3;
            ushort password4 = Password4;
            return clsUniKey64.UniKey_Generate_New_Password(ref this._Handle, ref seed, ref password1, ref password2, ref password3, ref password4);
        }

        public uint Logoff()
        {
            return clsUniKey64.UniKey_Logoff(ref this._Handle);
        }
    }
}
