/*
 * A Windows Forms user control that frames one FcNumber numeric input box inside a bordered panel,
 * passes most of its public properties straight through to that box, and places the box using the
 * margins and a vertical alignment setting. The outer control's size, font, color, IME and
 * enabled-state events are wired in InitializeComponent, and each pushes its value down to the
 * inner box. Setters that change the layout, and font changes, call the SizeChanged handler
 * directly to place the box again. The back color is shared through m_cBackColor: Load records it,
 * disabling saves the inner color before greying both, and enabling puts it back. The inner box's
 * Fc_KeyDown is raised again to outside code as FcNumberCtl_KeyDown.
 */
using System;
using System.Windows;
using System.Windows.Forms;

namespace FcLibrary.Control
{
    /// <summary>
    /// FcNumberCtl の概要の説明です。
    /// </summary>
    public class FcNumberCtl : System.Windows.Forms.UserControl
    {
        #region FcNumberCtrl2005 イベント

        #region FcNumberCtl_KeyDown(キー押下イベント)
        /// <summary>
        /// FcNumberCtl_KeyEventHandle デリゲート
        /// </summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">イベントデータ</param>
        public delegate void FcNumberCtl_KeyEventHandle(object sender, KeyEventArgs e);

        /// <summary>
        /// Raised only from fcNumber1_Fc_KeyDown, so the sender handlers receive is the inner
        /// FcNumber box, not this control.
        /// </summary>
        public event FcNumberCtl_KeyEventHandle FcNumberCtl_KeyDown;
        #endregion

        #region enum eVerticalAlign(表示位置)
        /// <summary>
        /// 表示位置列挙体を表現します。
        /// </summary>
        public enum eVerticalAlign
        {
            /// <summary>
            /// 上を表します。
            /// </summary>
            Top = 0x00,
            /// <summary>
            /// 中央を表します。
            /// </summary>
            Center = 0x01,
            /// <summary>
            /// 下を表します。
            /// </summary>
            Bottom = 0x02
        } 
        #endregion

        #endregion

        #region 変数定義
        /// <summary>
        /// 垂直位置のデフォルトは中央。
        /// </summary>
        private eVerticalAlign m_eTextVerticalAlign = eVerticalAlign.Center;
        /// <summary>
        /// テキストボックスのデフォルトの高さは16ピクセル。
        /// </summary>
        private int m_nTextboxHeight = 16;
        /// <summary>
        /// テキストのデフォルトは上から2ピクセル。
        /// </summary>
        private int m_nTextMarginTop = 2;
        /// <summary>
        /// テキストのデフォルトは下から2ピクセル。
        /// </summary>
        private int m_nTextMarginBottom = 2;

        /// <summary>
        /// テキストのデフォルトは左マージンは3ピクセル。
        /// </summary>
        private int m_nTextMarginLeft = 3;
        /// <summary>
        /// テキストのデフォルトは右マージンは6ピクセル。
        /// </summary>
        private int m_nTextMarginRight = 6;
        /// <summary>
        /// テキストボックスの背景色
        /// </summary>
        private System.Drawing.Color m_cBackColor;

        /// <summary>
        /// Owns toolTip1 and is disposed in Dispose; the inner box is not in this container but in
        /// Controls.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The inner box holds the real value and format settings; most public properties below
        /// read and write it directly, so this control keeps no copy of them.
        /// </summary>
        private FcNumber fcNumber1;
        /// <summary>
        /// Attached only to fcNumber1 through ToolTip_FcCtrl, so the tip shows only over the inner
        /// box and not over the margin area around it.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Only builds the child and wires the handlers; the first layout pass and the color setup
        /// wait for the Load event.
        /// </summary>
        public FcNumberCtl()
        {
            InitializeComponent();
        }
        #endregion

