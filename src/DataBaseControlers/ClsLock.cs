/*
 * Finds a UniKey or Sentinel hardware key, reads the licence values stored on it into a
 * Utilities.clsLockValues, and writes edited values back. findLock chooses the driver from
 * EnTypeLock, logs on and stores the key's identity in objLockValues. readLock then fetches the
 * raw memory, and getclsLockValues decodes either the short V7 text layout or the 256-byte V8
 * layout, which setClsLockValues produces in the other direction. On UniKey keys the execution
 * counter lives in a separate user-memory block, built by setClsLockValues2 and read by
 * getclsLockValues2. Steps report through AddPayam into ListPayam rather than throwing, and state
 * is carried between calls in objLockValues and the driver objects, so findLock or findByHID must
 * run before readLock, writeLock and Logoff on the same instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using MsgLib;
using UniKeyNET;
using SentinelKeyNET;
using System.Resources;
using System.Reflection;
using System.Threading;


namespace DataBaseControlers
{
    /// <summary>
    /// One session with one hardware key; the driver objects and objLockValues keep the result of
    /// the last search and read, so an instance is used in the order find, read, then write.
    /// </summary>
    public class ClsLock
    {
        /// <summary>
        /// Shared result of the last search and decode. findLock replaces it with a new instance on
        /// every call, so a reference taken earlier keeps the old values. readLock, writeLock and
        /// Logoff all branch on its ETypeLock.
        /// </summary>
        public Utilities.clsLockValues objLockValues = new Utilities.clsLockValues();
        /// <summary>
        /// Searches only for a single-user UniKey (first match, New form state) on a fresh helper
        /// instance, reads it for the requested version and hands back the decoded values. Inside
        /// this method the out parameter objLockValues hides the field of the same name, so the
        /// field of this instance is not filled. On failure ListMessage gets one heading line
        /// followed by each message the helper collected.
        /// </summary>
        public bool Prg(
            out Utilities.clsLockValues objLockValues,
            Utilities.clsLockValues.EnVsions EVsions,
            out List<string> ListMessage)
        {

            ListMessage = new List<string>();
            objLockValues = new Utilities.clsLockValues();
            // Sets this instance's ETypeLock field, which is then passed to the helper, so this
            // entry point only ever searches for uKeySingle.
            ETypeLock = Utilities.EnTypeLock.uKeySingle;
            ClsLock objclsLock = new ClsLock();
            bool success = false;

            // FindNext false starts a new search; New makes findLock and getclsLockValues record
            // OldHID, OldCodeSer, oldShLock and OldR1 on the helper's values.
            success = objclsLock.findAndReadLocks(ETypeLock, EnFormState.New, false, EVsions);
            if (success == false)
            {
                // The fixed heading goes first so that callers see it above the helper's detailed
                // messages.
                ListMessage.Add("جستجوی قفل");
                ListMessage.AddRange(objclsLock.GetListStrPayam());
                return false;
            }
            // Copies the helper's reference; the caller and the helper now share one clsLockValues
            // object.
            objLockValues = objclsLock.objLockValues;
            return true;


        }

        /// <summary>
        /// Character widths of the scrambled V8 segments. The reader takes a 15-character window
        /// for each of the first three segments, 16 (lenUnit4) for the fourth and 20 (lenUnit5) for
        /// the fifth; the field widths below add up to those sizes, e.g. the first segment is 3 + 2
        /// + 2 + 2 + 2 + 2 + 2 = 15.
        /// </summary>
        private const int lenUnit1 = 15;
        private const int lenUnit2 = 15;
        private const int lenUnit3 = 15;
        private const int lenUnit4 = 16;
        private const int lenUnit5 = 20;
        private const int lenFree1 = 28;
        private const int lenFree2 = 30;
        private const int lenFree3 = 28;
        private const int lenFree4 = 31;
        private const int lenFree5 = 32;
        private const int lenFree6 = 28;
        /// <summary>
        /// Field widths in the order each decoded segment is consumed. A 1 * 2 field is a two-digit
        /// number, a 3 * 1 field is a three-character piece of R1 or CodeSer, and Demo and
        /// ExecutionCount take four characters each. SubAndRemoveString cuts them in exactly this
        /// order, so changing one width shifts every later field of that segment.
        /// </summary>
        private const int bLenR1_1 = 3 * 1;
        private const int bLenShLock = 1 * 2;
        private const int bLenCommercial = 1 * 2;
        private const int bLEnV18 = 1 * 2;
        private const int bLenStone = 1 * 2;
        private const int bLEnV19 = 1 * 2;
        private const int bLenProduction = 1 * 2;
        private const int bLenCodeSer_1 = 3 * 1;
        private const int bLEnV20 = 1 * 2;
        private const int bLenLevelAfloat = 1 * 2;
        private const int bLEnDashboard = 1 * 2;
        private const int bLenStipend = 1 * 2;
        private const int bLEnVisitor = 1 * 2;
        private const int bLenNetwork = 1 * 2;
        private const int bLenR1_2 = 3 * 1;
        private const int bLEnV23 = 1 * 2;
        private const int bLenDramatic = 1 * 2;
        private const int bLEnV24 = 1 * 2;
        private const int bLenPerennial = 1 * 2;
        private const int bLEnV25 = 1 * 2;
        private const int bLenSMS = 1 * 2;
        private const int bLenCodeSer_2 = 3 * 1;
        private const int bLenR1_3 = 3 * 1;
        private const int bLEnV26 = 1 * 2;
        private const int bLenChart = 1 * 2;
        private const int bLEnV27 = 1 * 2;
        private const int bLenArchive = 1 * 2;
        private const int bLEnV28 = 1 * 2;
        private const int bLenMultiCorporation = 1 * 2;
        private const int bLEnV29 = 1 * 2;
        private const int bLenMobile = 1 * 2;
        private const int bLEnV30 = 1 * 2;
        private const int bLenTablet = 1 * 2;
        private const int bLenDemo = 2 * 2;
        private const int bLEnVsions = 1 * 2;
        private const int bLenExecutionCount = 2 * 2;


        /// <summary>
        /// Byte positions in the 256-byte V8 buffer. Each segment sits just below a key byte whose
        /// digit picks its scrambling and just above a Free offset: 28..42 under key 43, 74..88
        /// under key 89, 118..132 under key 133, 194..209 under key 210 and 235..254 under key 255.
        /// The chained offsets give field positions, e.g. bOffsetCommercial = 32 + 2 = 34.
        /// getclsLockValues reuses bOffsetVer20 (78), bOffsetLevelAfloat (80), bOffsetStipend (84)
        /// and bOffsetNetwork (88) as character positions in the V7 text.
        /// </summary>
        private const int bOffsetFree1 = 27;
        private const int bOffsetR1_1 = 30;
        private const int bOffsetShLock = 32;
        private const int bOffsetCommercial = bOffsetShLock + bLenShLock;
        private const int bOffsetVer18 = bOffsetCommercial + bLenCommercial;
        private const int bOffsetStone = bOffsetVer18 + bLEnV18;
        private const int bOffsetVer19 = bOffsetStone + bLenStone;
        private const int bOffsetProduction = bOffsetVer19 + bLEnV19;
        private const int bOffsetKey_1 = 43;
        private const int bOffsetFree2 = 73;
        private const int bOffsetCodeSer_1 = 76;
        private const int bOffsetVer20 = 78;
        private const int bOffsetLevelAfloat = bOffsetVer20 + bLEnV20;
        private const int bOffsetVer21 = bOffsetLevelAfloat + bLenLevelAfloat;
        private const int bOffsetStipend = bOffsetVer21 + bLEnDashboard;
        private const int bOffsetVer22 = bOffsetStipend + bLenStipend;
        private const int bOffsetNetwork = bOffsetVer22 + bLEnVisitor;
        private const int bOffsetKey_2 = 89;
        private const int bOffsetFree3 = 117;
        private const int bOffsetR1_2 = 120;
        private const int bOffsetVer23 = 122;
        private const int bOffsetDramatic = bOffsetVer23 + bLEnV23;
        private const int bOffsetVer24 = bOffsetDramatic + bLenDramatic;
        private const int bOffsetPerennial = bOffsetVer24 + bLEnV24;
        private const int bOffsetVer25 = bOffsetPerennial + bLenPerennial;
        private const int bOffsetSMS = bOffsetVer25 + bLEnV25;
        private const int bOffsetKey_3 = 133;
        private const int bOffsetFree4 = 164;
        private const int bOffsetKey_4 = 165;
        private const int bOffsetFree5 = 193;
        private const int bOffsetCodeSer_2 = 196;
        private const int bOffsetR1_3 = 199;
        private const int bOffsetVer26 = 201;
        private const int bOffsetChart = bOffsetVer26 + bLEnV26;
        private const int bOffsetVer27 = bOffsetChart + bLenChart;
        private const int bOffsetArchive = bOffsetVer27 + bLEnV27;
        private const int bOffsetVer28 = bOffsetArchive + bLenArchive;
        private const int bOffsetKey_5 = 210;
        private const int bOffsetFree6 = 234;
        private const int bOffsetMultiCorporation = 236;
        private const int bOffsetVer29 = 238;
        private const int bOffsetMobile = 240;
        private const int bOffsetVer30 = 242;
        private const int bOffsetTablet = 244;
        private const int bOffsetDemo = 248;
        private const int bOffsetVersions = 250;
        private const int bOffsetExecutionCount = 254;
        private const int bOffsetKey_6 = 255;



        /// <summary>
        /// Set only by Prg. The find, read and write methods take their own ETypeLock parameter,
        /// which hides this field inside them.
        /// </summary>
        private Utilities.EnTypeLock ETypeLock;
        /// <summary>
        /// True after the last findLock located and logged on to a key; findLock resets it at its
        /// start. readLock and findByHID declare locals of the same name, which do not change this
        /// field.
        /// </summary>
        public bool find = false;
        /// <summary>
        /// Search flags passed as a uint to SFNTGetLicense: local for a first standalone search,
        /// Net for a first network search, and next for any follow-up search of either kind.
        /// </summary>
        enum EnFlag
        {
            non = 0,
            local = 0x20, next = 0x420, Net = 0xc1
        }
        private EnFlag _EFlag;

        private EnFlag EFlag { get { return _EFlag; } set { _EFlag = value; } }

        /// <summary>
        /// The same driver objects serve the search, read and write methods, so later reads and
        /// writes use the state left by the last search. findLock replaces licenseInfo and
        /// deviceInfo on every call.
        /// </summary>
        private clsUniKey objUniKey = new clsUniKey();
        private SentinelKey objSentKey = new SentinelKey();
        private SentinelKeysLicense objSentKeysLicense = new SentinelKeysLicense();
        private SentinelKey.LicenseInfo licenseInfo = new SentinelKey.LicenseInfo();
        private SentinelKey.DeviceInfo deviceInfo = new SentinelKey.DeviceInfo();
        /// <summary>
        /// Messages pile up across calls on the same instance. Only writeLock clears the list,
        /// through ClearListClsPayam, so a reused instance also reports older messages.
        /// </summary>
        public List<clsPayam> ListPayam = new List<clsPayam>();

        /// <summary>
        /// One feature number serves both SFNTReadString in readLock and SFNTWriteString in
        /// writeLock, so both address the same Sentinel data.
        /// </summary>
        uint featureID = 2;       // for write or read data 
        /// <summary>
        /// Passed only to SFNTWriteString in writeLock.
        /// </summary>
        uint writePassword = 0x123741; //password write for Sentinel Key(HASP)

        /// <summary>
        /// Only creates the driver wrappers; no device is touched until findLock runs.
        /// </summary>
        public ClsLock()
        {
            objUniKey = new clsUniKey();
            objSentKey = new SentinelKey();
            objSentKeysLicense = new SentinelKeysLicense();
        }

        /// <summary>
        /// True only if findLock and then readLock both succeed; readLock is skipped when no key
        /// answers. FindNext true continues the previous search instead of starting a new one.
        /// </summary>
        public bool findAndReadLocks(Utilities.EnTypeLock ETypeLock, EnFormState EFormState, bool FindNext, Utilities.clsLockValues.EnVsions EVsions)
        {
            if (findLock(ETypeLock, FindNext, EFormState))
            {// find lock
                if (readLock(EFormState, ETypeLock, EVsions))
                {// read lock
                    return true;
                }
                else { return false; }
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Searches for one key of the requested family and, on success, stores its identity in
        /// objLockValues. FLock records which driver answered: 1 for UniKey, followed by User_Logon
        /// and, for the Source types, Vender_Logon as well; 2 for Sentinel, followed by licence,
        /// device and, for network keys, server info. For UniKey the result is true only when both
        /// logons succeed. For Sentinel a granted licence is enough even if the info calls fail. An
        /// exception becomes an ExceptionError message and a false result.
        /// </summary>
        public bool findLock(Utilities.EnTypeLock ETypeLock, bool FindNext, EnFormState EFormState)
        {
            bool found = false;
            licenseInfo = new SentinelKey.LicenseInfo();
            deviceInfo = new SentinelKey.DeviceInfo();
            // Replacing objLockValues drops anything an earlier readLock decoded. Its ETypeLock
            // stays non until a key answers, and readLock later branches on that value.
            objLockValues = new Utilities.clsLockValues();
            string sWhereFind = "";
            int FLock = 0;
            objLockValues.ETypeLock = Utilities.EnTypeLock.non;
            find = false;
            try
            {
                string strPayam = string.Empty;
                uint status = 1;

                // Both the plain and the Source single-user UniKey types search locally by
                // process; the Source type differs only later, by also needing Vender_Logon.
                if (ETypeLock == Utilities.EnTypeLock.uKeySingle || ETypeLock == Utilities.EnTypeLock.uKeySingleSource)
                {// Find UniKey
                    if (FindNext)
                    {
                        status = objUniKey.Find_Next(UniKeyNET.EnWorkingMode.LocalOnly, UniKeyNET.EnAccessMode.Access_by_Procces);
                    }
                    else
                    {
                        status = objUniKey.Find(UniKeyNET.EnWorkingMode.LocalOnly, UniKeyNET.EnAccessMode.Access_by_Procces);
                    }
                    // Status 0 is success for every driver call in this class; any other value is
                    // kept as the message code.
                    if (status == 0)
                    {
                        FLock = 1;
                        objLockValues.ETypeLock = ETypeLock;
                        strPayam = "قفل تک کاربر UniKey [" + objUniKey.HID + "] يافت شد.";
                        AddPayam(status, strPayam, clsPayam.EnTypePayam.Information);
                    }
                    else
                    {
                        // The tag names the branch that failed and the bracket holds the driver
                        // status, e.g. a failed local UniKey search with status 3 logs "-US-[3]"
                        // before the text.
                        sWhereFind += "-US-" + "[" + status + "]";
                        AddPayam(status, sWhereFind + " قفل يافت نشد", clsPayam.EnTypePayam.Error);
                    }

                }
                else if (ETypeLock == Utilities.EnTypeLock.SKeySingle)
                {// Find SentinelKey
                    // A standalone Sentinel search uses the local flag; a follow-up search
                    // replaces it with next.
                    EFlag = EnFlag.local;
                    if (FindNext)
                    {
                        EFlag = EnFlag.next;
                    }

                    status = objSentKey.SFNTGetLicense(objSentKey.DivID, objSentKeysLicense.SOFTWARE_KEY, objSentKey.licID, (uint)EFlag);
                    if (status == 0)
                    {
                        FLock = 2;
                        // Provisional value only: the FLock 2 step below always overwrites it with
                        // SKeySingle or SKeyNet, based on the device's hard limit.
                        objLockValues.ETypeLock = Utilities.EnTypeLock.uKeyNet;
                        strPayam = "قفل SafeNet [" + objUniKey.HID + "] يافت شد.";
                        AddPayam(status, strPayam, clsPayam.EnTypePayam.Information);
                    }
                    else
                    {
                        sWhereFind += "-SS-" + "[" + status + "]";
                        AddPayam(status, sWhereFind + " قفل يافت نشد", clsPayam.EnTypePayam.Error);
                    }
                }
                else if (ETypeLock == Utilities.EnTypeLock.uKeyNet || ETypeLock == Utilities.EnTypeLock.uKeyNetSource)
                {// Find Network UniKey
                    if (FindNext)
                    {
                        status = objUniKey.Find_Next(UniKeyNET.EnWorkingMode.NetworkOnly, UniKeyNET.EnAccessMode.Access_by_IP);
                    }
                    else
                    {
                        status = objUniKey.Find(UniKeyNET.EnWorkingMode.NetworkOnly, UniKeyNET.EnAccessMode.Access_by_IP);
                    }
                    if (status == 0)
                    {
                        FLock = 1;
                        objLockValues.ETypeLock = ETypeLock;
                        strPayam = "قفل شبکه [" + objUniKey.HID + "] UniKey يافت شد.";
                        AddPayam(status, strPayam, clsPayam.EnTypePayam.Information);
                    }
                    else
                    {
                        sWhereFind += "-UN-" + "[" + status + "]";
                        AddPayam(status, sWhereFind + " قفل يافت نشد", clsPayam.EnTypePayam.Error);
                    }
                }
                else if (ETypeLock == Utilities.EnTypeLock.SKeyNet)
                {// Find Network SentinelKey
                    // A network Sentinel search starts with the Net flag, and a follow-up search
                    // uses next, as in the standalone branch.
                    EFlag = EnFlag.Net;

                    if (FindNext)
                    {
                        EFlag = EnFlag.next;
                    }

                    status = objSentKey.SFNTGetLicense(objSentKey.DivID, objSentKeysLicense.SOFTWARE_KEY, objSentKey.licID, (uint)EFlag);
                    if (status == 0)
                    {
                        FLock = 2;
                        objLockValues.ETypeLock = Utilities.EnTypeLock.SKeyNet;
                        strPayam = "قفل SafeNet [" + objUniKey.HID + "] يافت شد.";
                        AddPayam(status, strPayam, clsPayam.EnTypePayam.Information);
                    }
                    else
                    {
                        sWhereFind += "-SN-" + "[" + status + "]";
                        AddPayam(status, sWhereFind + " قفل يافت نشد", clsPayam.EnTypePayam.Error);
                    }
                }

                // UniKey follow-up. A key that was found but refuses a logon leaves found false,
                // so findByHID stops there instead of moving on to the next key.
                if (FLock == 1)
                {
                    status = 0;
                    status = objUniKey.User_Logon();
                    if (status == 0)
                    {
                        // Source types also need the vendor logon. For the other types status is
                        // still 0 from User_Logon, so the check below passes.
                        if (ETypeLock == Utilities.EnTypeLock.uKeyNetSource || ETypeLock == Utilities.EnTypeLock.uKeySingleSource)
                        {
                            status = objUniKey.Vender_Logon();
                        }
                        if (status == 0)
                        {
                            objLockValues.HID = objUniKey.HID;
                            found = find = true;
                            // Only a New form records OldHID; in other states OldHID keeps the
                            // default value of the fresh objLockValues created above.
                            if (EFormState == EnFormState.New)
                            {
                                this.objLockValues.OldHID = objUniKey.HID;
                            }
                            // Failures to read the update tag or SoftID are logged but do not undo
                            // found.
                            status = objUniKey.Read_UpdateTag();
                            if (status == 0)
                            {
                                objLockValues.UpdateTag = objUniKey.UpdateTag;
                            }
                            else
                            {
                                AddPayam(status, "قادر به Tag نيست", clsPayam.EnTypePayam.Error);
                            }
                            status = objUniKey.Read_SoftID();
                            if (status == 0)
                            {
                                objLockValues.SID = objUniKey.ReadSoftID;
                            }
                            else
                            {
                                AddPayam(status, "قادر به Tag نيست", clsPayam.EnTypePayam.Error);
                            }
                        }
                        else
                        {
                            AddPayam(status, "قادر به اتصال به قفل نيست", clsPayam.EnTypePayam.Error);
                        }
                    }
                    else
                    {
                        AddPayam(status, "قادر به اتصال به قفل نيست", clsPayam.EnTypePayam.Error);
                    }
                }
                else if (FLock == 2)
                {
                    // Sentinel follow-up. The user limit, hard limit and serial come from the
                    // driver; if the device info call fails, HardLimited and HID are zeroed, which
                    // then classifies the key as single-user.
                    strPayam = string.Empty;
                    status = objSentKey.SFNTGetLicenseInfo(licenseInfo);
                    if (status == 0)
                    {
                        objLockValues.UserLimited = licenseInfo.UserLimit;
                    }
                    else
                    {
                        AddPayam(status, "License Info Error", clsPayam.EnTypePayam.Error);
                    }
                    status = objSentKey.SFNTGetDeviceInfo(deviceInfo);
                    if (status == 0)
                    {
                        objLockValues.HardLimited = deviceInfo.Hardlimit;
                        objLockValues.HID = deviceInfo.DevSN;
                        if (EFormState == EnFormState.New)
                        {
                            objLockValues.OldHID = deviceInfo.DevSN;
                        }
                    }
                    else
                    {
                        objLockValues.HardLimited = 0;
                        objLockValues.HID = 0;
                        AddPayam(status, "Device Info Error", clsPayam.EnTypePayam.Error);
                    }
                    // A hard limit of 0 is treated as single-user; any other value makes it a
                    // network key and fetches the server name, e.g. HardLimited 5 gives SKeyNet
                    // with SerVName taken from SFNTGetServerInfo.
                    if (objLockValues.HardLimited == 0)
                    {
                        objLockValues.ETypeLock = Utilities.EnTypeLock.SKeySingle;
                        strPayam = "قفل تک کاربر [" + objLockValues.HID + "] SentinelKey يافت شد.";
                    }
                    else
                    {
                        SentinelKey.ServerInfo serverInfo = new SentinelKey.ServerInfo();
                        status = objSentKey.SFNTGetServerInfo(serverInfo);
                        if (status == 0)
                        {
                            objLockValues.SerVName = serverInfo.ServerName.Trim();
                        }
                        objLockValues.ETypeLock = Utilities.EnTypeLock.SKeyNet;
                        strPayam = "قفل شبکه [" + objLockValues.HID + "] SentinelKey يافت شد.";
                    }
                    AddPayam(status, strPayam, clsPayam.EnTypePayam.Information);
                    // In the Sentinel path the key counts as found whatever the info calls above
                    // returned.
                    found = find = true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are reported as code 0, which GetListStrPayam does not print as a
                // code.
                AddPayam(0, ex.Message, clsPayam.EnTypePayam.ExceptionError);
            }
            return found;
        }

        /// <summary>
        /// Fetches the raw licence data from the key selected by findLock and decodes it into
        /// objLockValues. The branch depends on objLockValues.ETypeLock, not on the ETypeLock
        /// parameter, so findLock must have run on this instance first; with ETypeLock non only "No
        /// Type Lock" is logged and the result is false. Sentinel keys give one string for
        /// featureID. UniKey keys need vendor memory (decrypted), user memory (the counter), SoftID
        /// and, for non-Source types, the module value. Any UniKey driver failure returns false at
        /// once.
        /// </summary>
        public bool readLock(EnFormState EFormState, Utilities.EnTypeLock ETypeLock, Utilities.clsLockValues.EnVsions EVsions)
        {
            bool find = false;
            string strRead = string.Empty;
            // 256 bytes matches the layout setClsLockValues writes. In the UniKey branch this
            // array is replaced by the one ReadVenderMemory returns.
            byte[] buffer = new byte[256];
            try
            {
                uint status = 0;

                // Sentinel types read the whole encoded licence as one string from the feature
                // written by writeLock.
                if (objLockValues.ETypeLock == Utilities.EnTypeLock.SKeyNet || objLockValues.ETypeLock == Utilities.EnTypeLock.SKeySingle)
                {
                    status = objSentKey.SFNTReadString(featureID, buffer, (uint)buffer.Length);
                    if (status == 0)
                    {
                        // Null bytes are removed only for the emptiness test below;
                        // getclsLockValues receives the original buffer and drops nulls itself.
                        strRead = System.Text.Encoding.ASCII.GetString(buffer).Replace("\0", "");
                        this.AddPayam(status, "Get String ok", clsPayam.EnTypePayam.Information);
                    }
                    else
                    {
                        this.AddPayam(status, "قادر به بارگذاري نيست", clsPayam.EnTypePayam.Error);
                    }
                }
                else if (objLockValues.ETypeLock == Utilities.EnTypeLock.uKeyNet || objLockValues.ETypeLock == Utilities.EnTypeLock.uKeyNetSource || objLockValues.ETypeLock == Utilities.EnTypeLock.uKeySingle || objLockValues.ETypeLock == Utilities.EnTypeLock.uKeySingleSource)
                {
                    // Vendor memory holds the encoded licence. UniKey_Decrypt with argument 1
                    // mirrors the UniKey_Encrypt call with the same argument in writeLock, so
                    // afterwards the buffer is the plain layout that setClsLockValues produced.
                    status = objUniKey.ReadVenderMemory(out buffer);
                    if (status != 0)
                    {
                        this.AddPayam(status, "قادر به خواندن VM نيست", clsPayam.EnTypePayam.Error);
                        return false;
                    }
                    //-----------------Get Vender Memory For Check Asnad----------------------
                    status = objUniKey.UniKey_Decrypt(ref buffer, 1);
                    if (status != 0)
                    {
                        this.AddPayam(status, "قادر به Decrypt VM نيست", clsPayam.EnTypePayam.Error);
                        return false;
                    }
                    byte[] tmpBuff = new byte[256];
                    // User memory holds only the execution counter written by writeExecution.
                    // getclsLockValues2 takes its four digits into objLockValues.ExecutionCount
                    // before the main decode.
                    status = objUniKey.ReadUserMemory(out tmpBuff);
                    if (status != 0)
                    {
                        this.AddPayam(status, "قادر به خواندن UM نيست", clsPayam.EnTypePayam.Error);
                        return false;
                    }
                    bool success = this.getclsLockValues2(ref objLockValues, tmpBuff);
                    if (success == false)
                    {
                        this.AddPayam(status, "قادر به getValues نيست", clsPayam.EnTypePayam.Error);
                        return false;
                    }
                    // Unlike the Sentinel branch, null characters are kept in strRead here.
                    strRead = System.Text.Encoding.ASCII.GetString(buffer);
                    status = objUniKey.Read_SoftID();
                    if (status != 0)
                    {
                        this.AddPayam(status, "قادر به SID نيست", clsPayam.EnTypePayam.Error);
                        return false;
                    }
                    this.objLockValues.SID = objUniKey.ReadSoftID;
                    //-----------------------------------------------------------
                    ushort Module = 0;
                    // The module count is read only for the non-Source UniKey types. Source types
                    // keep Module at 0, so their UserLimited becomes 0.
                    if (objLockValues.ETypeLock == Utilities.EnTypeLock.uKeyNet || objLockValues.ETypeLock == Utilities.EnTypeLock.uKeySingle)
                    {
                        status = objUniKey.Get_Module(ref Module, 0);
                        if (status != 0)
                        {
                            this.AddPayam(status, "قادر به خواندن M نيست", clsPayam.EnTypePayam.Error);
                            return false;
                        }
                    }
                    this.objLockValues.UserLimited = Module;
                    //------------------------------------------------------------
                }
                else
                {
                    this.AddPayam(status, "No Type Lock", clsPayam.EnTypePayam.Error);
                }

                // Decoding is attempted only when the raw text is not blank after Trim.
                if (strRead.Trim().Equals("") == false)
                {
                    bool success = false;
                    int attempts = 0;
                    // Up to five decoding passes over the same buffer. The loop ends early at the
                    // first pass that meets every check: Commercial neither non nor BSnon;
                    // Perennial, LevelAfloat, Chart and Dashboard not non; the decoded version
                    // equal to the requested EVsions; and the stored R1 equal to ramz2 of CodeSer.
                    // ramz2 uses no instance state, so calling it on a new ClsLock gives the same
                    // result as calling it here.
                    while (attempts < 5)
                    {
                        attempts++;
                        success = getclsLockValues(ref objLockValues, buffer, EFormState);
                        if (success && this.objLockValues.Commercial != Utilities.clsLockValues.EnCommercialStone.non && objLockValues.Commercial != Utilities.clsLockValues.EnCommercialStone.BSnon && this.objLockValues.Perennial != Utilities.clsLockValues.EnPerennial.non && this.objLockValues.LevelAfloat != Utilities.clsLockValues.EnLevelAfloat.non && this.objLockValues.Chart != Utilities.clsLockValues.EnChart.non && this.objLockValues.Dashboard != Utilities.clsLockValues.EnDashboard.non && (this.objLockValues.Versions == EVsions) && (this.objLockValues.R1 == new ClsLock().ramz2(objLockValues.CodeSer)))
                        {
                            break;
                        }
                    }
                    // find and the message both follow the parse result of the last pass; the
                    // checks above only decide whether the loop ends early. attempts is the number
                    // of passes run and is shown in the message.
                    find = success;
                    if (success)
                    {
                        this.AddPayam(status, "Get Lock Values[" + attempts + "] ok", clsPayam.EnTypePayam.Information);
                    }
                    else
                    {
                        this.AddPayam(status, "Get Lock Values[" + attempts + "] Error ", clsPayam.EnTypePayam.Error);
                    }
                }
                else
                {
                    this.AddPayam(status, "Buffer is Empty", clsPayam.EnTypePayam.Error);
                }
            }
            catch (Exception ex)
            {
                this.AddPayam(0, ex.Message, clsPayam.EnTypePayam.ExceptionError);

            }
            return find;
        }
        /// <summary>
        /// Encodes pLockValues and stores it on the key whose HID equals pLockValues.HID. It clears
        /// ListPayam first, then rejects an empty ShLock, a ShLock that is not two characters after
        /// ToStringNull, or a missing version, CodeSer or R1, before findByHID selects the device.
        /// Sentinel keys get the buffer in one SFNTWriteString call. UniKey net and single keys get
        /// the encrypted buffer in vendor memory, the counter in user memory through
        /// writeExecution, then a SoftID write and a new password. An exception ends the method
        /// with the success value reached so far.
        /// </summary>
        public bool writeLock(Utilities.clsLockValues pLockValues, Utilities.EnTypeLock ETypeLock, EnFormState EFormState)
        {
            bool success = false;
            try
            {
                ClearListClsPayam();
                //-----------Check---------------
                if (pLockValues.ShLock.Equals(string.Empty))
                {
                    this.AddPayam(0, "شماره تکراري مشخص نشده است", clsPayam.EnTypePayam.Error);
                    success = false;
                    return success;
                }
                // ShLock must be exactly two characters, e.g. "07"; setClsLockValues stores it as
                // a two-digit number in the first segment.
                if ((Utilities.clsStaticFunction.ToStringNull(pLockValues.ShLock, true)).Length != 2)
                {
                    this.AddPayam(0, "بايد دو رقم شماره تکراري وارد شود", clsPayam.EnTypePayam.Error);
                    success = false;
                    return success;
                }
                // The version chooses the layout, and CodeSer and R1 are spread over several
                // segments, so all three must be present before anything is encoded.
                if (pLockValues.Versions == Utilities.clsLockValues.EnVsions.non || Utilities.clsStaticFunction.ToStringNull(pLockValues.CodeSer, true).Equals(string.Empty) == true || Utilities.clsStaticFunction.ToStringNull(pLockValues.R1, true).Equals(string.Empty) == true)
                {
                    this.AddPayam(0, "ابتدا ورژن را مشخص کنيد و سپس کد و رمز را ايجاد کنيد", clsPayam.EnTypePayam.Error);
                    success = false;
                    return success;
                }
                //-----------------------------
                success = findByHID(ETypeLock, pLockValues.HID, EFormState);
            // Past this point the driver objects and objLockValues describe the key with the
            // requested HID.
            if (success)
                {
                    uint status;
                    byte[] buffer;
                    // setClsLockValues throws for any version other than V8 and V7; the catch at
                    // the end of this method handles that exception.
                    success = setClsLockValues(out buffer, pLockValues);
                    //-------
                    if (objLockValues.ETypeLock == Utilities.EnTypeLock.SKeyNet || objLockValues.ETypeLock == Utilities.EnTypeLock.SKeySingle)
                    {
                        // The result of the Sentinel write changes only the message; success stays
                        // as setClsLockValues left it.
                        status = objSentKey.SFNTWriteString(featureID, buffer, writePassword);
                        if (status == 0)
                        {
                            this.AddPayam(0, "ذخيره در قفل انجام شد", clsPayam.EnTypePayam.Information);
                        }
                        else
                        {
                            this.AddPayam(0, "ذخيره در قفل انجام نشد", clsPayam.EnTypePayam.Error);
                        }
                    }
                    else if (objLockValues.ETypeLock == Utilities.EnTypeLock.uKeyNet || objLockValues.ETypeLock == Utilities.EnTypeLock.uKeySingle)
                    {
                        // For UniKey keys a failed encode stops the write before anything reaches
                        // the device.
                        if (success == false)
                        {
                            this.AddPayam(0, "قادر به getValues نيست", clsPayam.EnTypePayam.Error);
                            return false;
                        }
                        //------------------------------
                        status = objUniKey.UniKey_Encrypt(ref buffer, 1);
                        // Encrypted with argument 1, matching the UniKey_Decrypt call in readLock.
                        if (status != 0)
                        {
                            this.AddPayam(status, "قادر به Encrypt VM نيست", clsPayam.EnTypePayam.Error);
                            return false;
                        }
                        objUniKey.strWriteVender = buffer;
                        // UserLimited is passed to WriteVenderMemory as a ushort together with the
                        // buffer set in strWriteVender.
                        status = objUniKey.WriteVenderMemory((ushort)pLockValues.UserLimited);
                        if (status != 0)
                        {
                            this.AddPayam(0, "ذخيره در VM انجام نشد", clsPayam.EnTypePayam.Error);
                            return false;
                        }
                        //------------------------------
                        success = writeExecution(pLockValues, EFormState, false);
                        // The counter is written to user memory with Decrement false, so the count
                        // is stored as given; a failure there ends the write with false.
                        if (success == false)
                        {
                            return false;
                        }
                        // Failures of the SoftID write and of the password generation are logged
                        // as Information and do not change the result.
                        status = objUniKey.Write_SoftID();
                        if (status != 0)
                        {
                            this.AddPayam(status, "پيکربندي SID انجام نشد", clsPayam.EnTypePayam.Information);
                        }
                            status = objUniKey.Generate_New_Password();
                            if (status != 0)
                            {
                                this.AddPayam(status, "پيکربندي PS انجام نشد", clsPayam.EnTypePayam.Information);
                            }
                        this.AddPayam(0, "ذخيره در قفل انجام شد", clsPayam.EnTypePayam.Information);
                        success = true;
                    }
                }
                return success;
            }
            catch (Exception)
            {
            }
            return success;
        }

        /// <summary>
        /// Only UniKey net and single keys need an explicit logoff. Sentinel types return true
        /// without a driver call, and any other type, including non and the UniKey Source types,
        /// throws.
        /// </summary>
        public bool Logoff()
        {
            if (objLockValues.ETypeLock == Utilities.EnTypeLock.SKeyNet || objLockValues.ETypeLock == Utilities.EnTypeLock.SKeySingle)
            {
                return true;
            }
            else if (objLockValues.ETypeLock == Utilities.EnTypeLock.uKeyNet || objLockValues.ETypeLock == Utilities.EnTypeLock.uKeySingle)
            {
                uint status = objUniKey.Logoff();
                if (status == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            else
            {
                throw new Exception("not find");
            }
        }

        /// <summary>
        /// Records one message. MessageCode is the driver status, or 0 for messages raised by this
        /// class; GetListStrPayam prints the code only when it is positive.
        /// </summary>
        private void AddPayam(long MessageCode, string Message, clsPayam.EnTypePayam TypePayam)
        {
            clsPayam objPayam = new clsPayam();
            objPayam.MessageCode = MessageCode;
            objPayam.Message = Message;
            objPayam.TypePayam = TypePayam;
            this.ListPayam.Add(objPayam);
        }

        public void ClearListClsPayam()
        {
            this.ListPayam.Clear();
        }

        /// <summary>
        /// Builds the 256-byte user-memory block for the execution counter. The four characters of
        /// ExecutionCount, converted by val_Byte, go to positions 9, 100, 111 and 200 in that
        /// order, where getclsLockValues2 reads them back. Every other byte gets val_Byte of
        /// Next(0, 9), a value from 0 to 8. ExecutionCount needs at least four characters or
        /// Substring throws; e.g. for "0123" the '1' goes to position 100 and the '3' to 200.
        /// </summary>
        private bool setClsLockValues2(out byte[] value, Utilities.clsLockValues pLockValues)
        {
            value = new byte[256];
            int index = bOffsetKey_6;
            Random randomNumber = new Random();

            for (index = bOffsetKey_6; index >= 0; index--)
            {
                if (index == 9)
                {
                    value[index] = Utilities.clsMath.val_Byte((pLockValues.ExecutionCount).Substring(0, 1));
                }
                else if (index == 100)
                {
                    value[index] = Utilities.clsMath.val_Byte((pLockValues.ExecutionCount).Substring(1, 1));
                }
                else if (index == 111)
                {
                    value[index] = Utilities.clsMath.val_Byte((pLockValues.ExecutionCount).Substring(2, 1));
                }
                else if (index == 200)
                {
                    value[index] = Utilities.clsMath.val_Byte((pLockValues.ExecutionCount).Substring(3, 1));
                }
                else
                {
                    value[index] = Utilities.clsMath.val_Byte(randomNumber.Next(0, 9));
                }
            }

            return true;
        }
        private bool getclsLockValues2(ref Utilities.clsLockValues LockValues, byte[] value)
        {
            // Joins bytes 9, 100, 111 and 200, each formatted with "0", e.g. bytes 0, 1, 2, 3 give
            // "0123". A byte above 9 formats as several characters and lengthens the result.
            LockValues.ExecutionCount = value[9].ToString("0") + value[100].ToString("0") + value[111].ToString("0") + value[200].ToString("0");
            return true;
        }
        /// <summary>
        /// Decodes a vendor-memory buffer into LockValues, choosing the layout by length: once null
        /// characters are dropped, text of 90 characters or fewer is read as V7, and anything
        /// longer as the V8 layout of setClsLockValues. readLock passes the objLockValues field
        /// itself by ref, so writes through either name reach the same object. ExecutionCount is
        /// taken from this buffer only for Sentinel types, since UniKey keys keep it in user
        /// memory. Any exception is logged as an Error and makes the result false.
        /// </summary>
        private bool getclsLockValues(ref Utilities.clsLockValues LockValues, byte[] value, EnFormState EFormState)
        {
            bool success = true;
            try
            {
                // Reset first, so a decode that throws leaves Versions non, and readLock's check
                // then fails for any requested version other than non.
                objLockValues.Versions = Utilities.clsLockValues.EnVsions.non;

                string str0 = "";
                // Each byte becomes the char with the same code, and zero bytes are dropped.
                // setClsLockValues fills every V8 byte with a digit or a character of its field
                // strings, so there str0 indexes match buffer indexes.
                foreach (byte Buffer in value)
                {
                    if (Convert.ToChar(Buffer).Equals('\0') == false)
                    {
                        str0 += Convert.ToChar(Buffer);
                    }
                }

                string str = "";
                byte index = 0;
                string RandomString = "", strReverse = "", str1 = "", str2 = "", str3 = "", str4 = "", str5 = "";
                string strRead = "";
                #region v8_v9
                // The V7 text is R2, fifteen three-digit fields, R1 and R3, with the six CodeSer
                // digits threaded in, followed by ShLock, four counter characters and Demo. It is
                // taken apart from the end: characters past 88 are dropped, anything from 84
                // onwards becomes Demo, an 84-character string then loses the counter at 80..83,
                // and ShLock is cut from 78..79.
                if (str0.Length <= 90)
                {
                    str0 = str0.Trim();
                    if (str0.Length > (bOffsetNetwork))
                    {
                        str0 = str0.Remove(bOffsetNetwork, str0.Length - (bOffsetNetwork));//88
                    }
                    if (str0.Length > (bOffsetStipend))//84
                    {
                        objLockValues.Demo = str0.Substring(bOffsetStipend, str0.Length - (bOffsetStipend));
                        str0 = str0.Remove(bOffsetStipend, str0.Length - (bOffsetStipend));
                    }
                    // Four spaces is the placeholder setClsLockValues writes when there is no
                    // counter, and it is kept when the text is too short to hold one.
                    string ExecutionCount = "    ";
                    if (str0.Length == (bOffsetStipend))
                    {
                        ExecutionCount = str0.Substring(bOffsetLevelAfloat, 4);          //80
                        str0 = str0.Remove(bOffsetLevelAfloat, 4);
                    }
                    if (LockValues.ETypeLock == Utilities.EnTypeLock.SKeySingle || LockValues.ETypeLock == Utilities.EnTypeLock.SKeyNet)
                    {
                        objLockValues.ExecutionCount = ExecutionCount;
                    }
                    LockValues.ShLock = str0.Substring(bOffsetVer20, 2);//78
                    str0 = str0.Remove(bOffsetVer20, 2);
                    // Each threaded CodeSer digit gives the distance back to the next one. With
                    // CodeSer[5] = 3, the last character is '3' and CodeSer[4] sits three places
                    // before it, at index Length - 1 - 3. Following the chain yields str1..str5
                    // (CodeSer[5] down to CodeSer[1]) and RandomString (CodeSer[0]). Every
                    // character in the chain must be a digit or Convert.ToInt16 throws.
                    str1 = str0[str0.Length - 1].ToString();
                    str2 = str0[(str0.Length - 1) - Convert.ToInt16(str1)].ToString();
                    str3 = str0[((str0.Length - 1) - Convert.ToInt16(str1)) - Convert.ToInt16(str2)].ToString();
                    str4 = str0[(((str0.Length - 1) - Convert.ToInt16(str1)) - Convert.ToInt16(str2)) - Convert.ToInt16(str3)].ToString();
                    str5 = str0[((((str0.Length - 1) - Convert.ToInt16(str1)) - Convert.ToInt16(str2)) - Convert.ToInt16(str3)) - Convert.ToInt16(str4)].ToString();
                    RandomString = str0[(((((str0.Length - 1) - Convert.ToInt16(str1)) - Convert.ToInt16(str2)) - Convert.ToInt16(str3)) - Convert.ToInt16(str4)) - Convert.ToInt16(str5)].ToString();
                    // Removes the six threaded digits from the end inward. The + 1 to + 4 terms
                    // allow for the characters already removed behind them.
                    str0 = str0.Remove(str0.Length - 1, 1);
                    str0 = str0.Remove(str0.Length - Convert.ToInt16(str1), 1);
                    str0 = str0.Remove(str0.Length - Convert.ToInt16(str1) - Convert.ToInt16(str2) + 1, 1);
                    str0 = str0.Remove(str0.Length - Convert.ToInt16(str1) - Convert.ToInt16(str2) - Convert.ToInt16(str3) + 2, 1);
                    str0 = str0.Remove(str0.Length - Convert.ToInt16(str1) - Convert.ToInt16(str2) - Convert.ToInt16(str3) - Convert.ToInt16(str4) + 3, 1);
                    str0 = str0.Remove(str0.Length - Convert.ToInt16(str1) - Convert.ToInt16(str2) - Convert.ToInt16(str3) - Convert.ToInt16(str4) - Convert.ToInt16(str5) + 4, 1);
                    // CodeSer is rebuilt in the order CodeSer[0] to CodeSer[5]. R1 is first set to
                    // ramz2 of it only so that a New form can store it as OldR1; the R1 actually
                    // kept is read from the text just below.
                    LockValues.CodeSer = RandomString + str5 + str4 + str3 + str2 + str1;
                    LockValues.R1 = ramz2(LockValues.CodeSer);
                    if (EFormState == EnFormState.New)
                    {
                        this.objLockValues.OldCodeSer = LockValues.CodeSer;
                        this.objLockValues.oldShLock = LockValues.ShLock;
                        this.objLockValues.OldR1 = LockValues.R1;
                    }
                    // With the digits removed, the core is R2 at 0..8, fifteen three-digit fields
                    // at 9..53, R1 at 54..62 and R3 at 63..71.
                    LockValues.R1 = str0.Substring(54, 9);
                    LockValues.R2 = str0.Substring(0, 9);
                    LockValues.R3 = str0.Substring(63, 9);
                    // The 45 field characters are consumed three at a time, in the same order
                    // setClsLockValues writes them.
                    str = str0.Substring(9, 45);
                    LockValues.V7Commercial = this.GetV7Commercial(this.SubAndRemoveString(ref str, 0, 3));
                    LockValues.v7Production = this.GetV7Production(this.SubAndRemoveString(ref str, 0, 3));
                    LockValues.V7Stone = this.GetV7Stone(this.SubAndRemoveString(ref str, 0, 3));
                    LockValues.V7Network = this.GetV7Network(this.SubAndRemoveString(ref str, 0, 3));
                    LockValues.V7Stipend = this.GetV7Stipend(this.SubAndRemoveString(ref str, 0, 3));
                    LockValues.V7Dramatic = this.GetV7Dramatic(this.SubAndRemoveString(ref str, 0, 3));
                    LockValues.V7LevelAfloat = this.GetV7LevelAfloat(this.SubAndRemoveString(ref str, 0, 3));
                    LockValues.V7G = this.GetV7G(this.SubAndRemoveString(ref str, 0, 3));
                    LockValues.V7AR = this.GetV7AR(this.SubAndRemoveString(ref str, 0, 3));
                    LockValues.V7KL = this.GetV7KL(this.SubAndRemoveString(ref str, 0, 3));
                    LockValues.V711 = this.GetV711(this.SubAndRemoveString(ref str, 0, 3));
                    LockValues.V712 = this.GetV712(this.SubAndRemoveString(ref str, 0, 3));
                    LockValues.V713 = this.GetV713(this.SubAndRemoveString(ref str, 0, 3));
                    LockValues.V714 = this.GetV714(this.SubAndRemoveString(ref str, 0, 3));
                    LockValues.V715 = this.GetV715(this.SubAndRemoveString(ref str, 0, 3));
                    objLockValues.Versions = Utilities.clsLockValues.EnVsions.V7;
                    success = true;
                }
                else
                {
                    // V8: each segment is cut at a fixed position, reversed (setClsLockValues
                    // wrote it from the high index down), and unscrambled with the mode picked by
                    // the digit at the key byte just above it; the fields are then taken off the
                    // front. Here the first segment is str0 28..42, keyed by value[43].
                    index = Utilities.clsMath.val_Byte(Convert.ToChar(value[bOffsetKey_1]));
                    str1 = Utilities.clsStaticFunction.ReverseString(str0.Substring(28, 15));
                    strRead = this.UnChangeString(str1, this.setEnChangeString(index));
                    LockValues.R1 = this.SubAndRemoveString(ref strRead, 0, bLenR1_1);
                    LockValues.ShLock = this.SubAndRemoveString(ref strRead, 0, bLenShLock);
                    LockValues.Commercial = this.GetCommercialStone(this.SubAndRemoveString(ref strRead, 0, bLenCommercial));
                    LockValues.V18 = this.GetVer18(this.SubAndRemoveString(ref strRead, 0, bLEnV18));
                    // The slot after V18 is read and discarded; setClsLockValues always writes
                    // "07" into it.
                    str2 = this.SubAndRemoveString(ref strRead, 0, bLenStone);
                    LockValues.V19 = this.GetVer19(this.SubAndRemoveString(ref strRead, 0, bLEnV19));
                    LockValues.Production = this.GetProduction(this.SubAndRemoveString(ref strRead, 0, bLenProduction));
                    index = Utilities.clsMath.val_Byte(Convert.ToChar(value[bOffsetKey_2]));
                    str3 = Utilities.clsStaticFunction.ReverseString(str0.Substring(74, 15));
                    strRead = this.UnChangeString(str3, this.setEnChangeString(index));
                    LockValues.CodeSer = this.SubAndRemoveString(ref strRead, 0, bLenCodeSer_1);
                    // Fields cut by SubAndRemoveString are passed to the Get methods, which cast
                    // the number to the matching enum; the names differ in places, e.g. GetVer20
                    // fills StockHolder.
                    LockValues.StockHolder = this.GetVer20(this.SubAndRemoveString(ref strRead, 0, bLEnV20));
                    LockValues.LevelAfloat = this.GetLevelAfloat(this.SubAndRemoveString(ref strRead, 0, bLenLevelAfloat));
                    LockValues.Dashboard = this.GetDashboard(this.SubAndRemoveString(ref strRead, 0, bLEnDashboard));
                    LockValues.Stipend = this.GetStipend(this.SubAndRemoveString(ref strRead, 0, bLenStipend));
                    LockValues.Visitor = this.GetVisitor(this.SubAndRemoveString(ref strRead, 0, bLEnVisitor));
                    LockValues.Network = this.GetNetwork(this.SubAndRemoveString(ref strRead, 0, bLenNetwork));
                    index = Utilities.clsMath.val_Byte(Convert.ToChar(value[bOffsetKey_3]));
                    str4 = Utilities.clsStaticFunction.ReverseString(str0.Substring(118, 15));
                    strRead = this.UnChangeString(str4, this.setEnChangeString(index));
                    // R1 and CodeSer are spread across segments: R1 gets three characters each
                    // from the first, third and fourth segments (nine in all), and CodeSer gets
                    // three each from the second and fourth (six in all).
                    LockValues.R1 += this.SubAndRemoveString(ref strRead, 0, bLenR1_2);
                    LockValues.RestaurantAssistant = this.GetVer23(this.SubAndRemoveString(ref strRead, 0, bLEnV23));
                    LockValues.Dramatic = this.GetDramatic(this.SubAndRemoveString(ref strRead, 0, bLenDramatic));
                    LockValues.GPS = this.GetVer24(this.SubAndRemoveString(ref strRead, 0, bLEnV24));
                    LockValues.Perennial = this.GetPerennial(this.SubAndRemoveString(ref strRead, 0, bLenPerennial));
                    LockValues.SaleAssistant = this.GetVer25(this.SubAndRemoveString(ref strRead, 0, bLEnV25));
                    LockValues.E_CRM = this.GetSMS(this.SubAndRemoveString(ref strRead, 0, bLenSMS));
                    index = Utilities.clsMath.val_Byte(Convert.ToChar(value[bOffsetKey_5]));
                    // The fourth segment is 16 characters (lenUnit4), and the last one, below, is
                    // 20 (lenUnit5).
                    str5 = Utilities.clsStaticFunction.ReverseString(str0.Substring(194, lenUnit4));
                    strRead = this.UnChangeString(str5, this.setEnChangeString(index));
                    LockValues.CodeSer += this.SubAndRemoveString(ref strRead, 0, bLenCodeSer_1);
                    LockValues.R1 += this.SubAndRemoveString(ref strRead, 0, bLenR1_3);
                    LockValues.WebAssistant = this.GetVer26(this.SubAndRemoveString(ref strRead, 0, bLEnV26));
                    LockValues.Chart = this.GetChart(this.SubAndRemoveString(ref strRead, 0, bLenChart));
                    LockValues.V27 = this.GetVer27(this.SubAndRemoveString(ref strRead, 0, bLEnV27));
                    LockValues.V11 = this.GetArchive(this.SubAndRemoveString(ref strRead, 0, bLenArchive));
                    LockValues.V28 = this.GetVer28(this.SubAndRemoveString(ref strRead, 0, bLEnV28));
                    // str0 is reused as the working string of the last segment, so nothing after
                    // this point can read the original text.
                    index = Utilities.clsMath.val_Byte(Convert.ToChar(value[bOffsetKey_6]));
                    strRead = Utilities.clsStaticFunction.ReverseString(str0.Substring(235, lenUnit5));
                    str0 = this.UnChangeString(strRead, this.setEnChangeString(index));
                    LockValues.MultiCorporation = this.GetMultiCorporation(this.SubAndRemoveString(ref str0, 0, bLenMultiCorporation));
                    LockValues.V29 = this.GetVer29(this.SubAndRemoveString(ref str0, 0, bLEnV29));
                    LockValues.Mobile = this.GetMobile(this.SubAndRemoveString(ref str0, 0, bLenMobile));
                    LockValues.V30 = this.GetVer30(this.SubAndRemoveString(ref str0, 0, bLEnV30));
                    LockValues.Tablet = this.GetTablet(this.SubAndRemoveString(ref str0, 0, bLenTablet));
                    LockValues.Demo = this.GetDemo(this.SubAndRemoveString(ref str0, 0, bLenDemo));
                    LockValues.Versions = this.GetVersions(this.SubAndRemoveString(ref str0, 0, bLEnVsions));
                    // The last segment ends with Demo (four characters), Versions (two digits
                    // through val_int) and the four-character counter.
                    string ExecutionCount = this.GetExecutionCount(this.SubAndRemoveString(ref str0, 0, bLenExecutionCount));
                    if (LockValues.ETypeLock == Utilities.EnTypeLock.SKeySingle || LockValues.ETypeLock == Utilities.EnTypeLock.SKeyNet)
                    {
                        LockValues.ExecutionCount = ExecutionCount;
                    }
                    // As in the V7 branch, a New form records the decoded CodeSer, ShLock and R1
                    // as the old values.
                    if (EFormState == EnFormState.New)
                    {
                        this.objLockValues.OldCodeSer = LockValues.CodeSer;
                        this.objLockValues.oldShLock = LockValues.ShLock;
                        this.objLockValues.OldR1 = LockValues.R1;
                    }
                }
                // Change is set false after either layout has been decoded.
                LockValues.Change = false;
                #endregion v8_v9  
            }
            catch (Exception ex)
            {
                this.ListPayam.Add(new clsPayam(clsPayam.EnTypePayam.Error, ex.Message, 0));
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Encodes LockValues into a 256-byte buffer, the inverse of getclsLockValues. For V8 it
        /// fills the buffer from index 255 down to 0. Each of five segments gets a random key digit
        /// j, placed just above it; the segment's fields are concatenated, scrambled with
        /// ChangeString(setEnChangeString(j)) and written in reverse; the gaps hold random digits,
        /// so two writes of the same values give different buffers. For V7 it builds the plain text
        /// layout and pads the rest with zero bytes. Any other version throws.
        /// </summary>
        private bool setClsLockValues(out byte[] value, Utilities.clsLockValues LockValues)
        {
            value = new byte[256];

            bool success = false;
            int index = bOffsetKey_6;//255
            int index2 = 0;
            Random randomNumber = new Random();
            byte j = 0;
            string str1 = "";
            if (LockValues.Versions == Utilities.clsLockValues.EnVsions.V8)
            {
                #region v8
                // Runs once, for index 255 only, writing the key digit of the last segment; on
                // exit index is 254.
                for (index = bOffsetKey_6; index >= bOffsetKey_6; index--)
                {
                    // Next(0, 9) returns 0 to 8, and the digit is stored by its character code, so
                    // key and filler bytes are the characters '0' to '8'.
                    j = Convert.ToByte(randomNumber.Next(0, 9));
                    string strRandom = j.ToString();
                    value[index] = Convert.ToByte(strRandom[0]);
                }
                // Last segment, 20 characters: four two-digit enums, then Tablet, Demo, Versions
                // and ExecutionCount. Tablet must be two characters and Demo and ExecutionCount
                // four each to fill 254 down to 235 exactly; a shorter string makes s2[index2]
                // throw.
                string[] strArray = new string[8];
                strArray[0] = Utilities.clsMath.val_intEnum(LockValues.MultiCorporation).ToString("00");
                strArray[1] = Utilities.clsMath.val_intEnum(LockValues.V29).ToString("00");
                strArray[2] = Utilities.clsMath.val_intEnum(LockValues.Mobile).ToString("00");
                strArray[3] = Utilities.clsMath.val_intEnum(LockValues.V30).ToString("00");
                strArray[4] = LockValues.Tablet;
                strArray[5] = LockValues.Demo;
                strArray[6] = Utilities.clsMath.val_intEnum(LockValues.Versions).ToString("00");
                strArray[7] = LockValues.ExecutionCount;
                string s = string.Concat(strArray);
                // j is still the digit just written at 255, so the reader finds this segment's
                // mode at bOffsetKey_6.
                string s2 = ChangeString(s, setEnChangeString(j));
                index2 = 0;
                // s2[0] goes to 254, s2[1] to 253 and so on, so the segment is stored reversed;
                // the reader undoes this with ReverseString before UnChangeString.
                while (index > bOffsetFree6)
                {
                    value[index] = Convert.ToByte(s2[index2]);
                    index--;
                    index2++;
                }


                // Filler digits from 234 down to 211, then the key digit for the next segment at
                // 210.
                for (; index > bOffsetKey_5; index--)
                {
                    int num3 = randomNumber.Next(0, 9);
                    str1 = num3.ToString();
                    value[index] = Convert.ToByte(str1[0]);
                }
                while (index >= bOffsetKey_5)
                {
                    j = Convert.ToByte(randomNumber.Next(0, 9));
                    string str3 = j.ToString();
                    value[index] = Convert.ToByte(str3[0]);
                    index--;
                }

                // Fourth segment, 16 characters written from 209 down to 194: CodeSer 3..5, R1
                // 6..8 and five two-digit enums.
                string[] strArrayVer28 = new string[7];
                strArrayVer28[0] = LockValues.CodeSer.Substring(3, 3);
                strArrayVer28[1] = LockValues.R1.Substring(6, 3);
                strArrayVer28[2] = Utilities.clsMath.val_intEnum(LockValues.WebAssistant).ToString("00");
                strArrayVer28[3] = Utilities.clsMath.val_intEnum(LockValues.Chart).ToString("00");
                strArrayVer28[4] = Utilities.clsMath.val_intEnum(LockValues.V27).ToString("00");
                strArrayVer28[5] = Utilities.clsMath.val_intEnum(LockValues.V11).ToString("00");
                strArrayVer28[6] = Utilities.clsMath.val_intEnum(LockValues.V28).ToString("00");
                string s4 = string.Concat(strArrayVer28);
                s2 = ChangeString(s4, this.setEnChangeString(j));
                index2 = 0;
                while (index > bOffsetFree5)
                {
                    value[index] = Convert.ToByte(s2[index2]);
                    index--;
                    index2++;
                }
                for (; index > bOffsetKey_4; index--)
                {
                    int num = randomNumber.Next(0, 9);
                    string str7 = num.ToString();
                    value[index] = Convert.ToByte(str7[0]);
                }
                while (index >= bOffsetKey_4)
                {
                    j = Convert.ToByte(randomNumber.Next(0, 9));
                    string str9 = j.ToString();
                    value[index] = Convert.ToByte(str9[0]);
                    index--;
                }
                // The digit written at 165 is replaced in j by the key written at 133 before any
                // segment is built, so the third segment's mode comes from position 133, where the
                // reader looks.
                for (; index > bOffsetKey_3; index--)
                {
                    int num = randomNumber.Next(0, 9);
                    string str11 = num.ToString();
                    value[index] = Convert.ToByte(str11[0]);
                }
                while (index >= bOffsetKey_3)
                {
                    j = Convert.ToByte(randomNumber.Next(0, 9));
                    string str13 = j.ToString();
                    value[index] = Convert.ToByte(str13[0]);
                    index--;
                }
                // Third segment, 15 characters from 132 down to 118: R1 3..5 and six two-digit
                // enums.
                string[] strArrayVer29 = new string[7];
                strArrayVer29[0] = LockValues.R1.Substring(3, 3);
                strArrayVer29[1] = Utilities.clsMath.val_intEnum(LockValues.RestaurantAssistant).ToString("00");
                strArrayVer29[2] = Utilities.clsMath.val_intEnum(LockValues.Dramatic).ToString("00");
                strArrayVer29[3] = Utilities.clsMath.val_intEnum(LockValues.GPS).ToString("00");
                strArrayVer29[4] = Utilities.clsMath.val_intEnum(LockValues.Perennial).ToString("00");
                strArrayVer29[5] = Utilities.clsMath.val_intEnum(LockValues.SaleAssistant).ToString("00");
                strArrayVer29[6] = Utilities.clsMath.val_intEnum(LockValues.E_CRM).ToString("00");
                string s6 = string.Concat(strArrayVer29);
                s2 = ChangeString(s6, this.setEnChangeString(j));
                index2 = 0;
                while (index > bOffsetFree3)
                {
                    value[index] = Convert.ToByte(s2[index2]);
                    index--;
                    index2++;
                }
                for (; index > bOffsetKey_2; index--)
                {
                    int num1 = randomNumber.Next(0, 9);
                    string str15 = num1.ToString();
                    value[index] = Convert.ToByte(str15[0]);
                }
                while (index >= bOffsetKey_2)
                {
                    j = Convert.ToByte(randomNumber.Next(0, 9));
                    string str17 = j.ToString();
                    value[index] = Convert.ToByte(str17[0]);
                    index--;
                }
                // Second segment, 15 characters from 88 down to 74: CodeSer 0..2 and six two-digit
                // enums.
                string strVer20 = "";

                strVer20 = LockValues.CodeSer.Substring(0, 3)
                + Utilities.clsMath.val_intEnum(LockValues.StockHolder).ToString("00")
                + Utilities.clsMath.val_intEnum(LockValues.LevelAfloat).ToString("00")
                + Utilities.clsMath.val_intEnum(LockValues.Dashboard).ToString("00")
                + Utilities.clsMath.val_intEnum(LockValues.Stipend).ToString("00")
                + Utilities.clsMath.val_intEnum(LockValues.Visitor).ToString("00")
                + Utilities.clsMath.val_intEnum(LockValues.Network).ToString("00");

                s2 = ChangeString(strVer20, setEnChangeString(j));
                index2 = 0;
                while (index > bOffsetFree2)
                {
                    value[index] = Convert.ToByte(s2[index2]);
                    index--;
                    index2++;
                }

                for (; index > bOffsetKey_1; index--)
                {
                    string str19 = randomNumber.Next(0, 9).ToString();
                    value[index] = Convert.ToByte(str19[0]);
                }
                while (index >= bOffsetKey_1)
                {
                    j = Convert.ToByte(randomNumber.Next(0, 9));
                    string str21 = j.ToString();
                    value[index] = Convert.ToByte(str21[0]);
                    index--;
                }
                // First segment, 15 characters from 42 down to 28: R1 0..2, ShLock as a two-digit
                // number and five two-digit slots; index2 = 7 fills the slot the reader discards
                // with "07".
                index2 = 7;
                string[] strArrayVer30 = new string[7];
                strArrayVer30[0] = LockValues.R1.Substring(0, 3);
                strArrayVer30[1] = Utilities.clsMath.val_int(LockValues.ShLock).ToString("00");
                strArrayVer30[2] = Utilities.clsMath.val_intEnum(LockValues.Commercial).ToString("00");
                strArrayVer30[3] = Utilities.clsMath.val_intEnum(LockValues.V18).ToString("00");
                strArrayVer30[4] = index2.ToString("00");
                strArrayVer30[5] = Utilities.clsMath.val_intEnum(LockValues.V19).ToString("00");
                strArrayVer30[6] = Utilities.clsMath.val_intEnum(LockValues.Production).ToString("00");
                string s8 = string.Concat(strArrayVer30);
                s2 = ChangeString(s8, this.setEnChangeString(j));
                index2 = 0;
                while (index > bOffsetFree1)//index >= 28
                {
                    value[index] = Convert.ToByte(s2[index2]);
                    index--;
                    index2++;
                }
                // Bytes 27 down to 0 are filler digits.
                while (index >= 0)//index >= 0
                {
                    int num4 = randomNumber.Next(0, 9);
                    string str23 = num4.ToString();
                    value[index] = Convert.ToByte(str23[0]);
                    index--;
                }
                #endregion v8
                success = true;
            }
            else if (LockValues.Versions == Utilities.clsLockValues.EnVsions.V7)
            {
                #region v7
                // V7 core: the fifteen V7 enums as three-digit numbers (45 characters), placed
                // between R2 and R1 + R3. With nine-character R values this gives the 72-character
                // core that the reader expects.
                string strVer20 = string.Empty;
                strVer20 = string.Concat(new string[] {
                strVer20,
                Utilities.clsMath.val_intEnum(LockValues.V7Commercial).ToString("000"),
                Utilities.clsMath.val_intEnum(LockValues.v7Production).ToString("000"),
                Utilities.clsMath.val_intEnum(LockValues.V7Stone).ToString("000"),
                Utilities.clsMath.val_intEnum(LockValues.V7Network).ToString("000"),
                Utilities.clsMath.val_intEnum(LockValues.V7Stipend).ToString("000"),
                Utilities.clsMath.val_intEnum(LockValues.V7Dramatic).ToString("000"),
                Utilities.clsMath.val_intEnum(LockValues.V7LevelAfloat).ToString("000"),
                Utilities.clsMath.val_intEnum(LockValues.V7G).ToString("000"),
                Utilities.clsMath.val_intEnum(LockValues.V7AR).ToString("000"),
                Utilities.clsMath.val_intEnum(LockValues.V7KL).ToString("000"),
                Utilities.clsMath.val_intEnum(LockValues.V711).ToString("000"),
                Utilities.clsMath.val_intEnum(LockValues.V712).ToString("000"),
                Utilities.clsMath.val_intEnum(LockValues.V713).ToString("000"),
                Utilities.clsMath.val_intEnum(LockValues.V714).ToString("000"),
                Utilities.clsMath.val_intEnum(LockValues.V715).ToString("000")});
                string ConfigString = "";
                ConfigString = LockValues.R2 + strVer20 + LockValues.R1 + LockValues.R3;
                // Threads CodeSer into the core from the end: CodeSer[5] is appended, then each
                // earlier digit is inserted as far back as the digits already placed add up to.
                // e.g. for "123456", '6' is appended at index 72, '5' goes in at 73 - 6 = 67 and
                // '4' at 74 - 6 - 5 = 63. Every CodeSer character must be a digit or
                // Convert.ToInt16 throws.
                ConfigString = ConfigString.Insert(ConfigString.Length, LockValues.CodeSer[5].ToString());
                ConfigString = ConfigString.Insert(ConfigString.Length - Convert.ToInt16(LockValues.CodeSer[5].ToString()), LockValues.CodeSer[4].ToString());
                ConfigString = ConfigString.Insert((ConfigString.Length - Convert.ToInt16(LockValues.CodeSer[5].ToString())) - Convert.ToInt16(LockValues.CodeSer[4].ToString()), LockValues.CodeSer[3].ToString());
                ConfigString = ConfigString.Insert(((ConfigString.Length - Convert.ToInt16(LockValues.CodeSer[5].ToString())) - Convert.ToInt16(LockValues.CodeSer[4].ToString())) - Convert.ToInt16(LockValues.CodeSer[3].ToString()), LockValues.CodeSer[2].ToString());
                ConfigString = ConfigString.Insert((((ConfigString.Length - Convert.ToInt16(LockValues.CodeSer[5].ToString())) - Convert.ToInt16(LockValues.CodeSer[4].ToString())) - Convert.ToInt16(LockValues.CodeSer[3].ToString())) - Convert.ToInt16(LockValues.CodeSer[2].ToString()), LockValues.CodeSer[1].ToString());
                ConfigString = ConfigString.Insert(((((ConfigString.Length - Convert.ToInt16(LockValues.CodeSer[5].ToString())) - Convert.ToInt16(LockValues.CodeSer[4].ToString())) - Convert.ToInt16(LockValues.CodeSer[3].ToString())) - Convert.ToInt16(LockValues.CodeSer[2].ToString())) - Convert.ToInt16(LockValues.CodeSer[1].ToString()), LockValues.CodeSer[0].ToString());
                // Left-pads the counter with zeros to four characters, e.g. "12" becomes "0012"; a
                // longer count is not cut. A blank count becomes four spaces, the placeholder the
                // reader leaves in place.
                if (LockValues.ExecutionCount.Trim() != "")
                {
                    for (int i = LockValues.ExecutionCount.Length + 1; i <= 4; i++)
                    {
                        LockValues.ExecutionCount = "0" + LockValues.ExecutionCount;
                    }
                }
                else
                {
                    LockValues.ExecutionCount = "    ";
                }
                string strFirstConfig = "";

                // ShLock, the counter and Demo follow the core; the reader treats characters
                // 78..83 as ShLock and counter and 84..87 as Demo.
                strFirstConfig = ConfigString + LockValues.ShLock.Trim() + LockValues.ExecutionCount + LockValues.Demo + strFirstConfig;
                int px = 0;
                while (px < strFirstConfig.Length)
                {
                    value[px] = Convert.ToByte(strFirstConfig[px]);
                    px++;
                }
                // The rest of the buffer is zero bytes, so the reader sees only the text and takes
                // the V7 branch as long as it is at most 90 characters.
                while (px < value.Length)
                {
                    value[px] = Convert.ToByte('\0');
                    px++;
                }
                #endregion v7
                success = true;
            }
            else
            {
                throw new Exception("**********************");
            }
            return success;
        }

        private byte ToByte(int p)
        {
            return Convert.ToByte(p);
        }

        /// <summary>
        /// Returns the four characters unchanged, spaces included.
        /// </summary>
        private string GetExecutionCount(string p)
        {
            return p;
        }

        /// <summary>
        /// Turns the two-digit version field into EnVsions. The enum cast accepts any integer, so a
        /// value outside the declared members passes here and is rejected only by readLock's
        /// comparison with the requested version.
        /// </summary>
        private Utilities.clsLockValues.EnVsions GetVersions(string p)
        {
            try
            {
                return (Utilities.clsLockValues.EnVsions)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error 16#1");
            }
        }

        /// <summary>
        /// Demo is kept as text.
        /// </summary>
        private string GetDemo(string p)
        {
            return p;
        }

        /// <summary>
        /// Normalises to two digits, e.g. "7" becomes "07", the width setClsLockValues needs for
        /// this field.
        /// </summary>
        private string GetTablet(string p)
        {
            return Utilities.clsMath.val_int(p).ToString("00");
        }

        /// <summary>
        /// Like the other Get methods, casts the parsed number to its enum without a range check
        /// and replaces any conversion exception with a fixed code, which getclsLockValues logs as
        /// it abandons the decode.
        /// </summary>
        private Utilities.clsLockValues.EnV30 GetVer30(string p)
        {
            try
            {
                return (Utilities.clsLockValues.EnV30)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error 30#1");
            }
        }

        private Utilities.clsLockValues.EnMobile GetMobile(string p)
        {
            try
            {
                return (Utilities.clsLockValues.EnMobile)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error 13#1");
            }
        }

        private Utilities.clsLockValues.EnV29 GetVer29(string p)
        {
            try
            {
                return (Utilities.clsLockValues.EnV29)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error 29#1");
            }
        }

        /// <summary>
        /// Reads the first field of the last segment.
        /// </summary>
        private Utilities.clsLockValues.EnMultiCorporation GetMultiCorporation(string p)
        {
            try
            {
                return (Utilities.clsLockValues.EnMultiCorporation)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error 12#1");
            }
        }

        private Utilities.clsLockValues.EnV28 GetVer28(string p)
        {
            try
            {
                return (Utilities.clsLockValues.EnV28)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error 28#1");
            }
        }

        private Utilities.clsLockValues.EnV11 GetArchive(string p)
        {
            try
            {
                return (Utilities.clsLockValues.EnV11)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error 11#1");
            }
        }

        private Utilities.clsLockValues.EnV27 GetVer27(string p)
        {
            try
            {
                return (Utilities.clsLockValues.EnV27)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error 279#1");
            }
        }

        /// <summary>
        /// readLock accepts a decode only if Chart is not non.
        /// </summary>
        private Utilities.clsLockValues.EnChart GetChart(string p)
        {
            try
            {
                return (Utilities.clsLockValues.EnChart)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error 10#1");
            }
        }

        private Utilities.clsLockValues.EnWebAssistant GetVer26(string p)
        {
            try
            {
                return (Utilities.clsLockValues.EnWebAssistant)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error 26#1");
            }
        }

        private Utilities.clsLockValues.En_CRM GetSMS(string p)
        {
            try
            {
                return (Utilities.clsLockValues.En_CRM)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error 9#1");
            }
        }

        private Utilities.clsLockValues.EnSaleAssistant GetVer25(string p)
        {
            try
            {
                return (Utilities.clsLockValues.EnSaleAssistant)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error 25#1");
            }
        }

        /// <summary>
        /// readLock accepts a decode only if Perennial is not non.
        /// </summary>
        private Utilities.clsLockValues.EnPerennial GetPerennial(string p)
        {
            try
            {
                return (Utilities.clsLockValues.EnPerennial)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error 8#1");
            }
        }

        private Utilities.clsLockValues.EnGPS GetVer24(string p)
        {
            try
            {
                return (Utilities.clsLockValues.EnGPS)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error 24#1");
            }
        }

        private Utilities.clsLockValues.EnDramatic GetDramatic(string p)
        {
            try
            {
                return (Utilities.clsLockValues.EnDramatic)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error 7#1");
            }
        }

        private Utilities.clsLockValues.EnRestaurantAssistant GetVer23(string p)
        {
            try
            {
                return (Utilities.clsLockValues.EnRestaurantAssistant)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error 23#1");
            }
        }

        private Utilities.clsLockValues.EnStipend GetStipend(string p)
        {
            try
            {
                return (Utilities.clsLockValues.EnStipend)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error 5#1");
            }
        }

        private Utilities.clsLockValues.EnNetwork GetNetwork(string p)
        {
            try
            {
                return (Utilities.clsLockValues.EnNetwork)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error 6#1");
            }
        }

        private Utilities.clsLockValues.EnVisitor GetVisitor(string p)
        {
            try
            {
                return (Utilities.clsLockValues.EnVisitor)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error 22#1");
            }
        }

        /// <summary>
        /// readLock accepts a decode only if Dashboard is not non.
        /// </summary>
        private Utilities.clsLockValues.EnDashboard GetDashboard(string p)
        {
            try
            {
                return (Utilities.clsLockValues.EnDashboard)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error 21#1");
            }
        }

        /// <summary>
        /// readLock accepts a decode only if LevelAfloat is not non.
        /// </summary>
        private Utilities.clsLockValues.EnLevelAfloat GetLevelAfloat(string p)
        {
            try
            {
                return (Utilities.clsLockValues.EnLevelAfloat)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error 4#1");
            }
        }

        /// <summary>
        /// Fills StockHolder; the method is named after its slot in the second segment.
        /// </summary>
        private Utilities.clsLockValues.EnStockHolder GetVer20(string p)
        {
            try
            {
                return (Utilities.clsLockValues.EnStockHolder)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error 20#1");
            }
        }

        private Utilities.clsLockValues.EnProduction GetProduction(string p)
        {
            try
            {
                return (Utilities.clsLockValues.EnProduction)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error 3#1");
            }
        }

        private Utilities.clsLockValues.EnV19 GetVer19(string p)
        {
            try
            {
                return (Utilities.clsLockValues.EnV19)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error 19#1");
            }
        }

        private Utilities.clsLockValues.EnV18 GetVer18(string p)
        {
            try
            {
                return (Utilities.clsLockValues.EnV18)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error 18#1");
            }
        }

        /// <summary>
        /// readLock rejects a decode whose Commercial is non or BSnon.
        /// </summary>
        private Utilities.clsLockValues.EnCommercialStone GetCommercialStone(string p)
        {
            try
            {
                return (Utilities.clsLockValues.EnCommercialStone)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("1#100");
            }
        }

        /// <summary>
        /// The V7 readers below follow the same cast-and-rethrow pattern for the three-digit fields
        /// of the V7 layout.
        /// </summary>
        private Utilities.clsLockValues.V7En15 GetV715(string p)
        {
            try
            {
                return (Utilities.clsLockValues.V7En15)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error V7 15#1");
            }
        }

        private Utilities.clsLockValues.V7En14 GetV714(string p)
        {
            try
            {
                return (Utilities.clsLockValues.V7En14)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error V7 14#1");
            }
        }

        private Utilities.clsLockValues.V7En13 GetV713(string p)
        {
            try
            {
                return (Utilities.clsLockValues.V7En13)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error V7 13#1");
            }
        }

        private Utilities.clsLockValues.V7En12 GetV712(string p)
        {
            try
            {
                return (Utilities.clsLockValues.V7En12)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error V7 12#1");
            }
        }

        private Utilities.clsLockValues.V7En11 GetV711(string p)
        {
            try
            {
                return (Utilities.clsLockValues.V7En11)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error V7 11#1");
            }
        }

        private Utilities.clsLockValues.V7EnKL GetV7KL(string p)
        {
            try
            {
                return (Utilities.clsLockValues.V7EnKL)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error V7 kl#1");
            }
        }

        private Utilities.clsLockValues.V7EnAR GetV7AR(string p)
        {
            try
            {
                return (Utilities.clsLockValues.V7EnAR)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error V7 AR#1");
            }
        }

        private Utilities.clsLockValues.V7EnG GetV7G(string p)
        {
            try
            {
                return (Utilities.clsLockValues.V7EnG)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error V7 G#1");
            }
        }

        private Utilities.clsLockValues.V7EnLevelAfloat GetV7LevelAfloat(string p)
        {
            try
            {
                return (Utilities.clsLockValues.V7EnLevelAfloat)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error V7 LevelAfloat#1");
            }
        }

        private Utilities.clsLockValues.V7EnDramatic GetV7Dramatic(string p)
        {
            try
            {
                return (Utilities.clsLockValues.V7EnDramatic)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error V7 Dramatic#1");
            }
        }

        private Utilities.clsLockValues.V7EnStipend GetV7Stipend(string p)
        {
            try
            {
                return (Utilities.clsLockValues.V7EnStipend)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error V7 EnStipend#1");
            }
        }

        private Utilities.clsLockValues.V7EnNetwork GetV7Network(string p)
        {
            try
            {
                return (Utilities.clsLockValues.V7EnNetwork)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error V7 Network#1");
            }
        }

        private Utilities.clsLockValues.V7EnStone GetV7Stone(string p)
        {
            try
            {
                return (Utilities.clsLockValues.V7EnStone)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error V7 Stone#1");
            }
        }

        private Utilities.clsLockValues.V7EnProduction GetV7Production(string p)
        {
            try
            {
                return (Utilities.clsLockValues.V7EnProduction)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error V7 Production#1");
            }
        }

        private Utilities.clsLockValues.V7EnCommercial GetV7Commercial(string p)
        {
            try
            {
                return (Utilities.clsLockValues.V7EnCommercial)(Utilities.clsMath.val_int(p));
            }
            catch
            {
                throw new Exception("Error V7 Commercial#1");
            }
        }

        /// <summary>
        /// Six reversible rearrangements used to scramble V8 segments; ChangeString applies one and
        /// UnChangeString undoes it. For "ABCDE": Rev and halfRev give "EDCBA", half gives "CDEAB",
        /// halfRevLeft gives "EDCAB" and halfRevRight gives "CDEBA".
        /// </summary>
        public enum EnChangeString
        {
            non = 0,
            Rev = 0x01,
            half = 0x02,
            halfRev = 0x03,
            halfRevLeft = 0x04,
            halfRevRight = 0x05,
        }
        /// <summary>
        /// Maps a key digit to a mode: 0 halfRevLeft, 1 Rev, 2 and 4 non, 3 and 5 halfRevRight, 6
        /// and 8 halfRev, 7 and 9 half. Writer and reader call it with the same stored digit, which
        /// is what lets UnChangeString undo ChangeString.
        /// </summary>
        private EnChangeString setEnChangeString(int ran)
        {
            EnChangeString EChangeSting = EnChangeString.non;

            int e1 = ran % 2;

            if (e1 == 0)
            {
                if (ran == 0)
                {
                    EChangeSting = EnChangeString.halfRevLeft;
                }
                else if (2 <= ran && ran <= 4)
                {
                    EChangeSting = EnChangeString.non;
                }
                else
                {
                    EChangeSting = EnChangeString.halfRev;
                }
            }
            else
            {
                if (ran == 1)
                {
                    EChangeSting = EnChangeString.Rev;
                }
                else if (3 <= ran && ran <= 5)
                {
                    EChangeSting = EnChangeString.halfRevRight;
                }
                else
                {
                    EChangeSting = EnChangeString.half;
                }
            }

            return EChangeSting;
        }
        /// <summary>
        /// rem is half the length rounded down; Length / 2 is integer division before val_double,
        /// so Math.Floor changes nothing. Each mode moves the first rem characters behind the rest
        /// and may reverse either part, e.g. "ABCDE" with half: rem 2, "CDE" + "AB" = "CDEAB".
        /// </summary>
        private string ChangeString(string str, EnChangeString EChangeString)
        {
            string strtmp = string.Empty;
            int SLen;

            double rem;



            switch (EChangeString)
            {
                case EnChangeString.non:
                    strtmp = str;
                    break;
                case EnChangeString.Rev:
                    strtmp = Utilities.clsStaticFunction.ReverseString(str);
                    break;
                case EnChangeString.halfRev:
                    SLen = str.ToString().Length;
                    rem = Math.Floor(Utilities.clsMath.val_double(str.ToString().Length / 2));

                    strtmp = Utilities.clsStaticFunction.ReverseString(str.Substring((int)(rem), (int)(SLen - rem)));
                    strtmp += Utilities.clsStaticFunction.ReverseString(str.Substring(0, (int)(rem)));

                    break;
                case EnChangeString.half:
                    SLen = str.ToString().Length;
                    rem = Math.Floor(Utilities.clsMath.val_double(SLen / 2));

                    strtmp = str.Substring((int)(rem), (int)(SLen - rem));
                    strtmp += str.Substring(0, (int)(rem));
                    break;
                case EnChangeString.halfRevLeft:
                    SLen = str.Length;
                    rem = Math.Floor(Utilities.clsMath.val_double(str.ToString().Length / 2));

                    strtmp = Utilities.clsStaticFunction.ReverseString(str.Substring((int)(rem), (int)(SLen - rem)));
                    strtmp += str.Substring(0, (int)(rem));
                    break;
                case EnChangeString.halfRevRight:
                    SLen = str.Length;
                    rem = Math.Floor(Utilities.clsMath.val_double(str.ToString().Length / 2));

                    strtmp = str.Substring((int)(rem), (int)(SLen - rem));
                    strtmp += Utilities.clsStaticFunction.ReverseString(str.Substring(0, (int)(rem)));
                    break;
            }

            return strtmp;
        }
        /// <summary>
        /// Inverse of ChangeString for the same mode: the moved front part is now the last rem
        /// characters of the input. Math.Ceiling is also applied after integer division, so rem is
        /// the rounded-down half here too, e.g. "CDEAB" with half gives "AB" + "CDE" = "ABCDE".
        /// </summary>
        private string UnChangeString(string str, EnChangeString EChangeString)
        {
            string strtmp = string.Empty;
            int SLen;
            double rem;

            switch (EChangeString)
            {

                case EnChangeString.non:
                    strtmp = str;
                    break;
                case EnChangeString.Rev:
                    strtmp = Utilities.clsStaticFunction.ReverseString(str);
                    break;
                // e.g. "EDCAB": the last two characters "AB" go first and the reversed "EDC"
                // follows, giving "ABCDE".
                case EnChangeString.halfRevLeft:
                    SLen = Utilities.clsStaticFunction.ToStringNull(str, true).Length;
                    rem = Math.Ceiling(Utilities.clsMath.val_double(Utilities.clsStaticFunction.ToStringNull(str, true).Length / 2));

                    strtmp = str.Substring((int)(SLen - rem), (int)rem);
                    strtmp += Utilities.clsStaticFunction.ReverseString(str.Substring(0, (int)(SLen - rem)));
                    break;
                case EnChangeString.half:
                    SLen = Utilities.clsStaticFunction.ToStringNull(str, true).Length;
                    rem = Math.Ceiling(Utilities.clsMath.val_double(Utilities.clsStaticFunction.ToStringNull(str, true).Length / 2));

                    strtmp = str.Substring((int)(SLen - rem), (int)rem);
                    strtmp += str.Substring(0, (int)(SLen - rem));
                    break;
                case EnChangeString.halfRevRight:
                    SLen = Utilities.clsStaticFunction.ToStringNull(str, true).Length;
                    rem = Math.Floor(Utilities.clsMath.val_double(Utilities.clsStaticFunction.ToStringNull(str, true).Length / 2));

                    strtmp = Utilities.clsStaticFunction.ReverseString(str.Substring((int)(SLen - rem), (int)rem));
                    strtmp += str.Substring(0, (int)(SLen - rem));
                    break;
                case EnChangeString.halfRev:
                    SLen = Utilities.clsStaticFunction.ToStringNull(str, true).Length;
                    rem = Math.Floor(Utilities.clsMath.val_double(Utilities.clsStaticFunction.ToStringNull(str, true).Length / 2));

                    strtmp = Utilities.clsStaticFunction.ReverseString(str.Substring((int)(SLen - rem), (int)rem));
                    strtmp += Utilities.clsStaticFunction.ReverseString(str.Substring(0, (int)(SLen - rem)));
                    break;
            }
            return strtmp;
        }
        /// <summary>
        /// Cuts len characters at index out of str and returns them, so repeated calls at index 0
        /// read consecutive fields; throws if str is shorter than index + len.
        /// </summary>
        private string SubAndRemoveString(ref string str, int index, int len)
        {
            string sReturn = str.Substring(index, len);
            str = str.Remove(index, len);
            return sReturn;
        }
        /// <summary>
        /// Derives the nine-digit check value that readLock compares with the stored R1, from the
        /// first six characters of a code. Each character enters as its character code
        /// (Convert.ToInt32 on a char); the values are permuted, combined in pairs as sum and
        /// product mod 10, squared mod 10 and rearranged into nine digits.
        /// </summary>
        public string ramz2(string sCode)
        {
            string strReturn = "";
            // A code that val_long reads as 0 gives an empty string; a non-zero code shorter than
            // six characters throws at the array setup.
            if (Utilities.clsMath.val_long(sCode) == 0)
            {
                return "";
            }

            int[] arrays = new int[9] { Convert.ToInt32(sCode[0]), Convert.ToInt32(sCode[1]), Convert.ToInt32(sCode[2]), Convert.ToInt32(sCode[3]), Convert.ToInt32(sCode[4]), Convert.ToInt32(sCode[5]), 0, 0, 0 }; ;

            int tmp = 0, i = 0, j = 0;

            // Worked example for "123456": the codes 49..54 become 52, 51, 54, 49, 49, 50, 53, 0,
            // 0 after the swaps and the shift. The pair step gives 3, 2, 3, 6, 9, 0, with position
            // 6 at 53² mod 10 = 9. The squares give 9, 4, 9, 6, 1, 0, 1, and the final
            // rearrangement returns "949617011".
            tmp = arrays[0];
            arrays[0] = arrays[3];
            arrays[3] = tmp;
            tmp = arrays[1];
            arrays[1] = arrays[2];
            arrays[2] = arrays[5];
            arrays[5] = arrays[4];
            arrays[4] = tmp;
            // Shifts positions 3..5 up into 4..6, so position 6 takes the value that was at 5 and
            // position 3 keeps its value.
            for (i = 6; i > 3; i--)
            {
                arrays[i] = arrays[i - 1];
            }

            tmp = arrays[0];
            arrays[0] = (arrays[0] + arrays[1]) % 10;
            arrays[1] = tmp * arrays[1] % 10;
            tmp = arrays[2];
            arrays[2] = (arrays[2] + arrays[3]) % 10;
            arrays[3] = tmp * arrays[3] % 10;
            tmp = arrays[4];
            arrays[4] = (arrays[4] + arrays[5]) % 10;
            arrays[5] = tmp * arrays[5] % 10;

            // Position 6 is squared here and again below, so it ends as the fourth power mod 10 of
            // the value it held.
            arrays[6] = (int)(Math.Pow(arrays[6], 2) % 10);
            arrays[0] = (int)(Math.Pow(arrays[0], 2) % 10);
            arrays[1] = (int)(Math.Pow(arrays[1], 2) % 10);
            arrays[2] = (int)(Math.Pow(arrays[2], 2) % 10);
            arrays[3] = (int)(Math.Pow(arrays[3], 2) % 10);
            arrays[4] = (int)(Math.Pow(arrays[4], 2) % 10);
            arrays[5] = (int)(Math.Pow(arrays[5], 2) % 10);
            arrays[6] = (int)(Math.Pow(arrays[6], 2) % 10);

            // Positions 7 and 8 are filled from 5 and 6 before those are overwritten, which is why
            // this order matters.
            arrays[8] = (arrays[5] + arrays[6]) % 10;
            arrays[7] = (arrays[6]);
            arrays[6] = (arrays[5]);
            arrays[5] = (arrays[4] + arrays[3]) % 10;
            for (j = 0; j < 9; j++)
            {
                strReturn += arrays[j].ToString();
            }
            return strReturn;
        }


        /// <summary>
        /// Formats each message as its text, then " [code] " when the code is positive, then the
        /// type name unless it is Information; e.g. an Error with code 3 reads "text [3] Error".
        /// </summary>
        public List<string> GetListStrPayam()
        {
            List<string> lstStr = new List<string>();
            foreach (clsPayam item in this.ListPayam)
            {
                lstStr.Add(item.Message + (item.MessageCode > 0 ? " [" + item.MessageCode + "] " : "") + (item.TypePayam == clsPayam.EnTypePayam.Information ? "" : item.TypePayam.ToString()));

            }
            return lstStr;
        }

        /// <summary>
        /// Checks an activation pass against a Ramz from CreateRamzExecutionCount and, on a match,
        /// stores the execution count carried in the pass. Ramz must decode to LockCodeSer, and
        /// pass must be 6 or 8 characters after Trim. A six-character expected value is derived
        /// from CodeSer digits 1..4 and the four keys in Ramz. An eight-character pass also carries
        /// four count digits, and its other four characters are compared with the first four of the
        /// derived value. On a match the count is written through writeExecution without a
        /// decrement.
        /// </summary>
        public bool CompareRamzExecutionCount(Utilities.clsLockValues pLockValues, ref string newExecutionCount, string LockCodeSer, string Ramz, string pass, EnFormState EFormState)
        {
            if (pass.Trim().Length != 6 && pass.Trim().Length != 8)
            {
                return false;
            }
            string strRamz = "";
            string strCode = "";
            ArrayList listKey = new ArrayList();
            long number = 0;
            // Stops once the derived value has six characters, or four when pass has four (the
            // eight-character case after it is split). A shorter result runs the derivation again
            // from the current number, and strCode is computed only on the first pass.
            while (strRamz.Trim().Length < 6 && (strRamz.Trim().Length != 4 || pass.Trim().Length != 4))
            {
                strRamz = "";
                newExecutionCount = "0000";
                if (strCode == "")
                {
                    listKey = new ArrayList();
                    // Undoes CreateRamzExecutionCount: positions 4, 9, 0, 7, 6 and 2 hold CodeSer
                    // digits minus one, and positions 1, 3, 5 and 8 hold the keys. e.g. Ramz
                    // "2253044351" gives strCode "123456" and keys 2, 3, 4, 5.
                    strCode = (Utilities.clsMath.val_int(Ramz.Substring(4, 1)) + 1).ToString();
                    strCode += (Utilities.clsMath.val_int(Ramz.Substring(9, 1)) + 1).ToString();
                    strCode += (Utilities.clsMath.val_int(Ramz.Substring(0, 1)) + 1).ToString();
                    strCode += (Utilities.clsMath.val_int(Ramz.Substring(7, 1)) + 1).ToString();
                    strCode += (Utilities.clsMath.val_int(Ramz.Substring(6, 1)) + 1).ToString();
                    strCode += (Utilities.clsMath.val_int(Ramz.Substring(2, 1)) + 1).ToString();
                    listKey.Add(Utilities.clsMath.val_int(Ramz.Substring(1, 1)));
                    listKey.Add(Utilities.clsMath.val_int(Ramz.Substring(3, 1)));
                    listKey.Add(Utilities.clsMath.val_int(Ramz.Substring(5, 1)));
                    listKey.Add(Utilities.clsMath.val_int(Ramz.Substring(8, 1)));
                    // A Ramz made for another code ends the check here.
                    if (LockCodeSer.Trim() != strCode)
                    {
                        return false;
                    }
                    // The start value is CodeSer digits 1..4, i.e. 2345 in the example.
                    number = Utilities.clsMath.val_long(strCode.Substring(1, 4));
                    strRamz = number.ToString();
                }
                // A key above 1 appends number × key, then the text is cut to six characters: 2345
                // and 2345 × 2 = 4690 give "23454690", which becomes "234546".
                if (Utilities.clsMath.val_int(listKey[0]) > 1)
                {
                    strRamz += Math.Abs(Utilities.clsMath.val_long(number) * Utilities.clsMath.val_int(listKey[0])).ToString();
                }
                strRamz = strRamz.Trim().Length > 6 ? strRamz.Trim().Substring(0, 6) : strRamz.Trim();
                number = Math.Abs(Utilities.clsMath.val_long(strRamz));
                string strLeft = "";
                // Puts the last digit first and appends the rest reversed, which reverses the
                // whole number: 234546 becomes 645432.
                string strRight = number.ToString().Substring(number.ToString().Length - 1, 1);
                for (int i = number.ToString().Length - 1; i > 0; i--)
                {
                    strLeft += number.ToString().Substring(i - 1, 1);
                }
                number = Utilities.clsMath.val_long(strRight + strLeft);
                // The second key, when above 1, is used as an exponent on a double, formatted with
                // "000000"; only the first six characters are kept.
                if (Utilities.clsMath.val_int(listKey[1]) > 1)
                {
                    strRamz = Math.Abs(Math.Pow(Utilities.clsMath.val_double(number), Utilities.clsMath.val_double(listKey[1]))).ToString("000000");
                }
                strRamz = strRamz.Trim().Length > 6 ? strRamz.Trim().Substring(0, 6) : strRamz.Trim();
                number = Math.Abs(Utilities.clsMath.val_long(strRamz));
                // Splits the digits into halves, the right half taking the extra digit for odd
                // lengths. The left half times factorLeft is the first part, and that product
                // times factorRight is the second.
                int half = number.ToString().Length;
                half /= 2;
                strLeft = number.ToString().Substring(0, half);
                strRight = number.ToString().Substring(half, number.ToString().Length - half);
                // Defaults of 2 and 3, replaced by the third and fourth keys when those are above
                // 1.
                int factorLeft = 2;
                int factorRight = 3;
                if (Utilities.clsMath.val_int(listKey[2]) > 1)
                {
                    factorLeft = Utilities.clsMath.val_int(listKey[2]);
                }
                if (Utilities.clsMath.val_int(listKey[3]) > 1)
                {
                    factorRight = Utilities.clsMath.val_int(listKey[3]);
                }
                // The "##" format writes 0 as an empty string, which shortens strRamz.
                strLeft = Math.Abs(Utilities.clsMath.val_long(strLeft) * factorLeft).ToString("##");
                strRight = Math.Abs(Utilities.clsMath.val_long(strLeft) * factorRight).ToString("##");
                strRamz = strLeft + strRight;
                strRamz = strRamz.Trim().Length > 6 ? strRamz.Trim().Substring(0, 6) : strRamz.Trim();
                strLeft = "";
                // Only a pass longer than six characters with a six-character derived value takes
                // this path. The count comes from pass positions 5, 0, 7 and 2; pass becomes
                // positions 1, 3, 4 and 6; and the derived value is cut to four characters, so
                // both sides compare at length four. e.g. pass "12345678" gives count "6183" and
                // comparison text "2457".
                if (pass.Trim().Length > 6 && pass.Trim().Length <= 8 && strRamz.Trim().Length >= 6)
                {
                    strLeft += pass.Substring(5, 1);
                    strLeft += pass.Substring(0, 1);
                    strLeft += pass.Substring(7, 1);
                    strLeft += pass.Substring(2, 1);
                    string strPass = pass;
                    pass = strPass.Substring(1, 1);
                    pass += strPass.Substring(3, 2);
                    pass += strPass.Substring(6, 1);
                    strRamz = strRamz.Substring(0, 4);
                }
                // Formatted with "0000" so the count has the four characters the storage layouts
                // expect.
                newExecutionCount = Utilities.clsMath.val_int(strLeft).ToString("0000");
            }
            if (pass.Trim() != strRamz.Trim())
            {
                return false;
            }
            // The caller's object receives the new count before it is written.
            pLockValues.ExecutionCount = newExecutionCount;
            return writeExecution(pLockValues, EFormState, false);
        }

        /// <summary>
        /// Writes ExecutionCount into UniKey user memory, optionally lowering it by one first. If
        /// objUniKey has no HID yet, the key is searched for again by pLockValues.HID. Sentinel
        /// types go through writeLock instead, which clears ListPayam and rewrites the whole
        /// licence, counter included. The returned value reflects building the buffer and the
        /// search; the outcome of the device write shows up only in ListPayam. writeLock calls back
        /// here only for UniKey types, so the two methods do not loop.
        /// </summary>
        public bool writeExecution(Utilities.clsLockValues pLockValues, EnFormState EFormState, bool Decrement)
        {
            bool success = false;
            uint status = 1;
            byte[] buffer = null;
            // e.g. "0012" becomes "0011"; the result is always formatted to at least four digits.
            if (Decrement)
            {
                pLockValues.ExecutionCount = (Utilities.clsMath.val_int(pLockValues.ExecutionCount) - 1).ToString("0000");
            }
            success = setClsLockValues2(out buffer, pLockValues);
            if (success == false)
            {
                this.AddPayam(status, " setValues انجام نشد", clsPayam.EnTypePayam.Error);
            }
            else
            {
                // An HID of 0 means this instance has not selected a UniKey yet, so findByHID
                // locates the one matching the stored HID.
                if (objUniKey.HID == 0)
                {
                    success = findByHID(pLockValues.ETypeLock, pLockValues.HID, EFormState);
                }
                if (success)
                {
                    if (pLockValues.ETypeLock == Utilities.EnTypeLock.uKeyNet || pLockValues.ETypeLock == Utilities.EnTypeLock.uKeyNetSource || pLockValues.ETypeLock == Utilities.EnTypeLock.uKeySingle || pLockValues.ETypeLock == Utilities.EnTypeLock.uKeySingleSource)
                    {
                        objUniKey.strWriteUser = buffer;
                        status = objUniKey.WriteUserMemory();
                        if (status != 0)
                        {
                            this.AddPayam(0, "ذخيره در UM انجام نشد", clsPayam.EnTypePayam.Error);
                        }
                    }
                    else
                    {
                        writeLock(pLockValues, pLockValues.ETypeLock, EFormState);
                    }
                }
            }
            return success;
        }

        /// <summary>
        /// Builds the ten-character Ramz that CompareRamzExecutionCount decodes. CodeSer digits 2,
        /// 5, 0, 4, 3 and 1, each minus one, go to positions 0, 2, 4, 6, 7 and 9, with four
        /// distinct random keys at positions 1, 3, 5 and 8. e.g. CodeSer "123456" with keys 2, 3,
        /// 4, 5 gives "2253044351".
        /// </summary>
        public string CreateRamzExecutionCount(string codeSer)
        {
            string strRamz = "";
            ArrayList listKey = new ArrayList();
            Random randomNumber = new Random();
            int number;
            // Draws until four different keys are found; Next(0, 9) yields 0..8 and 0 is skipped,
            // so the keys lie in 1..8.
            while (listKey.Count < 4)
            {
                number = randomNumber.Next(0, 9);
                if (number != 0 && listKey.Contains(number) == false)
                {
                    listKey.Add(number);
                }
            }
            strRamz = (Utilities.clsMath.val_int(codeSer.Substring(2, 1)) - 1).ToString();
            strRamz += listKey[0].ToString();
            strRamz += (Utilities.clsMath.val_int(codeSer.Substring(5, 1)) - 1).ToString();
            strRamz += listKey[1].ToString();
            strRamz += (Utilities.clsMath.val_int(codeSer.Substring(0, 1)) - 1).ToString();
            strRamz += listKey[2].ToString();
            strRamz += (Utilities.clsMath.val_int(codeSer.Substring(4, 1)) - 1).ToString();
            strRamz += (Utilities.clsMath.val_int(codeSer.Substring(3, 1)) - 1).ToString();
            strRamz += listKey[3].ToString();
            strRamz += (Utilities.clsMath.val_int(codeSer.Substring(1, 1)) - 1).ToString();
            return strRamz;
        }

        /// <summary>
        /// Walks the keys of one family until one reports the requested HID: the first findLock
        /// starts a search and later calls continue it. A key with another HID moves on to the next
        /// one; the first search that finds nothing, or cannot log on, ends the loop with false.
        /// Each findLock replaces objLockValues, so on success it describes the requested key.
        /// </summary>
        public bool findByHID(Utilities.EnTypeLock ETypeLock, uint HID, EnFormState EFormState)
        {
            bool FindNext = false;
            bool find = false;
            while (true)
            {
                // FindNext becomes true after the first call, so later calls continue the same
                // search instead of restarting it.
                find = findLock(ETypeLock, FindNext, EFormState);
                FindNext = true;
                if (find)
                {
                    if (this.objLockValues.HID == HID)
                    {
                        find = true;//exit while and find lock
                    }
                    else
                    {
                        continue;// other key found, search the next one
                    }
                }
                break;
            }
            return find;
        }

    }

}
