using System.Collections.Generic;
using DataBaseControlers;
using Utilities;
using Xunit;

namespace ReadUnikey.Tests
{
    public class ClsLockTests
    {
        [Fact]
        public void Prg_WithNoUniKeyAttached_FailsWithSearchAndNotFoundMessages()
        {
            clsLockValues values;
            List<string> errors;

            bool success = new ClsLock().Prg(out values, clsLockValues.EnVsions.non, out errors);

            Assert.False(success);
            Assert.Equal(new List<string> { "جستجوی قفل", "-US-[7] قفل يافت نشد [7] Error" }, errors);
        }
    }
}
