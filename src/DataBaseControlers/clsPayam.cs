/*
 * Holds one message as a kind, a text and a numeric code, so a method can hand back a result
 * description in a single object.
 */
using System.Data.Linq;
using System.Linq.Expressions;
using System.Data.Linq.Mapping;

namespace DataBaseControlers
{
    public class clsPayam
    {
        /// <summary>
        /// Default state is kind non, empty text and code 0, so an unset message shows as non.
        /// </summary>
        public clsPayam()
        {
            TypePayam = EnTypePayam.non;
            Message = "";
            MessageCode = 0;
        }
        public clsPayam(EnTypePayam pTypePayam, string pMessage, long pMessageCode)
        {
            TypePayam = pTypePayam;
            Message = pMessage;
            MessageCode = pMessageCode;
        }

        /// <summary>
        /// non marks no message. Error and ExceptionError are separate values, so a caller can tell
        /// them apart.
        /// </summary>
        public enum EnTypePayam
        {
            non,
            Information,
            Warning,
            Error,
            ExceptionError
        }
        private EnTypePayam _typePayam;
        public EnTypePayam TypePayam
        {
            set
            {
                this._typePayam = value;
            }
            get
            {
                return this._typePayam;
            }
        }

        /// <summary>
        /// Starts as empty, not null, but the setter stores any value it is given, null included.
        /// </summary>
        private string _Message = string.Empty;
        public string Message
        {
            set
            {
                this._Message = value;
            }
            get
            {
                return this._Message;
            }
        }

        private long _MessageCode;

        public long MessageCode
        {
            set
            {
                this._MessageCode = value;
            }
            get
            {
                return this._MessageCode;
            }
        }
    }
}