        #region FcNumberCtl_Load(初期化)
        /// <summary>
        /// コントロールロードイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void FcNumberCtl_Load(object sender, System.EventArgs e)
        {
            // 背景色を保持
            m_cBackColor = this.fcNumber1.BackColor;
            // Uses the box's actual height so that Center and Bottom placement match the box as
            // created; a later FontChanged replaces it with the font's line height.
            m_nTextboxHeight = this.fcNumber1.Size.Height;
            // The handler ignores sender and args, so it can be called with nulls to force one
            // layout pass even when no resize has happened.
            this.FcNumberCtl_SizeChanged(null,null);
            // Setting BackColor raises BackColorChanged, which copies White into the inner field.
            // m_cBackColor was saved before this, so it keeps the field's earlier color. While
            // disabled the grey stays, and White is kept for EnabledChanged to restore.
            if (this.Enabled == true)
            {
                this.BackColor = System.Drawing.Color.White;
            }
            else
            {
                m_cBackColor = System.Drawing.Color.White;
            }
            // Asks for focus on the inner box at load so that keyboard input goes to the number
            // field rather than to the surrounding panel.
            this.fcNumber1.Focus();
        }
        #endregion

        #region FcNumberCtl ユーザコントロールサイズ変更時
        /// <summary>
        /// ユーザコントロール・サイズ変更時に、テキストボックスを
        /// 垂直位置の設定に基づき挿入位置を変更します。
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void FcNumberCtl_SizeChanged(object sender, System.EventArgs e)
        {
            // テキストボックスの情報を保持
            int nWidth = this.fcNumber1.Width;
            // Each branch below keeps this height and changes only the width and the location.
            int nHeight = this.fcNumber1.Height;

            // コントロールの情報を保持
            int nControlWidth = this.Width;
            // Example with the defaults: a 148x24 control with margins of 3 and 6 gives the inner
            // box a width of 148 - 3 - 6 = 139, starting at x = 3.
            int nControlHeight = this.Height;


            // コントロールの大きさに合わせてテキストボックスの幅と位置を調整
            if (this.m_eTextVerticalAlign == eVerticalAlign.Top)
            {
                // Top: the y position is simply m_nTextMarginTop (2 by default); the bottom margin
                // plays no part here.
                this.fcNumber1.Size = new System.Drawing.Size(nControlWidth - this.m_nTextMarginLeft - this.m_nTextMarginRight,
                 nHeight);
                this.fcNumber1.Location = new System.Drawing.Point(this.m_nTextMarginLeft, this.m_nTextMarginTop);
            }
            // These are separate ifs rather than else-ifs, so an enum value outside the three
            // members leaves the box's size and position unchanged.
            if (this.m_eTextVerticalAlign == eVerticalAlign.Center)
            {
                this.fcNumber1.Size = new System.Drawing.Size(nControlWidth - this.m_nTextMarginLeft - this.m_nTextMarginRight,
                 nHeight);
                // Center ignores both vertical margins. With height 24 and a box height of 16: (24
                // - 16 - 2) / 2 = 3. Integer division drops odd halves, and a control shorter than
                // box height + 2 gives a negative y.
                this.fcNumber1.Location = new System.Drawing.Point(this.m_nTextMarginLeft, (nControlHeight - this.m_nTextboxHeight - 2) / 2);
            }
            if (this.m_eTextVerticalAlign == eVerticalAlign.Bottom)
            {
                this.fcNumber1.Size = new System.Drawing.Size(nControlWidth - this.m_nTextMarginLeft - this.m_nTextMarginRight,
                 nHeight);
                // Bottom: 24 - 16 - 2 = 6 with the defaults. It uses m_nTextboxHeight, not the
                // nHeight read above, so after a font change the offset follows the font height.
                this.fcNumber1.Location = new System.Drawing.Point(this.m_nTextMarginLeft,
                    nControlHeight - this.m_nTextboxHeight - this.m_nTextMarginBottom);
            }
        }
        #endregion

