/*
 * Drives a TestNumber through key presses, focus changes, menu clicks and clipboard use on a shown
 * form, checking the shown text and the parsed value after each step. The first region covers
 * everyday entry: typing and grouping, sign keys, formatting on focus changes, Enter navigation,
 * the event button, the clipboard, the context menu and full-width digits. The second region pins
 * the formatting rules: digit limits, deleting beside separators, minus symbols and colours, money
 * prefix and suffix, the empty hint and caret limits. Within a test one control is reused, so
 * earlier settings stay in force for later steps.
 */
using System.Linq;
using System.Windows.Forms;
using FcLibrary.Control;
using Xunit;
using Fc = FcLibrary.Control.FcNumber;

namespace FcNumber.Tests
{
    public class FcNumberTests
    {
        #region ジョブ

        [Fact]
        public void Typing_FormatsTheNumberAndTheValueFollows()
        {
            var n = new TestNumber();
            using (Ui.Show(n))
            {
                // Keys.A is ignored and the keypad 4 counts as a digit, so four digits give 1,234,
                // and ValueNumber follows the text.
                n.Key(Keys.D1, Keys.D2, Keys.D3, Keys.NumPad4, Keys.A);
                Assert.Equal("1,234", n.Text);
                Assert.Equal(1234m, n.ValueNumber);

                // Backspace at the caret left by typing removes the last digit, so 1,234 becomes
                // 123.
                n.Key(Keys.Back);
                Assert.Equal("123", n.Text);
                Assert.Equal(123, n.ValueNumberInt);

                // Setting the value from code re-renders it with the same grouping as typed input.
                n.ValueNumber = 98765m;
                Assert.Equal("98,765", n.Text);
            }
        }

        [Fact]
        public void Sign_MinusKeyTogglesAndPlusKeyClears()
        {
            var n = new TestNumber();
            using (Ui.Show(n))
            {
                // Minus toggles the sign even when pressed after the digits; Subtract, the keypad
                // minus, toggles it back.
                n.Key(Keys.D1, Keys.D2, Keys.OemMinus);
                Assert.Equal("-12", n.Text);
                Assert.Equal(-12m, n.ValueNumber);

                n.Key(Keys.Subtract);
                Assert.Equal("12", n.Text);

                // Add only clears the sign: minus gives -12 and plus returns to 12.
                n.Key(Keys.OemMinus, Keys.Add);
                Assert.Equal("12", n.Text);
                Assert.Equal(12m, n.ValueNumber);
            }
        }

        [Fact]
        public void Focus_PadsDecimalsOnLeaveAndSelectsTheDigitsOnEnter()
        {
            var n = new TestNumber();
            var other = new TextBox();
            using (Ui.Show(n, other))
            {
                n.FC_NumericFormat = "###,###.##";
                n.FC_Revers = true;
                // The caret goes to the end so that the digits append.
                n.SelectionStart = n.Text.Length;
                n.Key(Keys.D1, Keys.D2, Keys.OemPeriod, Keys.D5);
                Assert.Equal("12.5", n.Text);

                // Leaving pads the decimals to the format's two places, so 12.5 shows as 12.50.
                Ui.Focus(other);
                Assert.Equal("12.50", n.Text);

                // Entering removes the padding and selects all four characters of 12.5 from
                // position 0.
                Ui.Focus(n);
                Assert.Equal("12.5", n.Text);
                Assert.Equal(0, n.SelectionStart);
                Assert.Equal(4, n.SelectionLength);
            }
        }

        [Fact]
        public void EnterMove_EnterGoesForwardAndShiftEnterBack()
        {
            var before = new TextBox();
            var n = new TestNumber();
            var after = new TextBox();
            using (Ui.Show(before, n, after))
            {
                Ui.Focus(n);
                // Without FC_EnterMove, Enter leaves focus where it is.
                n.Key(Keys.Return);
                Assert.True(n.Focused);

                n.FC_EnterMove = true;
                n.Key(Keys.Return);
                // With FC_EnterMove, Enter moves to the control added after this one and
                // Shift+Enter to the one added before.
                Assert.True(after.Focused);

                Ui.Focus(n);
                n.Key(Keys.Return | Keys.Shift);
                Assert.True(before.Focused);
            }
        }

