// Stand-in for SafeNet's SentinelKeyNET library, which is not shipped with this project.
// It stands for a Sentinel key that is not attached: every call returns KeyNotAttached and fills nothing.
namespace SentinelKeyNET
{
    public class SentinelKey
    {
        public const uint KeyNotAttached = 9;

        private uint _DivID = 0;
        public uint DivID
        {
            get { return this._DivID; }
        }

        private uint _licID = 0;
        public uint licID
        {
            get { return this._licID; }
        }

        public class LicenseInfo
        {
            private uint _UserLimit = 0;
            public uint UserLimit
            {
                get { return this._UserLimit; }
            }
        }

        public class DeviceInfo
        {
            private uint _Hardlimit = 0;
            public uint Hardlimit
            {
                get { return this._Hardlimit; }
            }

            private uint _DevSN = 0;
            public uint DevSN
            {
                get { return this._DevSN; }
            }
        }

        public class ServerInfo
        {
            private string _ServerName = string.Empty;
            public string ServerName
            {
                get { return this._ServerName; }
            }
        }

        public uint SFNTGetLicense(uint DevID, byte[] SoftwareKey, uint LicID, uint Flags)
        {
            return KeyNotAttached;
        }

        public uint SFNTGetLicenseInfo(LicenseInfo Info)
        {
            return KeyNotAttached;
        }

        public uint SFNTGetDeviceInfo(DeviceInfo Info)
        {
            return KeyNotAttached;
        }

        public uint SFNTGetServerInfo(ServerInfo Info)
        {
            return KeyNotAttached;
        }

        public uint SFNTReadString(uint FeatureID, byte[] Buffer, uint Length)
        {
            return KeyNotAttached;
        }

        public uint SFNTWriteString(uint FeatureID, byte[] Buffer, uint WritePassword)
        {
            return KeyNotAttached;
        }
    }
}
