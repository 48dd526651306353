/*
 * Supplies the smart-tag panel that the designer shows for an FcNumber control.
 * GetSortedActionItems lists two colour properties, which are bound by name to the BackColor and
 * ForeColor properties of this class, a method item that opens the detailed settings dialog, and
 * two read-only lines of information. Every change is written back to the control through its
 * TypeDescriptor property descriptors rather than by direct assignment, so the design environment
 * records the edit.
 */
namespace FcLibrary.Control
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Drawing.Design;

    /// <summary>
    /// FcNumberControlActionListクラス
    /// </summary>
    public class FcNumberControlActionList : DesignerActionList
    {
        /// <summary>
        /// Set with an as cast. It is null when the component is not an FcNumber, and every member
        /// below then fails when it reads it.
        /// </summary>
        private readonly FcNumber FcNumberControl;
        private DesignerActionUIService designerActionUIService = null;

        public FcNumberControlActionList(IComponent component)
            : base(component)
        {
            this.FcNumberControl = component as FcNumber;
            this.designerActionUIService =
              GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;
        }

        public Color BackColor
        {
            get
            {
                return this.FcNumberControl.BackColor;
            }
            set
            {
                // Setting the value through the descriptor lets the designer see the change. When
                // the descriptor is missing, the setter throws, unlike PropertyPage, which skips
                // the property.
                PropertyDescriptor pd = TypeDescriptor.GetProperties(this.FcNumberControl)["BackColor"];
                if (pd != null)
                    pd.SetValue(this.FcNumberControl, value);
                else
                    throw new ArgumentException("プロパティが存在しません。");
            }
        }

        public Color ForeColor
        {
            get
            {
                return this.FcNumberControl.ForeColor;
            }
            set
            {
                PropertyDescriptor pd = TypeDescriptor.GetProperties(this.FcNumberControl)["ForeColor"];
                if (pd != null)
                    pd.SetValue(this.FcNumberControl, value);
                else
                    throw new ArgumentException("プロパティが存在しません。");
            }
        }

        /// <summary>
        /// Copies eleven settings from the control into an FcNumberPropertyInfo, shows
        /// FcNumberPropertyPage as a modal dialog, and then reads the info object back from the
        /// dialog.
        /// </summary>
        public void PropertyPage()
        {
            //小数点以下桁数の初期化
            FcNumberPropertyInfo pageInfo = new FcNumberPropertyInfo();
            FcNumberPropertyPage pageForm = new FcNumberPropertyPage();
            pageInfo.m_strFormat = FcNumberControl.FC_NumericFormat;
            pageInfo.m_eRevers = FcNumberControl.FC_Revers;
            pageInfo.m_eZeroDispFlg = FcNumberControl.FC_ZeroDisp;
            pageInfo.m_eNullInfoDispFlg = FcNumberControl.FC_NullInfoDisp;
            pageInfo.m_strNullInfo = FcNumberControl.FC_NullInfoText;
            pageInfo.m_eMoneyDispFlg = FcNumberControl.FC_MoneyDisp;
            pageInfo.m_eMinusColor = FcNumberControl.FC_MinusColor;
            pageInfo.m_eMinusSymbol = FcNumberControl.FC_MinusSymbol;
            pageInfo.m_bEnterMove = FcNumberControl.FC_EnterMove;
            pageInfo.m_eCalcBtnFlg = FcNumberControl.FC_CalcBtn;
            pageInfo.m_eEventBtnFlg = FcNumberControl.FC_EventBtn;
            pageForm.InfoAccess = pageInfo;
            pageForm.ShowDialog();
            pageInfo = pageForm.InfoAccess;
            // The settings are applied only when the dialog returns m_InfoFlg set to true.
            // Otherwise every change made in the dialog is discarded.
            if (pageInfo.m_InfoFlg == true)
            {
                //小数点以下桁数
                PropertyDescriptor pd = TypeDescriptor.GetProperties(FcNumberControl)["FC_NumericFormat"];
                // Each of the eleven settings is looked up by name and written back the same way.
                // A name with no descriptor is skipped without an error.
                if (pd != null)
                    pd.SetValue(FcNumberControl, pageInfo.m_strFormat);
                pd = TypeDescriptor.GetProperties(FcNumberControl)["FC_Revers"];
                if (pd != null)
                    pd.SetValue(FcNumberControl, pageInfo.m_eRevers);
                pd = TypeDescriptor.GetProperties(FcNumberControl)["FC_ZeroDisp"];
                if (pd != null)
                    pd.SetValue(FcNumberControl, pageInfo.m_eZeroDispFlg);
                pd = TypeDescriptor.GetProperties(FcNumberControl)["FC_NullInfoDisp"];
                if (pd != null)
                    pd.SetValue(FcNumberControl, pageInfo.m_eNullInfoDispFlg);
                pd = TypeDescriptor.GetProperties(FcNumberControl)["FC_NullInfoText"];
                if (pd != null)
                    pd.SetValue(FcNumberControl, pageInfo.m_strNullInfo);
                pd = TypeDescriptor.GetProperties(FcNumberControl)["FC_MoneyDisp"];
                if (pd != null)
                    pd.SetValue(FcNumberControl, pageInfo.m_eMoneyDispFlg);
                pd = TypeDescriptor.GetProperties(FcNumberControl)["FC_MinusColor"];
                if (pd != null)
                    pd.SetValue(FcNumberControl, pageInfo.m_eMinusColor);
                pd = TypeDescriptor.GetProperties(FcNumberControl)["FC_MinusSymbol"];
                if (pd != null)
                    pd.SetValue(FcNumberControl, pageInfo.m_eMinusSymbol);
                pd = TypeDescriptor.GetProperties(FcNumberControl)["FC_EnterMove"];
                if (pd != null)
                    pd.SetValue(FcNumberControl, pageInfo.m_bEnterMove);
                pd = TypeDescriptor.GetProperties(FcNumberControl)["FC_CalcBtn"];
                if (pd != null)
                    pd.SetValue(FcNumberControl, pageInfo.m_eCalcBtnFlg);
                pd = TypeDescriptor.GetProperties(FcNumberControl)["FC_EventBtn"];
                if (pd != null)
                    pd.SetValue(FcNumberControl, pageInfo.m_eEventBtnFlg);
            }
            // ダイアログを破棄する
            pageForm.Dispose();
        }

        public override DesignerActionItemCollection GetSortedActionItems()
        {
            // Create the list of DesignerActionItem objects.
            DesignerActionItemCollection items = new DesignerActionItemCollection();

            // The header names are the category strings that the items below use to group
            // themselves.
            items.Add(new DesignerActionHeaderItem("Property"));
            items.Add(new DesignerActionHeaderItem("Information"));

            items.Add(new DesignerActionPropertyItem("ForeColor", "前景色", "Property", "前景色を指定します。"));
            items.Add(new DesignerActionPropertyItem("BackColor", "背景色", "Property", "背景色を指定します。"));

            // The final true also offers PropertyPage as a designer verb, in addition to the panel
            // entry.
            items.Add(new DesignerActionMethodItem(this, "PropertyPage", "詳細設定...", "Property", "詳細設定を行います。", true));

            // The text is built when the list is requested, so it shows the location and size at
            // that moment.
            items.Add(new DesignerActionTextItem("Location : " + FcNumberControl.Location, "Information"));
            items.Add(new DesignerActionTextItem("Size : " + FcNumberControl.Size, "Information"));

            return items;
        }
    }
}