        #region FcNumberCtl ユーザコントロールBackColor変更時
        /// <summary>
        /// Also runs when Load or EnabledChanged assign this.BackColor, which is how those paths
        /// reach the inner box.
        /// </summary>
        private void FcNumberCtl_BackColorChanged(object sender, System.EventArgs e)
        {
            this.fcNumber1.BackColor = this.BackColor;
        } 
        #endregion

        #region FcNumberCtl ユーザコントロールForeColor変更時
        /// <summary>
        /// Keeps the inner box's text color the same as the outer control's.
        /// </summary>
        private void FcNumberCtl_ForeColorChanged(object sender, System.EventArgs e)
        {
            this.fcNumber1.ForeColor = this.ForeColor;
        } 
        #endregion

        #region FcNumberCtl ユーザコントロールFont変更時
        private void FcNumberCtl_FontChanged(object sender, System.EventArgs e)
        {
            // Assigning the font may change the inner box's height, so the stored height is
            // replaced and the box is placed again below.
            this.fcNumber1.Font = this.Font;
            // Font.Height is the font's line spacing in pixels. From here on the Center and Bottom
            // offsets use this value instead of the box's measured height.
            this.m_nTextboxHeight = this.Font.Height;
            // Runs the layout again so the new height takes effect without waiting for a resize.
            this.FcNumberCtl_SizeChanged(null,null);
        } 
        #endregion

        #region FcNumberCtl ユーザコントロールImeMode変更時
        private void FcNumberCtl_ImeModeChanged(object sender, System.EventArgs e)
        {
            // Passes the outer IME mode down so that Japanese input behavior follows whatever is
            // set on this control.
            this.fcNumber1.ImeMode = this.ImeMode;
        }
        #endregion

        #region FcNumberCtl_EnabledChanged(使用可否変更)
        /// <summary>
        /// アクセス可能プロパティ変更イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void FcNumberCtl_EnabledChanged(object sender, System.EventArgs e)
        {
            // Enabling restores the saved color to both controls. Setting this.BackColor already
            // copies it down through BackColorChanged, and the next line sets the inner box
            // directly as well.
            if (this.Enabled == true)
            {
                this.BackColor = this.m_cBackColor;
                this.fcNumber1.BackColor = this.m_cBackColor;
            }
            else
            {
                // Saved from the inner box before greying, so a color set while enabled survives a
                // round trip: inner Yellow, then disable saves Yellow and shows WhiteSmoke, then
                // enable restores Yellow.
                this.m_cBackColor = this.fcNumber1.BackColor;
                this.BackColor = System.Drawing.Color.WhiteSmoke;
                this.fcNumber1.BackColor = System.Drawing.Color.WhiteSmoke;
            }
        } 
        #endregion

        #region プロパティ定義

        #region FcNumberCtl テキストプロパティ
        /// <summary>
        /// テキストフリー入力テキストを取得/設定します。
        /// </summary>
        [System.ComponentModel.Description("コントロールに関連付けられたテキストです。")]
        [System.ComponentModel.Category("表示")]
        public virtual string Text
        {
            // プロパティ値を返す
            get { return this.fcNumber1.Text; }
            // プロパティ値の設定
            set { this.fcNumber1.Text = value; }
        } 
        #endregion

        #region FcNumberCtl_ReadOnly 入力テキスト変更可否プロパティ
        /// <summary>
        /// 入力テキスト変更可否プロパティ
        /// </summary>
        [System.ComponentModel.Description("エディット コントロール中の文字列を変更できるかどうかを指定します。")]
        [System.ComponentModel.Category("動作")]
        public virtual bool ReadOnly
        {
            // プロパティ値を返す
            get { return this.fcNumber1.ReadOnly; }
            // プロパティ値の設定
            set { this.fcNumber1.ReadOnly = value; }
        }
        #endregion

