/*
 * Exercises FcNumberCtl, a wrapper holding exactly one inner FcNumber, on a shown form. The first
 * test covers how margins and vertical alignment place the inner box, and how colours, IME mode,
 * font, tooltip and money format are passed inward. It also checks that key events are re-raised
 * outward. The second test shows Enter moving focus across the form's own controls.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FcLibrary.Control;
using Xunit;
using Fc = FcLibrary.Control.FcNumber;

namespace FcNumber.Tests
{
    public class FcNumberCtlTests
    {
        [Fact]
        public void Ctl_LaysOutTheInnerBoxAndPassesSettingsAndKeysOn()
        {
            var ctl = new FcNumberCtl();
            object sender = null;
            ctl.FcNumberCtl_KeyDown += (s, e) => sender = s;
            using (Ui.Show(ctl))
            {
                Fc inner = ctl.Controls.OfType<Fc>().Single();
                Assert.True(ctl.Focused);
                ctl.MarginLeft = 5;
                ctl.MarginRight = 7;
                // The width shrinks by both margins, 5 + 7 = 12. The default alignment centres
                // within a 2-pixel allowance, so Height 20 and inner height 16 give a top of (20 -
                // 16 - 2) / 2 = 1.
                Assert.Equal(new Rectangle(5, (ctl.Height - inner.Height - 2) / 2, ctl.Width - 12, inner.Height), inner.Bounds);
                ctl.VerticalAlign = FcNumberCtl.eVerticalAlign.Top;
                // Top pins the inner box 2 pixels down, and Bottom leaves 2 pixels under it.
                Assert.Equal(2, inner.Top);
                ctl.VerticalAlign = FcNumberCtl.eVerticalAlign.Bottom;
                Assert.Equal(ctl.Height - inner.Height - 2, inner.Top);

                ctl.ForeColor = Color.Blue;
                ctl.BackColor = Color.Yellow;
                ctl.ImeMode = ImeMode.Hiragana;
                Assert.Equal(new object[] { Color.Blue, Color.Yellow, ImeMode.Hiragana }, new object[] { inner.ForeColor, inner.BackColor, inner.ImeMode });
                ctl.Enabled = false;
                // Disabling greys the inner box, and enabling restores the colour set earlier
                // (Yellow) rather than a fixed default.
                Assert.Equal(Color.WhiteSmoke, inner.BackColor);
                ctl.Enabled = true;
                Assert.Equal(Color.Yellow, inner.BackColor);

                ctl.FC_MoneyDisp = Fc.eMoneyDisp.YenSymbol;
                ctl.ValueNumber = 1234m;
                // The symbol display puts a backslash before the grouped digits, and the inner box
                // holds the same value as an int.
                Assert.Equal("\\1,234", ctl.Text);
                Assert.Equal(1234, inner.ValueNumberInt);

                Ui.Raise(inner, "OnKeyDown", new KeyEventArgs(Keys.D5));
                // The wrapper's key event passes the inner box as sender, so handlers cannot
                // assume the sender is the FcNumberCtl.
                Assert.Same(inner, sender);

                ctl.ToolTip_FcCtrl = "金額";
                // The tooltip component is private, so reflection reads it to confirm the text was
                // attached to the inner box.
                ToolTip tip = (ToolTip)typeof(FcNumberCtl).GetField("toolTip1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(ctl);
                Assert.Equal("金額", tip.GetToolTip(inner));

                ctl.Font = new Font(FontFamily.GenericSansSerif, 14F);
                Assert.Equal(ctl.Font, inner.Font);
            }

            // Disabled before it loads: grey while disabled, white once enabled.
            var off = new FcNumberCtl { Enabled = false };
            using (Ui.Show(off))
            {
                Fc inner = off.Controls.OfType<Fc>().Single();
                Assert.Equal(Color.WhiteSmoke, inner.BackColor);
                off.Enabled = true;
                // With no BackColor set on the wrapper, enabling falls back to White.
                Assert.Equal(Color.White, inner.BackColor);
            }
        }

        [Fact]
        public void Ctl_EnterMovesTheFocusToTheFormsNextAndPreviousControl()
        {
            var before = new TextBox();
            var ctl = new FcNumberCtl();
            var after = new TextBox();
            // The setting is made on the wrapper, yet the key is raised on the inner box and focus
            // lands on the form's neighbours, so the flag must reach the inner box.
            ctl.FC_EnterMove = true;
            using (Ui.Show(before, ctl, after))
            {
                Fc inner = ctl.Controls.OfType<Fc>().Single();
                Ui.Focus(inner);
                Ui.Raise(inner, "OnKeyDown", new KeyEventArgs(Keys.Return));
                Assert.True(after.Focused);

                Ui.Focus(inner);
                Ui.Raise(inner, "OnKeyDown", new KeyEventArgs(Keys.Return | Keys.Shift));
                Assert.True(before.Focused);
            }
        }
    }
}