        [Fact]
        public void EventButton_RaisesButtonClickAndKeysArePassedOn()
        {
            var n = new TestNumber();
            // FC_EventBtn puts a Button directly on the form rather than inside the control, which
            // is why it is looked up in form.Controls.
            n.FC_EventBtn = true;
            int clicks = 0;
            Keys passed = Keys.None;
            n.Fc_ButtonClick += (s, e) => clicks++;
            n.Fc_KeyDown += (s, e) => passed = e.KeyCode;
            var other = new TextBox();
            using (Form form = Ui.Show(n, other))
            {
                Button button = form.Controls.OfType<Button>().Single();
                Ui.Focus(button);
                Assert.True(button.Visible);
                // A click raises Fc_ButtonClick once, and no calculator form opens.
                button.PerformClick();
                Assert.Equal(1, clicks);
                Assert.Null(Ui.OpenForm<FcFormCalc>());
                Ui.Focus(other);
                // The button stays visible while it has focus and hides once focus moves to an
                // unrelated control.
                Assert.False(button.Visible);

                Ui.Focus(n);

                n.Key(Keys.D7);
                // Fc_KeyDown receives the key code, and the digit is still entered into the box.
                Assert.Equal(Keys.D7, passed);
                Assert.Equal("7", n.Text);
            }
        }

        [Fact]
        public void Clipboard_MenuAndKeysCopyPasteAndClear()
        {
            var n = new TestNumber();
            using (Ui.Show(n))
            {
                ContextMenuStrip menu = n.ContextMenuStrip;
                n.ValueNumber = -1234m;
                menu.Items["MenuItemCopy"].PerformClick();
                // Copy writes the raw value without grouping: -1234, not -1,234.
                Assert.Equal("-1234", Clipboard.GetText());

                Clipboard.SetText("5,678");
                // Paste's Enabled state is checked after Show; with text on the clipboard it is
                // on.
                menu.Show(n, 0, 0);
                Assert.True(menu.Items["MenuItemPaste"].Enabled);
                menu.Items["MenuItemPaste"].PerformClick();
                menu.Close();
                Assert.Equal("5,678", n.Text);
                // Grouped text is pasted as shown and parsed to 5678.
                Assert.Equal(5678m, n.ValueNumber);

                menu.Items["MenuItemClear"].PerformClick();
                // Clear resets to zero, which shows as 0 while FC_ZeroDisp keeps its default.
                Assert.Equal("0", n.Text);
                Assert.Equal(0m, n.ValueNumber);

                Clipboard.SetText("42");
                n.Key(Keys.Control | Keys.V);
                Assert.Equal(42m, n.ValueNumber);
                // The clipboard is set to x first, so the Ctrl+C assertion proves that the copy
                // overwrote it.
                Clipboard.SetText("x");
                n.Key(Keys.Control | Keys.C);
                Assert.Equal("42", Clipboard.GetText());
            }
        }

        [Fact]
        public void RightClick_ShowsTheControlsMenuWhoseItemOpensTheCalculator()
        {
            var n = new TestNumber();
            using (Ui.Show(n))
            {
                // RightClick sends the context-menu message and hides Mono's own text box menu,
                // leaving the control's ContextMenuStrip as the one visible.
                n.RightClick();
                Assert.True(n.ContextMenuStrip.Visible);
                n.ContextMenuStrip.Items["MenuItemCalc"].PerformClick();
                FcFormCalc calc = Ui.OpenForm<FcFormCalc>();
                Assert.NotNull(calc);
                // The calculator is found among the open forms after the click returns, and it is
                // closed so that it does not linger into later tests.
                calc.Close();
            }
        }

        [Fact]
        public void Clipboard_EmptyLeavesPasteDisabledAndCtrlVDoesNothing()
        {
            var n = new TestNumber();
            using (Ui.Show(n))
            {
                n.ValueNumber = 12m;
                Clipboard.Clear();
                // With an empty clipboard, Ctrl+V changes neither the text nor the value.
                n.Key(Keys.Control | Keys.V);
                Assert.Equal("12", n.Text);
                Assert.Equal(12m, n.ValueNumber);

                n.ContextMenuStrip.Show(n, 0, 0);
                Assert.False(n.ContextMenuStrip.Items["MenuItemPaste"].Enabled);
                // The menu is closed so that it does not stay open after this check.
                n.ContextMenuStrip.Close();
            }
        }

