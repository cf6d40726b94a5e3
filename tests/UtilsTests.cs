/*
 * Checks that TransformNumField reads a dot or a comma as the decimal mark, takes the other as a
 * thousands mark when both appear, and turns unreadable text into zero.
 */
using System.Globalization;
using Xunit;

namespace WF_TEST_DATAFORM1.Tests
{
    public class UtilsTests
    {
        [Fact]
        public void NumFieldReadsDotOrCommaAsDecimalsWhateverTheCulture()
        {
            CultureInfo before = Thread.CurrentThread.CurrentCulture;
            // Invariant culture fixes the output mark to a dot, so the expected strings hold on
            // any machine.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                Assert.Equal("12.50", Utils.TransformNumField("12.5", "F2"));
                Assert.Equal("12.50", Utils.TransformNumField("12,5", "F2"));
                Assert.Equal("-3.00", Utils.TransformNumField("-3", "F2"));
                Assert.Equal("0.00", Utils.TransformNumField("abc", "F2"));
                Assert.Equal("1234.50", Utils.TransformNumField("1.234,5", "F2"));
                Assert.Equal("1234.50", Utils.TransformNumField("1,234.5", "F2"));
                Assert.Equal("0.00", Utils.TransformNumField(",", "F2"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = before;
            }
        }
    }
}
