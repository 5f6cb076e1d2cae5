// Stand-in for SafeNet's SentinelKeyNET library: the licence's software key, which this stand-in does not hold.
namespace SentinelKeyNET
{
    public class SentinelKeysLicense
    {
        private byte[] _SOFTWARE_KEY = new byte[0];
        public byte[] SOFTWARE_KEY
        {
            get { return this._SOFTWARE_KEY; }
        }
    }
}