        #region 垂直位置取得/設定プロパティ
        /// <summary>
        /// 垂直位置取得/設定プロパティ
        /// </summary>
        [System.ComponentModel.Category("FcLibrary")]
        [System.ComponentModel.Description("垂直位置を指定します。")]
        public virtual eVerticalAlign VerticalAlign
        {
            // プロパティ値を返す
            get { return this.m_eTextVerticalAlign; }
            // プロパティ値の設定
            set 
            { 
                // Stored before the layout call because the SizeChanged handler reads this field.
                this.m_eTextVerticalAlign = value;
                // Moves the box at once, so the new alignment shows without a resize.
                this.FcNumberCtl_SizeChanged(null,null);
            }
        }
        #endregion

        #region 左書式設定マージン取得/設定プロパティ
        /// <summary>
        /// マージンをピクセル値で取得/設定するプロパティ
        /// </summary>
        [System.ComponentModel.Description("左マージンを指定します。")]
        [System.ComponentModel.Category("FcLibrary")]
        public int MarginLeft
        {
            // プロパティ値を返す
            get { return this.m_nTextMarginLeft; }
            // プロパティ値の設定
            set 
            { 
                // Not range-checked. The left margin sets the box's x position and is also
                // subtracted from its width, so a margin of 10 on a 148-wide control gives x = 10
                // and width 132.
                this.m_nTextMarginLeft = value;
                // Places the box again at once using the new margin.
                this.FcNumberCtl_SizeChanged(null,null);
            }
        }
        #endregion

        #region 右書式設定マージン取得/設定プロパティ
        /// <summary>
        /// 右マージンをピクセル値で取得/設定するプロパティ
        /// </summary>
        [System.ComponentModel.Category("FcLibrary")]
        [System.ComponentModel.Description("右マージンを指定します。")]
        public int MarginRight
        {
            // プロパティ値を返す
            get { return this.m_nTextMarginRight; }
            // プロパティ値の設定
            set 
            { 
                // The right margin only shrinks the width; the box's position is unchanged. Not
                // range-checked either.
                this.m_nTextMarginRight = value;
                // Places the box again at once using the new margin.
                this.FcNumberCtl_SizeChanged(null,null);
            }
        }
        #endregion

        #region FcNumberCtr_ValueNumber(Decimal型にて値を参照又は設定)
        /// <summary>
        /// Decimal型にて値を参照又は設定します。
        /// </summary>
        [System.ComponentModel.Category("FcLibrary")]
        [System.ComponentModel.Description("Decimal型にて入力値の値を参照又は設定します。")]
        public decimal ValueNumber
        {
            // プロパティ値を返す
            get { return this.fcNumber1.ValueNumber; }
            // プロパティ値の設定
            set { this.fcNumber1.ValueNumber = value; }
        }
        #endregion

        #region FcNumberCtr_ValueNumberInt(Int型にて値を参照又は設定)
        /// <summary>
        /// Int型にて値を参照又は設定します。
        /// </summary>
        [System.ComponentModel.Description("Int型にて入力値の整数部分を参照又は設定します。")]
        [System.ComponentModel.Category("FcLibrary")]
        public int ValueNumberInt
        {
            // プロパティ値を返す
            get { return this.fcNumber1.ValueNumberInt; }
            // プロパティ値の設定
            set { this.fcNumber1.ValueNumberInt = value; }
        }
        #endregion

        #region FcNumberCtr_FC_NumericFormat(数値入力マスク指定)
        /// <summary>
        /// 数値入力マスク文字を設定します。
        /// </summary>
        [System.ComponentModel.Description("数値入力マスク文字を設定します。")]
        [System.ComponentModel.Category("FcLibrary")]
        public string FC_NumericFormat 
        {
            // プロパティ値を返す
            get { return this.fcNumber1.FC_NumericFormat; }
            // プロパティ値の設定
            set { this.fcNumber1.FC_NumericFormat = value; }
        }
        #endregion

