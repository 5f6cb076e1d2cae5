/*
 * Checks the string-to-number extensions: rounding, a trailing minus, commas, slash as decimal
 * point, and bool from words or numbers.
 */
using Utilities;
using Xunit;

namespace ReadUnikey.Tests
{
    public class clsMathTests
    {
        [Theory]
        [InlineData("2.5", 3)]
        [InlineData("-2.5", -3)]
        [InlineData("2.4", 2)]
        [InlineData("-0.7", -1)]
        [InlineData("2.5-", -3)]
        public void val_long_RoundsHalfAwayFromZero(string text, long expected)
        {
            // -2.5 gives -3, not the -2 of banker's rounding; a trailing minus works like a
            // leading one.
            Assert.Equal(expected, text.val_long());
        }

        [Theory]
        [InlineData("1,234.56", 1234)]
        [InlineData("12-", -12)]
        [InlineData("1.5-", -1)]
        public void val_int_DropsCommasAndDecimalsAndMovesATrailingMinus(string text, int expected)
        {
            // The fraction is cut, not rounded: 1.5- gives -1.
            Assert.Equal(expected, text.val_int());
        }

        [Fact]
        public void val_Decimal_ReadsSlashAsTheDecimalPoint()
        {
            Assert.Equal(12.5m, "12/5".val_Decimal());
        }

        [Fact]
        public void val_double3_KeepsThreeDecimals()
        {
            // The fourth decimal is dropped, not rounded: 1.23456 gives 1.234, not 1.235.
            Assert.Equal(1.234, "1.23456".val_double3());
        }

        [Theory]
        [InlineData("فعال", true)]
        [InlineData("غیر_فعال", false)]
        [InlineData("True", true)]
        [InlineData("false", false)]
        [InlineData("0", false)]
        [InlineData("2", true)]
        public void val_bool_ReadsWordsAndNumbers(string text, bool expected)
        {
            Assert.Equal(expected, text.val_bool());
        }
    }
}
