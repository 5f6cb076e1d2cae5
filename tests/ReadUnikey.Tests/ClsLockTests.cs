/*
 * Runs ClsLock with no key attached, so each search ends in a not-found message and the tests pin
 * the message list that GetListStrPayam returns. CompleteValues gives writeLock input that passes
 * its checks, so each writeLock case changes at most one field. The ramz tests check the layout of
 * the execution-count code, and that a refused pass leaves the count alone.
 */
using System;
using System.Collections.Generic;
using DataBaseControlers;
using MsgLib;
using Utilities;
using Xunit;

namespace ReadUnikey.Tests
{
    public class ClsLockTests
    {
        /// <summary>
        /// The text is "-US-[7]" plus the not-found wording; the second [7] and "Error" are the
        /// message's own code and type, added by GetListStrPayam.
        /// </summary>
        private const string UniKeyNotFound = "-US-[7] قفل يافت نشد [7] Error";

        [Fact]
        public void Prg_WithNoUniKeyAttached_FailsWithSearchAndNotFoundMessages()
        {
            clsLockValues values;
            List<string> errors;

            // Even with no version asked for, Prg logs a search message first and then the
            // single-UniKey not-found message.
            bool success = new ClsLock().Prg(out values, clsLockValues.EnVsions.non, out errors);

            Assert.False(success);
            Assert.Equal(new List<string> { "جستجوی قفل", UniKeyNotFound }, errors);
        }

        [Theory]
        [InlineData(EnTypeLock.uKeySingle, "-US-[7] قفل يافت نشد [7] Error")]
        [InlineData(EnTypeLock.uKeyNet, "-UN-[7] قفل يافت نشد [7] Error")]
        [InlineData(EnTypeLock.SKeySingle, "-SS-[9] قفل يافت نشد [9] Error")]
        [InlineData(EnTypeLock.SKeyNet, "-SN-[9] قفل يافت نشد [9] Error")]
        public void Find_EachKindWithNoKeyAttached_FailsNamingTheKindSearched(EnTypeLock ETypeLock, string expected)
        {
            // Separate instances keep one entry point's messages out of another's list. Sentinel
            // kinds report code 9, the value the SentinelKey stub returns from every call.
            ClsLock byFind = new ClsLock();
            ClsLock byFindAndRead = new ClsLock();
            ClsLock byHID = new ClsLock();

            Assert.False(byFind.findLock(ETypeLock, false, EnFormState.New));
            Assert.False(byFindAndRead.findAndReadLocks(ETypeLock, EnFormState.New, false, clsLockValues.EnVsions.V8));
            Assert.False(byHID.findByHID(ETypeLock, 1234, EnFormState.New));

            // Each entry point must also leave find false and exactly one message naming the kind
            // searched.
            foreach (ClsLock objLock in new[] { byFind, byFindAndRead, byHID })
            {
                Assert.False(objLock.find);
                Assert.Equal(new List<string> { expected }, objLock.GetListStrPayam());
            }
        }

        /// <summary>
        /// R1 is computed by ramz2 from the serial, here 565011066, so it matches CodeSer as
        /// writeLock requires.
        /// </summary>
        private static clsLockValues CompleteValues()
        {
            clsLockValues values = new clsLockValues();
            values.ETypeLock = EnTypeLock.uKeySingle;
            values.HID = 1234;
            values.ShLock = "12";
            values.Versions = clsLockValues.EnVsions.V8;
            values.CodeSer = "234567";
            values.R1 = new ClsLock().ramz2(values.CodeSer);
            return values;
        }

        [Theory]
        [InlineData("", clsLockValues.EnVsions.V8, "234567", "565011066", "شماره تکراري مشخص نشده استError")]
        [InlineData("1", clsLockValues.EnVsions.V8, "234567", "565011066", "بايد دو رقم شماره تکراري وارد شودError")]
        [InlineData("12", clsLockValues.EnVsions.non, "234567", "565011066", "ابتدا ورژن را مشخص کنيد و سپس کد و رمز را ايجاد کنيدError")]
        [InlineData("12", clsLockValues.EnVsions.V8, "", "565011066", "ابتدا ورژن را مشخص کنيد و سپس کد و رمز را ايجاد کنيدError")]
        [InlineData("12", clsLockValues.EnVsions.V8, "234567", " ", "ابتدا ورژن را مشخص کنيد و سپس کد و رمز را ايجاد کنيدError")]
        [InlineData("12", clsLockValues.EnVsions.V8, "234567", "565011066", UniKeyNotFound)]
        public void writeLock_ChecksItsInputThenLooksTheLockUpByHID(string ShLock, clsLockValues.EnVsions EVersion, string CodeSer, string R1, string expected)
        {
            // One message per case means writeLock stops at the first bad field. A missing
            // version, an empty serial or a blank R1 all give the same message. Only fully valid
            // input reaches the lookup by HID, which then fails with the UniKey not-found message.
            clsLockValues values = CompleteValues();
            values.ShLock = ShLock;
            values.Versions = EVersion;
            values.CodeSer = CodeSer;
            values.R1 = R1;
            ClsLock objLock = new ClsLock();

            Assert.False(objLock.writeLock(values, EnTypeLock.uKeySingle, EnFormState.New));
            Assert.Equal(new List<string> { expected }, objLock.GetListStrPayam());
        }