        [Fact]
        public void FullWidth_ImeDigitsBecomeTheNumber()
        {
            var n = new TestNumber();
            using (Ui.Show(n))
            {
                // Full-width digits assigned through Text are converted to half-width and grouped.
                n.Text = "１２３４";
                Assert.Equal("1,234", n.Text);
                Assert.Equal(1234m, n.ValueNumber);

                n.FC_MinusSymbol = Fc.eMinusSymbol.Triangle;
                n.ValueNumber = -5m;
                // A full-width digit typed after the triangle and a half-width 5 still parses, as
                // -56.
                n.Text = "▲5６";
                Assert.Equal("▲56", n.Text);
                Assert.Equal(-56m, n.ValueNumber);
            }
        }

        #endregion

        #region 規則

        [Fact]
        public void Format_LimitsIntegerDigitsAndCutsDecimals()
        {
            var n = new TestNumber();
            using (Ui.Show(n))
            {
                n.Key(Keys.D1, Keys.D2, Keys.D3, Keys.D4, Keys.D5, Keys.D6, Keys.D7, Keys.D8, Keys.D9, Keys.D0);
                // Ten digits are typed but the default format keeps nine, so the final 0 never
                // appears.
                Assert.Equal("123,456,789", n.Text);

                n.FC_NumericFormat = "###,###.##";
                n.SelectionStart = n.Text.Length;
                // The leading 0 is dropped and the third decimal digit, 6, is cut, leaving two
                // places: 7.45.
                n.Key(Keys.D0, Keys.D7, Keys.Decimal, Keys.D4, Keys.D5, Keys.D6);
                Assert.Equal("7.45", n.Text);
                Assert.Equal(7.45m, n.ValueNumber);
            }
        }

        [Fact]
        public void Delete_AtASeparatorRemovesTheDigitBesideAndBackspaceClearsTheSelection()
        {
            var n = new TestNumber();
            var other = new TextBox();
            using (Ui.Show(n, other))
            {
                n.ValueNumber = 1234m;
                // Caret 2 in 1,234 sits just after the comma, so Backspace deletes the 1 before
                // the separator and leaves 234.
                n.SelectionStart = 2;
                n.Key(Keys.Back);
                Assert.Equal("234", n.Text);

                n.ValueNumber = 1234m;
                n.SelectionStart = 1;
                // Delete at 1, just before the comma, removes the 2 after it, so 1,234 becomes
                // 134.
                n.Key(Keys.Delete);
                Assert.Equal("134", n.Text);
                Assert.Equal(134m, n.ValueNumber);

                n.FC_MoneyDisp = Fc.eMoneyDisp.YenSymbol;
                n.FC_Revers = true;
                n.ValueNumber = 1234m;
                Ui.Focus(other);
                Ui.Focus(n);
                // Leaving and re-entering sets the focus selection; Backspace then clears it
                // without touching the backslash prefix, and 5 follows the prefix.
                n.Key(Keys.Back, Keys.D5);
                Assert.Equal("\\5", n.Text);
            }
        }

        [Fact]
        public void MinusSymbol_TriangleAndNoSignKeepTheValueNegativeInRed()
        {
            var n = new TestNumber();
            using (Ui.Show(n))
            {
                n.FC_MinusColor = Fc.eMinusColor.Red;
                // The triangle replaces the minus sign, and with FC_MinusColor Red a negative
                // value turns the text red.
                n.FC_MinusSymbol = Fc.eMinusSymbol.Triangle;
                n.ValueNumber = -5m;
                Assert.Equal("▲5", n.Text);
                Assert.Equal(System.Drawing.Color.Red, n.ForeColor);
                n.SelectionStart = n.Text.Length;
                // A digit typed after the triangle extends the number, and the value stays
                // negative: -56.
                n.Key(Keys.D6);
                Assert.Equal("▲56", n.Text);
                Assert.Equal(-56m, n.ValueNumber);

                n.FC_MinusSymbol = Fc.eMinusSymbol.None;
                n.SelectionStart = n.Text.Length;
                n.Key(Keys.D3, Keys.OemMinus);
                // With no symbol, the text after Minus shows only 3, yet the value is -3 and red
                // is the only visible sign.
                Assert.Equal("3", n.Text);
                Assert.Equal(-3m, n.ValueNumber);
                Assert.Equal(System.Drawing.Color.Red, n.ForeColor);

                n.Key(Keys.Add);
                Assert.Equal(3m, n.ValueNumber);
                // Add makes the value positive, and the colour returns to black.
                Assert.Equal(System.Drawing.Color.Black, n.ForeColor);

                n.FC_MinusSymbol = Fc.eMinusSymbol.Sign;
                n.FC_PlusDisp = true;
                n.ValueNumber = 55m;
                // With Sign and FC_PlusDisp, positive values get a leading +.
                Assert.Equal("+55", n.Text);
            }
        }

