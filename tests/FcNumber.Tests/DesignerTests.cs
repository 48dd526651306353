/*
 * Tests the design-time support of FcNumber. They check the smart-tag action list's items and that
 * a colour change is reported through the designer host. They check that the property page applies
 * settings on 設定 and leaves them on キャンセル. They also check that its read-only sample box follows
 * the edited settings.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FcLibrary.Control;
using Xunit;
using Fc = FcLibrary.Control.FcNumber;

namespace FcNumber.Tests
{
    public class DesignerTests
    {
        /// <summary>
        /// Runs the action on the property page once PropertyPage() has shown it.
        /// </summary>
        private static void OnPageShown(Action<FcNumberPropertyPage> action)
        {
            // The handler is declared before it is assigned so that the lambda can refer to itself
            // when unsubscribing.
            EventHandler idle = null;
            idle = (s, e) =>
            {
                FcNumberPropertyPage page = Ui.OpenForm<FcNumberPropertyPage>();
                if (page != null && page.Visible)
                {
                    // Unsubscribing before the action runs makes the action run once, even though
                    // idle events keep arriving while the page is open.
                    Application.Idle -= idle;
                    action(page);
                }
            };
            Application.Idle += idle;
        }

        private static TextBox Sample(Form page)
        {
            // Single requires exactly one read-only TextBox on the page, the sample preview.
            return Ui.All(page).OfType<TextBox>().Single(t => t.ReadOnly);
        }

        [Fact]
        public void SmartTag_ListsItsItemsAndSetsColoursThroughTheDesigner()
        {
            var surface = new DesignSurface(typeof(Form));
            var host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));
            var number = (Fc)host.CreateComponent(typeof(Fc));
            var designer = (FcNumberControlDesigner)host.GetDesigner(number);
            var list = (FcNumberControlActionList)designer.ActionLists[0];

            var items = list.GetSortedActionItems().Cast<DesignerActionItem>().ToList();
            // The Location and Size entries show the component's current values, so the expected
            // names are built from them.
            Assert.Equal(new[] { "Property", "Information", "前景色", "背景色", "詳細設定...", "Location : " + number.Location, "Size : " + number.Size },
                items.Select(i => i.DisplayName));
            // The fifth item is the one that opens the property page.
            Assert.Equal("PropertyPage", ((DesignerActionMethodItem)items[4]).MemberName);

            int changes = 0;
            ((IComponentChangeService)host).ComponentChanged += (s, e) => changes++;
            list.ForeColor = Color.Green;
            Assert.Equal(Color.Green, number.ForeColor);
            // Exactly one ComponentChanged shows that the setter reports the change through the
            // designer host.
            Assert.Equal(1, changes);
        }

        [Fact]
        public void PropertyPage_OkAppliesTheSettingsAndCancelLeavesThem()
        {
            var number = new Fc();
            var list = new FcNumberControlActionList(number);
            // The checks after list.PropertyPage() rely on it returning only after the page has
            // closed, so the page actions are queued beforehand and run from the page's own
            // message loop.
            OnPageShown(page =>
            {
                // Index 4 in the format list is the entry that ends up as "###,###,###.##" after
                // 設定.
                Ui.All(page).OfType<ListBox>().Single().SelectedIndex = 4;
                Ui.Find<RadioButton>(page, "エンマークあり  \"円\"を表示 (123円)").PerformClick();
                Ui.Raise(Ui.Find<CheckBox>(page, "ゼロを表示する"), "OnClick");
                Ui.Find<TextBox>(page, "入力してください。").Text = "金額";
                Assert.Equal("-1,234,569.80 円", Sample(page).Text);
                Ui.Find<Button>(page, "設定").PerformClick();
            });
            list.PropertyPage();
            Assert.Equal("###,###,###.##", number.FC_NumericFormat);
            Assert.Equal(Fc.eMoneyDisp.YenWord, number.FC_MoneyDisp);
            // Clicking the check box once leaves FC_ZeroDisp false.
            Assert.False(number.FC_ZeroDisp);
            Assert.Equal("金額", number.FC_NullInfoText);

            OnPageShown(page =>
            {
                Ui.All(page).OfType<ListBox>().Single().SelectedIndex = 0;
                Ui.Find<Button>(page, "キャンセル").PerformClick();
            });
            list.PropertyPage();
            // Choosing a different format and then pressing キャンセル leaves the format set earlier.
            Assert.Equal("###,###,###.##", number.FC_NumericFormat);
        }

        [Fact]
        public void PropertyPage_SampleFollowsTheSettingsAndNoSignNeedsRed()
        {
            var info = new FcNumberPropertyInfo();
            info.m_strFormat = "#####";
            info.m_eMoneyDispFlg = Fc.eMoneyDisp.YenSymbol;
            info.m_eMinusSymbol = Fc.eMinusSymbol.Triangle;
            using (var page = new FcNumberPropertyPage())
            {
                page.InfoAccess = info;
                page.Show();
                Application.DoEvents();
                TextBox sample = Sample(page);
                // The sample box shows the minus sign and the money symbol from the info object as
                // soon as the page is shown.
                Assert.Equal("▲\\12345", sample.Text);

                Ui.All(page).OfType<TextBox>().First(t => t.Text == "#####").Text = "###,###.##";
                // Editing the format text redraws the sample at once.
                Assert.Equal("▲\\123,456.80", sample.Text);

                RadioButton noSign = Ui.Find<RadioButton>(page, "マイナス記号なし");
                // The option to show no minus sign stays disabled until negatives are shown in
                // red, so a negative value is never shown with no sign and no colour.
                Assert.False(noSign.Enabled);
                CheckBox red = Ui.Find<CheckBox>(page, "マイナス値は赤色で表示する");
                Ui.Raise(red, "OnClick");
                Assert.True(noSign.Enabled);
                noSign.PerformClick();
                Assert.Equal("\\123,456.80", sample.Text);
                Assert.Equal(Color.Red, sample.ForeColor);

                Ui.Raise(red, "OnClick");
                Assert.False(noSign.Enabled);
                Assert.True(Ui.Find<RadioButton>(page, "\"-\"マイナス記号").Checked);
                // Turning red off again falls back to the "-" sign and writes it straight into the
                // info object, without waiting for 設定.
                Assert.Equal(Fc.eMinusSymbol.Sign, info.m_eMinusSymbol);
            }
        }
    }
}