        [Fact]
        public void CreateRamzExecutionCount_PlacesSerialDigitsLessOneBetweenFourDifferentKeys()
        {
            // The serial digits less one (1 to 6) sit in the order 3 6 1 5 4 2 at positions 0, 2,
            // 4, 6, 7 and 9, so ramz[0] = 3 comes from the serial's 4. Four different non-zero
            // keys fill positions 1, 3, 5 and 8.
            string ramz = new ClsLock().CreateRamzExecutionCount("234567");

            Assert.Equal(10, ramz.Length);
            Assert.Equal("361542", "" + ramz[0] + ramz[2] + ramz[4] + ramz[6] + ramz[7] + ramz[9]);
            HashSet<char> keys = new HashSet<char> { ramz[1], ramz[3], ramz[5], ramz[8] };
            Assert.Equal(4, keys.Count);
            Assert.DoesNotContain('0', keys);
        }

        // Ramz of serial 234567 and of serial 345678, both with the keys 2, 3, 4, 5.
        [Theory]
        [InlineData("3263145452", "12345")]
        [InlineData("4273246553", "123456")]
        [InlineData("3263145452", "000000")]
        public void CompareRamzExecutionCount_RefusesAndKeepsTheCount(string Ramz, string pass)
        {
            // Case one is the right code with a five-digit pass. Case two is a code made for
            // another serial than the 234567 passed. Case three is the right code with pass
            // 000000.
            ClsLock objLock = new ClsLock();
            clsLockValues values = CompleteValues();
            values.ExecutionCount = "0010";
            string newExecutionCount = string.Empty;

            Assert.False(objLock.CompareRamzExecutionCount(values, ref newExecutionCount, "234567", Ramz, pass, EnFormState.New));
            Assert.Equal("0010", values.ExecutionCount);
        }

        [Fact]
        public void writeExecution_WithDecrement_CountsOneLessThenFailsToFindTheLock()
        {
            ClsLock objLock = new ClsLock();
            clsLockValues values = CompleteValues();
            values.ExecutionCount = "0010";

            // The count is lowered before the lock is searched for, so 0009 stays even though the
            // write fails.
            Assert.False(objLock.writeExecution(values, EnFormState.New, true));
            Assert.Equal("0009", values.ExecutionCount);
            Assert.Equal(new List<string> { UniKeyNotFound }, objLock.GetListStrPayam());
        }

        [Fact]
        public void Logoff_WithNoLockFound_Throws()
        {
            Exception ex = Assert.Throws<Exception>(() => new ClsLock().Logoff());
            Assert.Equal("not find", ex.Message);
        }

        [Theory]
        [InlineData("234567", "565011066")]
        [InlineData("000000", "")]
        public void ramz2_ComputesTheCheckCodeOfASerial(string CodeSer, string expected)
        {
            Assert.Equal(expected, new ClsLock().ramz2(CodeSer));
        }

        [Fact]
        public void GetListStrPayam_ShowsCodeAndTypeAndClearListClsPayamEmptiesIt()
        {
            ClsLock objLock = new ClsLock();
            objLock.ListPayam.Add(new clsPayam(clsPayam.EnTypePayam.Warning, "w", 5));
            objLock.ListPayam.Add(new clsPayam(clsPayam.EnTypePayam.Information, "i", 0));

            // Warning with code 5 reads "w [5] Warning", while Information with code 0 gives the
            // bare text. The writeLock messages show that an Error with code 0 puts "Error"
            // straight after the text.
            Assert.Equal(new List<string> { "w [5] Warning", "i" }, objLock.GetListStrPayam());
            objLock.ClearListClsPayam();
            Assert.Empty(objLock.GetListStrPayam());
        }
    }
}
