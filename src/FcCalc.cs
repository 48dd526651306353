/*
 * Implements a small calculator as a UserControl that evaluates each operation as soon as the next
 * operator is pressed, so 12 + 3 × 2 = gives 30. Digit buttons build the display text, and an
 * operator button first finishes any pending operation, then stores the display as the left
 * operand. The = and OK buttons finish the last pending operation. State lives in four fields: the
 * pending left value, the pending operator, a flag that the next digit starts new input, and an
 * error flag. The display text itself is the current operand: results are written by ShowValue and
 * read back through FcCalcValue. The digit, operator, = and tax handlers start with ResetError, so
 * any of those keys pressed after an error works from a cleared state.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace FcLibrary.Control
{
    /// <summary>
    /// FcCalc_EventHandler デリゲート
    /// </summary>
    /// <param name="sender">イベント元</param>
    /// <param name="e">イベントデータ</param>
    public delegate void FcCalc_EventHandler(object sender, System.EventArgs e);

    /// <summary>
    /// 電卓コントロール(FcFormCalc に載せて使用します)
    /// </summary>
    public class FcCalc : System.Windows.Forms.UserControl
    {
        #region *******[ メンバ ]*******

        /// <summary>
        /// 入力できる表示桁数
        /// </summary>
        private const int m_nMaxLength = 15;
        /// <summary>
        /// 演算待ちの左辺値
        /// </summary>
        private decimal m_nLeft;
        /// <summary>
        /// 演算待ちの演算子(無しは空文字)
        /// </summary>
        private string m_strOperator = string.Empty;
        /// <summary>
        /// 次の数字キーで表示を新しく始める
        /// </summary>
        private bool m_bNewInput = true;
        /// <summary>
        /// エラー表示中
        /// </summary>
        private bool m_bError;

        #endregion

        #region *******[ イベント ]*******

        /// <summary>
        /// OKボタン押下イベント(演算待ちの計算を済ませてから発生)
        /// </summary>
        public event FcCalc_EventHandler FcCalc_Ok;

        /// <summary>
        /// キャンセルボタン押下イベント
        /// </summary>
        public event FcCalc_EventHandler FcCalc_Cancel;

        #endregion

        #region *******[ コンストラクタ ]*******

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FcCalc()
        {
            InitializeComponent();
        }

        #endregion

        #region *******[ プロパティ ]*******

        /// <summary>
        /// 電卓の表示値(エラー表示中は0)
        /// </summary>
        public decimal FcCalcValue
        {
            get
            {
                // "エラー" cannot be parsed, so the error flag must be checked before reading the
                // display.
                if (m_bError)
                {
                    return 0;
                }
                // Invariant culture matches ShowValue's format, and typed digits also use ".", so
                // text written by either path reads back unchanged.
                return decimal.Parse(txtDisplay.Text, CultureInfo.InvariantCulture);
            }
            set
            {
                // Clear drops any pending operator and error and leaves m_bNewInput true, so the
                // next digit replaces the assigned value instead of extending it.
                Clear();
                ShowValue(value);
            }
        }

        #endregion

        #region *******[ ボタンイベント ]*******

        /// <summary>
        /// 数字・小数点ボタン
        /// </summary>
        private void btnNumber_Click(object sender, EventArgs e)
        {
            ResetError();
            string strKey = ((Button)sender).Text;
            // The first digit after an operator, =, tax or an assigned value overwrites the old
            // operand rather than appending to it.
            if (m_bNewInput)
            {
                txtDisplay.Text = "0";
                m_bNewInput = false;
            }
            if (strKey == ".")
            {
                // A second decimal point is ignored.
                if (txtDisplay.Text.IndexOf(".") < 0)
                {
                    txtDisplay.Text += ".";
                }
            }
            else if (txtDisplay.Text == "0")
            {
                // A lone "0" is replaced, so "0" then "7" gives "7"; "0." is not equal to "0", so
                // it is extended instead.
                txtDisplay.Text = strKey;
            }
            else if (txtDisplay.Text.Length < m_nMaxLength)
            {
                txtDisplay.Text += strKey;
            }
        }

        /// <summary>
        /// 演算子ボタン(演算待ちがあれば先に計算し、左から順に計算する)
        /// </summary>
        private void btnOperator_Click(object sender, EventArgs e)
        {
            ResetError();
            // Finishing the pending operation first is what chains left to right: with 12 + on
            // hold, pressing 3 then × shows 15 and stores it as the new left value. Two operators
            // in a row skip the calculation because m_bNewInput is still true, and the second
            // operator simply replaces the first.
            Calculate();
            // If the calculation failed, no operator is recorded and the error stays on screen.
            if (!m_bError)
            {
                m_nLeft = FcCalcValue;
                m_strOperator = ((Button)sender).Text;
            }
        }

        /// <summary>
        /// ＝ボタン
        /// </summary>
        private void btnEqual_Click(object sender, EventArgs e)
        {
            ResetError();
            // With no pending operator this only marks the display so that the next digit starts
            // new input.
            Calculate();
        }

        /// <summary>
        /// Ｃボタン
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            Clear();
        }

        /// <summary>
        /// 税込ボタン(FcLibrary.xml の消費税率を掛ける)
        /// </summary>
        private void btnTax_Click(object sender, EventArgs e)
        {
            ResetError();
            // Multiplies the shown value by 1 + rate/100. For example, a rate of 8 turns 250 into
            // 250 × 1.08 = 270.
            ShowResult(FcCalcValue, "×", 1 + new FcNumberCommon().m_nTaxRate / 100);
            // A still-pending operator is then discarded rather than applied: because m_bNewInput
            // is true, the next = or operator skips the calculation and clears it.
            m_bNewInput = true;
        }

        /// <summary>
        /// OKボタン
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The pending operation is finished before raising the event, so a subscriber reading
            // FcCalcValue sees the result. OK does not call ResetError, so after an error that
            // value is 0.
            Calculate();
            if (FcCalc_Ok != null)
            {
                FcCalc_Ok(this, e);
            }
        }

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (FcCalc_Cancel != null)
            {
                FcCalc_Cancel(this, e);
            }
        }

        #endregion

        #region *******[ 計算処理 ]*******

        /// <summary>
        /// 演算待ちの計算を実行して結果を表示する
        /// </summary>
        private void Calculate()
        {
            // The calculation needs both a pending operator and a right operand typed since that
            // operator.
            if (m_strOperator.Length > 0 && !m_bNewInput)
            {
                ShowResult(m_nLeft, m_strOperator, FcCalcValue);
            }
            // The operator is cleared and new input is started even when the calculation was
            // skipped.
            m_strOperator = string.Empty;
            m_bNewInput = true;
        }

        /// <summary>
        /// 計算結果を表示する(ゼロ除算・桁あふれはエラー表示)
        /// </summary>
        private void ShowResult(decimal nLeft, string strOperator, decimal nRight)
        {
            try
            {
                // The cases must match the button captions character for character; an operator
                // that matches none leaves the display unchanged.
                switch (strOperator)
                {
                    case "+":
                        ShowValue(nLeft + nRight);
                        break;
                    case "−":
                        ShowValue(nLeft - nRight);
                        break;
                    case "×":
                        ShowValue(nLeft * nRight);
                        break;
                    case "÷":
                        ShowValue(nLeft / nRight);
                        break;
                }
            }
            catch (ArithmeticException)
            {
                txtDisplay.Text = "エラー";
                // FcCalcValue and ResetError rely on this flag being set together with the error
                // text.
                m_bError = true;
            }
        }

        /// <summary>
        /// 値を表示する(末尾のゼロは表示しない)
        /// </summary>
        private void ShowValue(decimal nValue)
        {
            // Twenty-eight optional fraction digits cover decimal's largest scale, so no digits
            // are rounded away, while trailing zeros and a bare point are dropped: 2.50 shows as
            // "2.5" and 15.0 as "15".
            txtDisplay.Text = nValue.ToString("0.############################", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// エラー表示中なら初期状態に戻す
        /// </summary>
        private void ResetError()
        {
            if (m_bError)
            {
                Clear();
            }
        }

        /// <summary>
        /// 初期状態に戻す
        /// </summary>
        private void Clear()
        {
            txtDisplay.Text = "0";
            m_nLeft = 0;
            m_strOperator = string.Empty;
            m_bNewInput = true;
            m_bError = false;
        }

        #endregion

        #region *******[ コンポーネント ]*******

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtDisplay;
        private System.Windows.Forms.Button btn7;
        private System.Windows.Forms.Button btn8;
        private System.Windows.Forms.Button btn9;
        private System.Windows.Forms.Button btnDiv;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btn4;
        private System.Windows.Forms.Button btn5;
        private System.Windows.Forms.Button btn6;
        private System.Windows.Forms.Button btnMul;
        private System.Windows.Forms.Button btnTax;
        private System.Windows.Forms.Button btn1;
        private System.Windows.Forms.Button btn2;
        private System.Windows.Forms.Button btn3;
        private System.Windows.Forms.Button btnSub;
        private System.Windows.Forms.Button btnEqual;
        private System.Windows.Forms.Button btn0;
        private System.Windows.Forms.Button btnPoint;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.txtDisplay = new System.Windows.Forms.TextBox();
            this.btn7 = new System.Windows.Forms.Button();
            this.btn8 = new System.Windows.Forms.Button();
            this.btn9 = new System.Windows.Forms.Button();
            this.btnDiv = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btn4 = new System.Windows.Forms.Button();
            this.btn5 = new System.Windows.Forms.Button();
            this.btn6 = new System.Windows.Forms.Button();
            this.btnMul = new System.Windows.Forms.Button();
            this.btnTax = new System.Windows.Forms.Button();
            this.btn1 = new System.Windows.Forms.Button();
            this.btn2 = new System.Windows.Forms.Button();
            this.btn3 = new System.Windows.Forms.Button();
            this.btnSub = new System.Windows.Forms.Button();
            this.btnEqual = new System.Windows.Forms.Button();
            this.btn0 = new System.Windows.Forms.Button();
            this.btnPoint = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtDisplay
            // 
            this.txtDisplay.BackColor = System.Drawing.Color.White;
            this.txtDisplay.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtDisplay.Location = new System.Drawing.Point(4, 4);
            this.txtDisplay.Name = "txtDisplay";
            this.txtDisplay.ReadOnly = true;
            this.txtDisplay.Size = new System.Drawing.Size(223, 26);
            this.txtDisplay.TabIndex = 0;
            this.txtDisplay.Text = "0";
            this.txtDisplay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btn7
            // 
            this.btn7.Location = new System.Drawing.Point(4, 34);
            this.btn7.Name = "btn7";
            this.btn7.Size = new System.Drawing.Size(43, 28);
            this.btn7.TabIndex = 1;
            this.btn7.Text = "7";
            this.btn7.UseVisualStyleBackColor = true;
            this.btn7.Click += new System.EventHandler(this.btnNumber_Click);
            // 
            // btn8
            // 
            this.btn8.Location = new System.Drawing.Point(49, 34);
            this.btn8.Name = "btn8";
            this.btn8.Size = new System.Drawing.Size(43, 28);
            this.btn8.TabIndex = 2;
            this.btn8.Text = "8";
            this.btn8.UseVisualStyleBackColor = true;
            this.btn8.Click += new System.EventHandler(this.btnNumber_Click);
            // 
            // btn9
            // 
            this.btn9.Location = new System.Drawing.Point(94, 34);
            this.btn9.Name = "btn9";
            this.btn9.Size = new System.Drawing.Size(43, 28);
            this.btn9.TabIndex = 3;
            this.btn9.Text = "9";
            this.btn9.UseVisualStyleBackColor = true;
            this.btn9.Click += new System.EventHandler(this.btnNumber_Click);
            // 
            // btnDiv
            // 
            this.btnDiv.Location = new System.Drawing.Point(139, 34);
            this.btnDiv.Name = "btnDiv";
            this.btnDiv.Size = new System.Drawing.Size(43, 28);
            this.btnDiv.TabIndex = 4;
            this.btnDiv.Text = "÷";
            this.btnDiv.UseVisualStyleBackColor = true;
            this.btnDiv.Click += new System.EventHandler(this.btnOperator_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(184, 34);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(43, 28);
            this.btnClear.TabIndex = 5;
            this.btnClear.Text = "C";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btn4
            // 
            this.btn4.Location = new System.Drawing.Point(4, 64);
            this.btn4.Name = "btn4";
            this.btn4.Size = new System.Drawing.Size(43, 28);
            this.btn4.TabIndex = 6;
            this.btn4.Text = "4";
            this.btn4.UseVisualStyleBackColor = true;
            this.btn4.Click += new System.EventHandler(this.btnNumber_Click);
            // 
            // btn5
            // 
            this.btn5.Location = new System.Drawing.Point(49, 64);
            this.btn5.Name = "btn5";
            this.btn5.Size = new System.Drawing.Size(43, 28);
            this.btn5.TabIndex = 7;
            this.btn5.Text = "5";
            this.btn5.UseVisualStyleBackColor = true;
            this.btn5.Click += new System.EventHandler(this.btnNumber_Click);
            // 
            // btn6
            // 
            this.btn6.Location = new System.Drawing.Point(94, 64);
            this.btn6.Name = "btn6";
            this.btn6.Size = new System.Drawing.Size(43, 28);
            this.btn6.TabIndex = 8;
            this.btn6.Text = "6";
            this.btn6.UseVisualStyleBackColor = true;
            this.btn6.Click += new System.EventHandler(this.btnNumber_Click);
            // 
            // btnMul
            // 
            this.btnMul.Location = new System.Drawing.Point(139, 64);
            this.btnMul.Name = "btnMul";
            this.btnMul.Size = new System.Drawing.Size(43, 28);
            this.btnMul.TabIndex = 9;
            this.btnMul.Text = "×";
            this.btnMul.UseVisualStyleBackColor = true;
            this.btnMul.Click += new System.EventHandler(this.btnOperator_Click);
            // 
            // btnTax
            // 
            this.btnTax.Location = new System.Drawing.Point(184, 64);
            this.btnTax.Name = "btnTax";
            this.btnTax.Size = new System.Drawing.Size(43, 28);
            this.btnTax.TabIndex = 10;
            this.btnTax.Text = "税込";
            this.btnTax.UseVisualStyleBackColor = true;
            this.btnTax.Click += new System.EventHandler(this.btnTax_Click);
            // 
            // btn1
            // 
            this.btn1.Location = new System.Drawing.Point(4, 94);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(43, 28);
            this.btn1.TabIndex = 11;
            this.btn1.Text = "1";
            this.btn1.UseVisualStyleBackColor = true;
            this.btn1.Click += new System.EventHandler(this.btnNumber_Click);
            // 
            // btn2
            // 
            this.btn2.Location = new System.Drawing.Point(49, 94);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(43, 28);
            this.btn2.TabIndex = 12;
            this.btn2.Text = "2";
            this.btn2.UseVisualStyleBackColor = true;
            this.btn2.Click += new System.EventHandler(this.btnNumber_Click);
            // 
            // btn3
            // 
            this.btn3.Location = new System.Drawing.Point(94, 94);
            this.btn3.Name = "btn3";
            this.btn3.Size = new System.Drawing.Size(43, 28);
            this.btn3.TabIndex = 13;
            this.btn3.Text = "3";
            this.btn3.UseVisualStyleBackColor = true;
            this.btn3.Click += new System.EventHandler(this.btnNumber_Click);
            // 
            // btnSub
            // 
            this.btnSub.Location = new System.Drawing.Point(139, 94);
            this.btnSub.Name = "btnSub";
            this.btnSub.Size = new System.Drawing.Size(43, 28);
            this.btnSub.TabIndex = 14;
            this.btnSub.Text = "−";
            this.btnSub.UseVisualStyleBackColor = true;
            this.btnSub.Click += new System.EventHandler(this.btnOperator_Click);
            // 
            // btnEqual
            // 
            this.btnEqual.Location = new System.Drawing.Point(184, 94);
            this.btnEqual.Name = "btnEqual";
            this.btnEqual.Size = new System.Drawing.Size(43, 58);
            this.btnEqual.TabIndex = 15;
            this.btnEqual.Text = "=";
            this.btnEqual.UseVisualStyleBackColor = true;
            this.btnEqual.Click += new System.EventHandler(this.btnEqual_Click);
            // 
            // btn0
            // 
            this.btn0.Location = new System.Drawing.Point(4, 124);
            this.btn0.Name = "btn0";
            this.btn0.Size = new System.Drawing.Size(88, 28);
            this.btn0.TabIndex = 16;
            this.btn0.Text = "0";
            this.btn0.UseVisualStyleBackColor = true;
            this.btn0.Click += new System.EventHandler(this.btnNumber_Click);
            // 
            // btnPoint
            // 
            this.btnPoint.Location = new System.Drawing.Point(94, 124);
            this.btnPoint.Name = "btnPoint";
            this.btnPoint.Size = new System.Drawing.Size(43, 28);
            this.btnPoint.TabIndex = 17;
            this.btnPoint.Text = ".";
            this.btnPoint.UseVisualStyleBackColor = true;
            this.btnPoint.Click += new System.EventHandler(this.btnNumber_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(139, 124);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(43, 28);
            this.btnAdd.TabIndex = 18;
            this.btnAdd.Text = "+";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnOperator_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(4, 154);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(88, 28);
            this.btnOk.TabIndex = 19;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(94, 154);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(133, 28);
            this.btnCancel.TabIndex = 20;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FcCalc
            // 
            this.Controls.Add(this.txtDisplay);
            this.Controls.Add(this.btn7);
            this.Controls.Add(this.btn8);
            this.Controls.Add(this.btn9);
            this.Controls.Add(this.btnDiv);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btn4);
            this.Controls.Add(this.btn5);
            this.Controls.Add(this.btn6);
            this.Controls.Add(this.btnMul);
            this.Controls.Add(this.btnTax);
            this.Controls.Add(this.btn1);
            this.Controls.Add(this.btn2);
            this.Controls.Add(this.btn3);
            this.Controls.Add(this.btnSub);
            this.Controls.Add(this.btnEqual);
            this.Controls.Add(this.btn0);
            this.Controls.Add(this.btnPoint);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Name = "FcCalc";
            this.Size = new System.Drawing.Size(232, 185);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