        #region FcNumberCtr_FC_Revers(反転表示)
        /// <summary>
        /// 反転表示を設定します。
        /// </summary>
        [System.ComponentModel.Description("フォーカス時の反転有無を設定します。反転無しは\"False\"を、反転有りは\"True\"を設定します。")]
        [System.ComponentModel.Category("FcLibrary")]
        public bool FC_Revers
        {
            // プロパティ値を返す
            get { return this.fcNumber1.FC_Revers; }
            // プロパティ値の設定
            set { this.fcNumber1.FC_Revers = value; }
        }
        #endregion

        #region FcNumberCtr_FC_ZeroDisp(ゼロ表示有無)
        /// <summary>
        /// ゼロ表示有無を設定します。
        /// </summary>
        [System.ComponentModel.Description("ゼロの表示有無を設定します。ゼロ表示無しは\"False\"を、ゼロ表示有りは\"True\"を設定します。")]
        [System.ComponentModel.Category("FcLibrary")]
        public bool FC_ZeroDisp
        {
            // プロパティ値を返す
            get { return this.fcNumber1.FC_ZeroDisp; }
            // プロパティ値の設定
            set { this.fcNumber1.FC_ZeroDisp = value; }
        }
        #endregion

        #region FcNumberCtr_FC_MoneyDisp(エンマーク表示有無)
        /// <summary>
        /// エンマーク表示有無を設定します。
        /// </summary>
        [System.ComponentModel.Description("エンマークの表示有無を設定します。エンマーク表示無しは\"False\"を、エンマーク表示有りは\"True\"を設定します。")]
        [System.ComponentModel.Category("FcLibrary")]
        public FcNumber.eMoneyDisp FC_MoneyDisp
        {
            // プロパティ値を返す
            get { return this.fcNumber1.FC_MoneyDisp; }
            // プロパティ値の設定
            set { this.fcNumber1.FC_MoneyDisp = value; }
        }
        #endregion

        #region FcNumberCtr_FC_Null_InfoText(No入力時のメッセージ)
        /// <summary>
        /// 入力値が無い場合のメッセージを指定します。
        /// </summary>
        [System.ComponentModel.Category("FcLibrary")]
        [System.ComponentModel.Description("入力値が無い場合のメッセージを設定します。")]
        public string FC_NullInfoText
        {
            // プロパティ値を返す
            get { return this.fcNumber1.FC_NullInfoText; }
            // プロパティ値の設定
            set { this.fcNumber1.FC_NullInfoText = value; }
        }
        #endregion

        #region FcNumberCtr_FC_NullInfoDisp(No入力時のメッセージ表示有無)
        /// <summary>
        /// 入力値が無い場合のメッセージを表示有無指定します。
        /// </summary>
        [System.ComponentModel.Description("入力値が無い場合のメッセージを表示する場合は、\"True\"を設定します。")]
        [System.ComponentModel.Category("FcLibrary")]
        public bool FC_NullInfoDisp
        {
            // プロパティ値を返す
            get { return this.fcNumber1.FC_NullInfoDisp; }
            // プロパティ値の設定
            set { this.fcNumber1.FC_NullInfoDisp = value; }
        }
        #endregion

        #region FcNumberCtr_FC_MinusColor(マイナス表示を選択)
        /// <summary>
        /// マイナス表示を選択します。
        /// </summary>
        [System.ComponentModel.Category("FcLibrary")]
        [System.ComponentModel.Description("値がマイナスの場合の表示色を選択します。")]
        public FcNumber.eMinusColor FC_MinusColor
        {
            // プロパティ値を返す
            get { return this.fcNumber1.FC_MinusColor; }
            // プロパティ値の設定
            set { this.fcNumber1.FC_MinusColor = value; }
        }
        #endregion

