/*
 * Tests the calculator popup of a number box. They cover opening it with Space below the box, OK
 * writing the result back, left-to-right chaining, and recovery after division by zero. They also
 * check that Cancel or clicking away leaves the value unchanged, and that the tax button uses the
 * rate stored in FcLibrary.xml.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FcLibrary.Control;
using Xunit;

namespace FcNumber.Tests
{
    public class FcCalcTests
    {
        private static FcCalc OpenBySpace(TestNumber n)
        {
            // Pressing Space in the box opens the FcFormCalc popup that hosts a single FcCalc.
            n.Key(Keys.Space);
            FcFormCalc form = Ui.OpenForm<FcFormCalc>();
            Assert.NotNull(form);
            return form.Controls.OfType<FcCalc>().Single();
        }

        private static void Press(Control calc, params string[] keys)
        {
            foreach (string key in keys)
            {
                Ui.Find<Button>(calc, key).PerformClick();
            }
            // DoEvents lets queued messages, such as the popup closing, be processed before the
            // assertions run.
            Application.DoEvents();
        }

        [Fact]
        public void Calculator_OpensUnderTheBoxAndOkPutsTheResultIn()
        {
            var n = new TestNumber();
            using (Ui.Show(n))
            {
                Point below = n.Parent.PointToScreen(new Point(n.Left, n.Bottom));
                FcCalc calc = OpenBySpace(n);
                // The popup's top-left corner is the screen position of the box's bottom-left
                // corner.
                Assert.Equal(below, calc.FindForm().Location);

                Press(calc, "1", "2", "+", "3", "OK");
                Assert.Null(Ui.OpenForm<FcFormCalc>());
                Assert.Equal(15m, n.ValueNumber);
                Assert.Equal("15", n.Text);
            }
        }

        [Fact]
        public void Calculator_ChainsLeftToRightAndStartsAfreshAfterDivisionByZero()
        {
            var n = new TestNumber();
            using (Ui.Show(n))
            {
                FcCalc calc = OpenBySpace(n);
                // At × the display shows 12 + 3 = 15 and stores it as the left value; = then gives
                // 15 × 2 = 30.
                Press(calc, "1", "2", "+", "3", "×", "2", "=");
                Assert.Equal(30m, calc.FcCalcValue);

                Press(calc, "÷", "0", "=");
                Assert.Equal("エラー", calc.Controls.OfType<TextBox>().Single().Text);

                // The 7 clears the error; C then throws away 7 − 2.5, leaving 9 ÷ 4 = 2.25 for OK
                // to write back.
                Press(calc, "7", "−", "2", ".", "5", "C", "9", "÷", "4", "OK");
                Assert.Equal(2.25m, n.ValueNumber);
            }
        }

        [Fact]
        public void CancelOrClickingAway_LeavesTheBoxAsItWas()
        {
            var n = new TestNumber();
            n.FC_CalcBtn = true;
            using (Form form = Ui.Show(n))
            {
                n.ValueNumber = 8m;
                // With FC_CalcBtn set, the box's context menu has a calculator item, which is the
                // first way this test opens the popup.
                n.ContextMenuStrip.Items["MenuItemCalc"].PerformClick();
                Press(Ui.OpenForm<FcFormCalc>(), "5", "キャンセル");
                Assert.Null(Ui.OpenForm<FcFormCalc>());
                Assert.Equal(8m, n.ValueNumber);

                // The single Button on the host form is the second way this test opens the popup.
                form.Controls.OfType<Button>().Single().PerformClick();
                Press(Ui.OpenForm<FcFormCalc>(), "5");
                // Raising OnDeactivate stands for clicking away: the popup closes and the typed 5
                // is not applied.
                Ui.Raise(Ui.OpenForm<FcFormCalc>(), "OnDeactivate");
                Assert.Null(Ui.OpenForm<FcFormCalc>());
                Assert.Equal("8", n.Text);
            }
        }

        [Fact]
        public void TaxButton_MultipliesByTheRateInFcLibraryXml()
        {
            // Writes a rate of 8 to FcLibrary.xml before the calculator reads it, so 250 becomes
            // 250 × 1.08 = 270.
            new FcNumberCommon().xmlInitCalcTaxWrite(8m);
            var n = new TestNumber();
            using (Ui.Show(n))
            {
                Press(OpenBySpace(n), "2", "5", "0", "税込", "OK");
                Assert.Equal(270m, n.ValueNumber);
            }
        }
    }
}