        [Fact]
        public void MoneyDisp_YenMarkAndWordAndZeroDisplay()
        {
            var n = new TestNumber();
            using (Ui.Show(n))
            {
                n.FC_MoneyDisp = Fc.eMoneyDisp.YenSymbol;
                Assert.Equal("\\0", n.Text);
                n.FC_ZeroDisp = false;
                // FC_ZeroDisp off hides the zero digit but not the prefix.
                Assert.Equal("\\", n.Text);
                n.FC_ZeroDisp = true;
                Assert.Equal("\\0", n.Text);
                n.ValueNumber = -1234m;
                // The minus comes after the prefix and before the grouped digits: \-1,234.
                Assert.Equal("\\-1,234", n.Text);

                n.FC_MoneyDisp = Fc.eMoneyDisp.YenWord;
                // After the FC_MoneyDisp change the box shows zero with the word after a space;
                // caret 1 sits after that 0, and typing 5 replaces it rather than giving 05.
                Assert.Equal("0 円", n.Text);
                n.SelectionStart = 1;
                n.Key(Keys.D5);
                Assert.Equal("5 円", n.Text);
                Assert.Equal(5m, n.ValueNumber);

                n.FC_ZeroDisp = false;
                Assert.Equal("5 円", n.Text);
                n.FC_MoneyDisp = Fc.eMoneyDisp.None;
                // Changing the money display again leaves zero, which shows as empty text while
                // FC_ZeroDisp is off.
                Assert.Equal("", n.Text);
            }
        }

        [Fact]
        public void NullInfo_HintShowsWhenEmptyAndGoesOnEnter()
        {
            var n = new TestNumber();
            var other = new TextBox();
            n.FC_NullInfoDisp = true;
            n.FC_NullInfoText = "金額を入力";
            using (Ui.Show(n, other))
            {
                Ui.Focus(other);
                Assert.Equal("金額を入力", n.Text);
                // While the box is empty and unfocused, the hint is shown left-aligned.
                Assert.Equal(HorizontalAlignment.Left, n.TextAlign);

                Ui.Focus(n);
                Assert.Equal("0", n.Text);
                // On entry the hint gives way to 0 and the alignment returns to right.
                Assert.Equal(HorizontalAlignment.Right, n.TextAlign);
                n.Key(Keys.D3);
                Ui.Focus(other);
                Assert.Equal("3", n.Text);

                n.ValueNumber = 0m;
                // Setting zero from code while unfocused brings the hint back, so zero counts as
                // empty.
                Assert.Equal("金額を入力", n.Text);
            }
        }

        [Fact]
        public void Caret_LeftAndRightStayOutOfPrefixAndSuffix()
        {
            var n = new TestNumber();
            using (Ui.Show(n))
            {
                n.FC_MinusSymbol = Fc.eMinusSymbol.Triangle;
                n.ValueNumber = -1234m;
                n.SelectionStart = 2;
                n.Key(Keys.Left, Keys.Left);
                // In ▲1,234 with the caret at 2, the first Left goes to 1 and the second stops
                // there, keeping the caret off the triangle.
                Assert.Equal(1, n.SelectionStart);

                n.FC_MoneyDisp = Fc.eMoneyDisp.YenSymbol;
                n.ValueNumber = 1234m;
                n.SelectionStart = 1;
                n.Key(Keys.Left);
                // The backslash prefix stops Left at 1 in the same way.
                Assert.Equal(1, n.SelectionStart);

                n.FC_MoneyDisp = Fc.eMoneyDisp.YenWord;
                n.ValueNumber = 1234m;
                n.SelectionStart = 4;
                n.Key(Keys.Right, Keys.Right);
                // The digits of 1,234 end at position 5, and Right stops there, short of the space
                // and the word.
                Assert.Equal(5, n.SelectionStart);
            }
        }

        #endregion
    }
}