        #region FcNumberCtr_FC_MinusSymbol(マイナス表記を選択)
        /// <summary>
        /// マイナス表記を選択します。
        /// </summary>
        [System.ComponentModel.Category("FcLibrary")]
        [System.ComponentModel.Description("値がマイナスの場合の表記記号を選択します。")]
        public FcNumber.eMinusSymbol FC_MinusSymbol
        {
            // プロパティ値を返す
            get { return this.fcNumber1.FC_MinusSymbol; }
            // プロパティ値の設定
            set { this.fcNumber1.FC_MinusSymbol = value; }
        }
        #endregion

        #region FcNumberCtr_FC_CalcBtn(電卓表示ボタン)
        /// <summary>
        /// 電卓表示ボタンの有効/無効を設定します。\"True\"で有効、\"False\"で無効になります。
        /// </summary>
        [System.ComponentModel.Description(" 電卓表示ボタンを有効にする場合、\"True\"を設定します。")]
        [System.ComponentModel.Category("FcLibrary")]
        public bool FC_CalcBtn
        {
            // プロパティ値を返す
            get { return this.fcNumber1.FC_CalcBtn; }
            // プロパティ値の設定
            set { this.fcNumber1.FC_CalcBtn = value; }
        }
        #endregion

        #region FcNumberCtr_FC_EnterMove(エンターでフォーカス移動)
        /// <summary>
        /// エンターにて自動フォーカス移動の有無を選択します。
        /// </summary>
        [System.ComponentModel.Description("エンターにて自動フォーカス移動の有無を選択します。")]
        [System.ComponentModel.Category("FcLibrary")]
        public bool FC_EnterMove
        {
            // プロパティ値を返す
            get { return this.fcNumber1.FC_EnterMove; }
            // プロパティ値の設定
            set { this.fcNumber1.FC_EnterMove = value; }
        }
        #endregion

        #region FcNumberCtr_FC_EventBtn(イベントボタン)
        /// <summary>
        /// イベントボタン表示を設定します。\"True\"で表示、\"False\"で非表示になります。
        /// </summary>
        [System.ComponentModel.Description(" イベントボタンを有効にする場合、\"True\"を設定します。")]
        [System.ComponentModel.Category("FcLibrary")]
        public bool FC_EventBtn
        {
            // プロパティ値を返す
            get { return this.fcNumber1.FC_EventBtn; }
            // プロパティ値の設定
            set { this.fcNumber1.FC_EventBtn = value; }
        } 
        #endregion

        #region FcNumberCtr_FC_PlusDisp(プラス記号表示有無)
        /// <summary>
        /// プラス記号表示有無を設定します。
        /// </summary>
        [System.ComponentModel.Category("FcLibrary")]
        [System.ComponentModel.Description("プラス記号の表示有無を設定します。プラス記号表示無しは\"False\"を、プラス記号表示有りは\"True\"を設定します。")]
        public bool FC_PlusDisp
        {
            // プロパティ値を返す
            get { return this.fcNumber1.FC_PlusDisp; }
            // プロパティ値の設定
            set { this.fcNumber1.FC_PlusDisp = value; }
        } 
        #endregion

        #region FcNumberCtr_Focused(フォーカス取得)
        /// <summary>
        /// Focused プロパティインスタンス。
        /// </summary>
        public new bool Focused
        {
            // Hides Control.Focused. Input focus sits on the child box, where the inherited
            // property would report only this panel's own focus, so this reports the inner box's
            // state instead.
            get
            {
                // True only while the inner number box itself has focus.
                return this.fcNumber1.Focused;
            }
        }
        #endregion

        #region FC_ToolTip コントロールにカーソルがポイントした場合のツールヒント(新規ToolTipコンポネント使用)
        /// <summary>
        /// Write-only. Nothing stores the text, so it cannot be read back, and each set replaces
        /// the inner box's earlier tip.
        /// </summary>
        [System.ComponentModel.Description("(FcDateCtrl)マウスポインタをコントロール上に移動した場合に、ツールヒントを表示")]
        [System.ComponentModel.Category("その他")]
        public string ToolTip_FcCtrl
        {
            // Registers the tip on the inner box, which covers most of this control's surface.
            set { this.toolTip1.SetToolTip(this.fcNumber1, value); }
        }
        #endregion

