/*
 * Runs a sample window with two FcNumber boxes, an FcNumberCtl and a 詳細設定... button. One box has
 * the calculator button. The other has an event button that copies its value into a label. The
 * 詳細設定... button creates an FcNumber on a standalone design surface, so its designer and smart-tag
 * action list exist outside a form designer. It opens the property page through that list and then
 * prints the chosen properties to the console.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using FcLibrary.Control;

namespace FcNumberExample
{
    /// <summary>
    /// FcNumber のサンプル画面です
    /// </summary>
    public class ExampleForm : Form
    {
        /// <summary>
        /// 詳細設定の後に出力する設定項目
        /// </summary>
        private static readonly string[] m_strSettings = {
            "FC_NumericFormat", "FC_Revers", "FC_ZeroDisp", "FC_NullInfoDisp", "FC_NullInfoText", "FC_MoneyDisp",
            "FC_MinusColor", "FC_MinusSymbol", "FC_EnterMove", "FC_CalcBtn", "FC_EventBtn" };

        /// <summary>
        /// Windows Forms needs a single-threaded apartment thread for its OLE-based features such
        /// as dialogs and the clipboard.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new ExampleForm());
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ExampleForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// イベントボタンで値をラベルに表示
        /// </summary>
        private void fcNumberEvent_Fc_ButtonClick(object sender, EventArgs e)
        {
            labelValue.Text = fcNumberEvent.ValueNumber.ToString();
        }

        /// <summary>
        /// フォームデザイナがスマートタグの「詳細設定...」で行うことを、DesignSurface で行う
        /// </summary>
        private void btnProperty_Click(object sender, EventArgs e)
        {
            // A DesignSurface rooted at a Form supplies an IDesignerHost, and a component made
            // through CreateComponent gets its designer attached; a plain new FcNumber() would
            // have no designer or action lists.
            DesignSurface surface = new DesignSurface(typeof(Form));
            IDesignerHost host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));
            IComponent component = host.CreateComponent(typeof(FcLibrary.Control.FcNumber));
            ComponentDesigner designer = (ComponentDesigner)host.GetDesigner(component);
            ((FcNumberControlActionList)designer.ActionLists[0]).PropertyPage();
            foreach (string strName in m_strSettings)
            {
                // Properties are looked up by name, so each entry in m_strSettings must name a
                // property of FcNumber; the values printed are whatever the property page left on
                // the component.
                Console.WriteLine(strName + "=" + TypeDescriptor.GetProperties(component)[strName].GetValue(component));
            }
        }

        #region Windows フォーム デザイナで生成されたコード

        private FcLibrary.Control.FcNumber fcNumberCalc;
        private FcLibrary.Control.FcNumber fcNumberEvent;
        private System.Windows.Forms.Label labelValue;
        private FcLibrary.Control.FcNumberCtl fcNumberCtl1;
        private System.Windows.Forms.Button btnProperty;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.fcNumberCalc = new FcLibrary.Control.FcNumber();
            this.fcNumberEvent = new FcLibrary.Control.FcNumber();
            this.labelValue = new System.Windows.Forms.Label();
            this.fcNumberCtl1 = new FcLibrary.Control.FcNumberCtl();
            this.btnProperty = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // fcNumberCalc
            // 
            this.fcNumberCalc.FC_CalcBtn = true;
            this.fcNumberCalc.FC_NumericFormat = "###,###,###.##";
            this.fcNumberCalc.Location = new System.Drawing.Point(12, 12);
            this.fcNumberCalc.Name = "fcNumberCalc";
            this.fcNumberCalc.Size = new System.Drawing.Size(150, 19);
            this.fcNumberCalc.TabIndex = 0;
            // 
            // fcNumberEvent
            // 
            this.fcNumberEvent.FC_EventBtn = true;
            this.fcNumberEvent.FC_NumericFormat = "###,###,###";
            this.fcNumberEvent.Location = new System.Drawing.Point(12, 48);
            this.fcNumberEvent.Name = "fcNumberEvent";
            this.fcNumberEvent.Size = new System.Drawing.Size(150, 19);
            this.fcNumberEvent.TabIndex = 1;
            this.fcNumberEvent.Fc_ButtonClick += new FcLibrary.Control.FcNumber.FcNumber_ButtonEventHandle(this.fcNumberEvent_Fc_ButtonClick);
            // 
            // labelValue
            // 
            this.labelValue.Location = new System.Drawing.Point(200, 48);
            this.labelValue.Name = "labelValue";
            this.labelValue.Size = new System.Drawing.Size(120, 19);
            this.labelValue.TabIndex = 2;
            // 
            // fcNumberCtl1
            // 
            this.fcNumberCtl1.Location = new System.Drawing.Point(12, 84);
            this.fcNumberCtl1.Name = "fcNumberCtl1";
            this.fcNumberCtl1.Size = new System.Drawing.Size(148, 24);
            this.fcNumberCtl1.TabIndex = 3;
            // 
            // btnProperty
            // 
            this.btnProperty.Location = new System.Drawing.Point(12, 124);
            this.btnProperty.Name = "btnProperty";
            this.btnProperty.Size = new System.Drawing.Size(100, 23);
            this.btnProperty.TabIndex = 4;
            this.btnProperty.Text = "詳細設定...";
            this.btnProperty.UseVisualStyleBackColor = true;
            this.btnProperty.Click += new System.EventHandler(this.btnProperty_Click);
            // 
            // ExampleForm
            // 
            this.ClientSize = new System.Drawing.Size(340, 164);
            this.Controls.Add(this.fcNumberCalc);
            this.Controls.Add(this.fcNumberEvent);
            this.Controls.Add(this.labelValue);
            this.Controls.Add(this.fcNumberCtl1);
            this.Controls.Add(this.btnProperty);
            this.Name = "ExampleForm";
            this.Text = "FcNumber";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
