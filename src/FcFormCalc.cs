/*
 * A borderless, topmost popup that hosts one FcCalc control and closes itself when the calculator
 * reports OK or Cancel, or when the form is deactivated or loses focus. Only OK copies the
 * calculator's value into the stored result, which callers read through FcCalcValue after closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FcLibrary.Control
{
    /// <summary>
    /// 계산기 Form
    /// </summary>
    public class FcFormCalc : System.Windows.Forms.Form
    {
        /// <summary>
        /// 결과
        /// </summary>
        private decimal m_nRet;
       
        /// <summary>
        /// 시작 위치
        /// </summary>
        private System.Drawing.Point PoLocation;

        private System.ComponentModel.IContainer components;
        private FcCalc fcCalc1;

        /// <summary>
        /// 생성자 함수
        /// </summary>
        public FcFormCalc()
        {
            InitializeComponent();
        }
        public FcFormCalc(int x, int y)
        {
            InitializeComponent();
            // Applied in the Load handler; the parameterless constructor leaves it at (0, 0).
            PoLocation = new System.Drawing.Point(x, y);
        }
        private void FcFormCalc_Load(object sender, System.EventArgs e)
        {
            this.Location = PoLocation;
        }

        #region 프로퍼티

        public decimal FcCalcValue
        {
            get { return m_nRet; }
            // The setter does not reach fcCalc1, so the calculator still starts from zero.
            set { m_nRet = value; }
        }

        #endregion

        #region FcCalc 관련 이벤트 핸들러

        private void fcCalc1_FcCalc_Ok(object sender, System.EventArgs e)
        {
            this.m_nRet = this.fcCalc1.FcCalcValue;
            this.Close();
        }
        private void fcCalc1_FcCalc_Cancel(object sender, System.EventArgs e)
        {
            this.Close();
        }

        #endregion

        private void FcFormCalc_Leave(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Clicking elsewhere closes the popup like Cancel, keeping the previous result.
        /// </summary>
        private void FcFormCalc_Deactivate(object sender, System.EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.fcCalc1 = new FcLibrary.Control.FcCalc();
            this.SuspendLayout();
            // 
            // fcCalc1
            // 
            this.fcCalc1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fcCalc1.FcCalcValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fcCalc1.ForeColor = System.Drawing.Color.Red;
            this.fcCalc1.Location = new System.Drawing.Point(0, 0);
            this.fcCalc1.Name = "fcCalc1";
            this.fcCalc1.Size = new System.Drawing.Size(232, 185);
            this.fcCalc1.TabIndex = 0;
            this.fcCalc1.FcCalc_Ok += new FcLibrary.Control.FcCalc_EventHandler(this.fcCalc1_FcCalc_Ok);
            this.fcCalc1.FcCalc_Cancel += new FcLibrary.Control.FcCalc_EventHandler(this.fcCalc1_FcCalc_Cancel);
            // 
            // FcFormCalc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(232, 185);
            this.Controls.Add(this.fcCalc1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FcFormCalc";
            this.ShowInTaskbar = false;
            this.Text = "FcFormCalc";
            this.TopMost = true;
            this.Deactivate += new System.EventHandler(this.FcFormCalc_Deactivate);
            this.Load += new System.EventHandler(this.FcFormCalc_Load);
            this.Leave += new System.EventHandler(this.FcFormCalc_Leave);
            this.ResumeLayout(false);

        }
    }
}