        #endregion

        #region FcNumberCtl キーダウンイベント
        /// <summary>
        /// テキストフリー入力イベントキーダウン
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void fcNumber1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }
        #endregion

        #region FcNumberCtr_Fc_KeyDown
        /// <summary>
        /// Raises the inner box's custom key event again to subscribers of this control, passing
        /// the inner box's sender and args through unchanged.
        /// </summary>
        private void fcNumber1_Fc_KeyDown(object sender, KeyEventArgs e)
        {
            // The event field is null when nobody has subscribed, so it is checked before it is
            // called.
            if (this.FcNumberCtl_KeyDown != null)
            {
                // Handlers that set properties on e, such as Handled, change the same args object
                // that the inner box raised.
                this.FcNumberCtl_KeyDown(sender, e);
            }
        }
        #endregion

        #region 使用しているリソースをすべてクリーンアップします。
        /// <summary>
        /// Releases the container that owns toolTip1; the inner box is a child control and is
        /// disposed by base.Dispose along with the rest of Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Always called, whichever path was taken, so the base control frees its window handle
            // and child controls.
            base.Dispose(disposing);
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.fcNumber1 = new FcLibrary.Control.FcNumber();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // fcNumber1
            // 
            this.fcNumber1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fcNumber1.FC_CalcBtn = false;
            this.fcNumber1.FC_EnterMove = false;
            this.fcNumber1.FC_EventBtn = false;
            this.fcNumber1.FC_MinusColor = FcLibrary.Control.FcNumber.eMinusColor.Black;
            this.fcNumber1.FC_MinusSymbol = FcLibrary.Control.FcNumber.eMinusSymbol.Sign;
            this.fcNumber1.FC_MoneyDisp = FcLibrary.Control.FcNumber.eMoneyDisp.None;
            this.fcNumber1.FC_NullInfoDisp = false;
            this.fcNumber1.FC_NullInfoText = "入力してください。";
            this.fcNumber1.FC_NumericFormat = "###,###,###";
            this.fcNumber1.FC_PlusDisp = false;
            this.fcNumber1.FC_Revers = false;
            this.fcNumber1.FC_ZeroDisp = true;
            this.fcNumber1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.fcNumber1.ForeColor = System.Drawing.Color.Black;
            this.fcNumber1.Location = new System.Drawing.Point(0, 0);
            this.fcNumber1.Name = "fcNumber1";
            this.fcNumber1.Size = new System.Drawing.Size(150, 16);
            this.fcNumber1.TabIndex = 0;
            this.fcNumber1.Text = "0";
            this.fcNumber1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.fcNumber1.ValueNumber = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fcNumber1.ValueNumberInt = 0;
            this.fcNumber1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fcNumber1_KeyDown);
            this.fcNumber1.Fc_KeyDown += new FcLibrary.Control.FcNumber.FcNumber_KeyDownHandle(this.fcNumber1_Fc_KeyDown);
            // 
            // FcNumberCtl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.fcNumber1);
            this.Name = "FcNumberCtl";
            this.Size = new System.Drawing.Size(148, 24);
            this.Load += new System.EventHandler(this.FcNumberCtl_Load);
            this.ImeModeChanged += new System.EventHandler(this.FcNumberCtl_ImeModeChanged);
            this.BackColorChanged += new System.EventHandler(this.FcNumberCtl_BackColorChanged);
            this.FontChanged += new System.EventHandler(this.FcNumberCtl_FontChanged);
            this.ForeColorChanged += new System.EventHandler(this.FcNumberCtl_ForeColorChanged);
            this.EnabledChanged += new System.EventHandler(this.FcNumberCtl_EnabledChanged);
            this.SizeChanged += new System.EventHandler(this.FcNumberCtl_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
