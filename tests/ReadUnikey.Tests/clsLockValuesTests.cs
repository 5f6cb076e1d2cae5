/*
 * Checks how clsLockValues turns module settings into the code StrVersion and the name list
 * StrNameVersion. It also checks how counts and limits are read back from enum names and from
 * ExecutionCount. V8 and V7 locks build their codes from different fields.
 */
using System.Collections.Generic;
using Utilities;
using Xunit;

namespace ReadUnikey.Tests
{
    public class clsLockValuesTests
    {
        [Fact]
        public void StrVersion_OfAV8NetworkLock_NamesEachModuleSet()
        {
            clsLockValues values = new clsLockValues();
            values.Versions = clsLockValues.EnVsions.V8;
            values.Commercial = clsLockValues.EnCommercialStone.B3;
            values.Production = clsLockValues.EnProduction.T1;
            values.LevelAfloat = clsLockValues.EnLevelAfloat.F2;
            values.Stipend = clsLockValues.EnStipend.H1;
            values.V18 = clsLockValues.EnV18.تا10;
            values.Network = clsLockValues.EnNetwork.E2;
            values.UserLimited = 5;
            values.Tablet = "3";
            values.Demo = "20";
            values.Dashboard = clsLockValues.EnDashboard.Z3;
            values.RestaurantAssistant = clsLockValues.EnRestaurantAssistant.W2ï3î;
            values.SaleAssistant = clsLockValues.EnSaleAssistant.X1ï4î;
            values.GPS = clsLockValues.EnGPS.U2;

            // Each V8 part starts with a space. A user count from V18 or UserLimited follows its
            // code in brackets, as in H1[10] and E2[5]. An assistant's ï3î shows as [3].
            Assert.Equal(" B3 T1 F2 H1[10] E2[5] I L Z3 W2[3] X1[4] U2", values.StrVersion);
            // Nine names against eleven codes: W2, X1 and U2 get none, V18 shows only [10], and Z3
            // stays as its code.
            Assert.Equal(new List<string> { "بازرگانی ساده", "تولید", "شناور دو سطحی", "حقوق با پارامتر", "[10]", "شبکه", "تبلت", "اموزشگاهی", "Z3" }, values.StrNameVersion);
        }

        [Fact]
        public void StrVersion_OfAV7Lock_JoinsTheModuleLetters()
        {
            clsLockValues values = new clsLockValues();
            values.Versions = clsLockValues.EnVsions.V7;
            values.V7Stone = clsLockValues.V7EnStone.V;
            values.V7Network = clsLockValues.V7EnNetwork.O;
            values.V7AR = clsLockValues.V7EnAR.R;
            values.V7Dramatic = clsLockValues.V7EnDramatic.N;

            // B leads the V7 code although the test never sets it; the four set letters follow in
            // order.
            Assert.Equal("BVORN", values.StrVersion);
            Assert.Equal(new List<string> { "بازرگانی", "سنگ ویژه", "شبکه Online", "حسابداری", "نمایشی" }, values.StrNameVersion);
        }

        [Theory]
        [InlineData(clsLockValues.EnV18.تا35, 35)]
        [InlineData(clsLockValues.EnV18.بدون_محدودیت, 0)]
        [InlineData(clsLockValues.EnV18.non, -1)]
        public void PersonalCount_FollowsV18(clsLockValues.EnV18 EV18, int expected)
        {
            clsLockValues values = new clsLockValues();
            values.V18 = EV18;
            // The count is the number in the V18 name; unlimited gives 0 and non gives -1.
            Assert.Equal(expected, values.PersonalCount);
        }

        [Fact]
        public void UserLimits_OfTheAssistants_AreReadFromTheEnumNames()
        {
            clsLockValues values = new clsLockValues();
            // Unset assistants give 0. Once set, each limit is the number between ï and î in the
            // member's name.
            Assert.Equal(0, values.UserLimetRestaurantAssistant);
            Assert.Equal(0, values.UserLimetSaleAssistant);

            values.RestaurantAssistant = clsLockValues.EnRestaurantAssistant.W3ï10î;
            values.SaleAssistant = clsLockValues.EnSaleAssistant.X2ï7î;
            Assert.Equal(10, values.UserLimetRestaurantAssistant);
            Assert.Equal(7, values.UserLimetSaleAssistant);
        }

        [Theory]
        [InlineData("7", "   7")]
        [InlineData("123456", "1234")]
        public void ExecutionCount_HoldsFourPlaces(string ExecutionCount, string expected)
        {
            clsLockValues values = new clsLockValues();
            values.ExecutionCount = ExecutionCount;
            // A short count is padded on the left with spaces to four places, and a long one keeps
            // its first four characters.
            Assert.Equal(expected, values.ExecutionCount);
        }
    }
}
