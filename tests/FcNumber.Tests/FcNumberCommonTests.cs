/*
 * Checks FcNumberCommon's tax rate, which it reads from FcLibrary.xml beside the assembly and
 * writes with a 5.0 default when the file is absent, and its static numeric check on strings.
 */
using System.IO;
using FcLibrary.Control;
using Xunit;

namespace FcNumber.Tests
{
    public class FcNumberCommonTests
    {
        private static readonly string XmlPath =
            Path.Combine(Path.GetDirectoryName(typeof(FcNumberCommon).Assembly.Location), "FcLibrary.xml");

        [Fact]
        public void TaxRate_DefaultsToFiveInANewFileAndIsWrittenBack()
        {
            // Deleting the file forces the missing-file path; the second half shows that a rate
            // saved by xmlInitCalcTaxWrite is what the next new instance loads.
            File.Delete(XmlPath);
            Assert.Equal(5.0m, new FcNumberCommon().m_nTaxRate);
            Assert.Contains("<calctax rate= \"5.0\" />", File.ReadAllText(XmlPath));

            File.Delete(XmlPath);
            new FcNumberCommon().xmlInitCalcTaxWrite(10m);
            Assert.Equal(10m, new FcNumberCommon().m_nTaxRate);
        }

        [Fact]
        public void IsNumeric_TakesNumbersOnly()
        {
            Assert.True(FcNumberCommon.IsNumeric("-1,234.5"));
            Assert.False(FcNumberCommon.IsNumeric("12a"));
            Assert.False(FcNumberCommon.IsNumeric(null));
        }
    }
}
