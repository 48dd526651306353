using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace FcLibrary.Control
{
    /// <summary>
    /// FcNumber クラス
    /// </summary>
    [Designer(typeof(FcNumberControlDesigner))]
    public class FcNumber : TextBox
    {
        #region *******[ 列挙型 ]*******

        /// <summary>
        /// Colour for negative values: this_SetData and the Minus key set ForeColor from it when
        /// the sign becomes negative, and any positive result sets black again.
        /// </summary>
        public enum eMinusColor
        {
            Black,
            Red
        }
        /// <summary>
        /// How a negative value is marked: Sign prefixes "-", Triangle prefixes "▲", and None adds
        /// nothing, so the sign then lives only in m_eCode and is reapplied to m_nRet after each
        /// handled key.
        /// </summary>
        public enum eMinusSymbol
        {
            Sign,
            Triangle,
            None
        }
        /// <summary>
        /// Currency decoration: YenSymbol puts a backslash in front of the number (one character)
        /// and YenWord appends " 円" (two characters, the space included); the caret and selection
        /// arithmetic throughout subtracts these widths.
        /// </summary>
        public enum eMoneyDisp
        {
            None,
            YenSymbol,
            YenWord
        }
        /// <summary>
        /// Key classes produced by GetKeyData. Error keys are swallowed, Other keys are left to the
        /// base text box, and Shift, Up and Down have no case of their own in InputEvent_Numeric,
        /// so they fall to its default branch and are still suppressed.
        /// </summary>
        private enum eInputKbn
        {
            Error = -1,
            Numeric = 0,
            Delete,
            Backspace,
            Left,
            Right,
            Shift,
            Space,
            Up,
            Down,
            Copy,
            Paste,
            Plus,
            Minus,
            Other = 99
        }
        /// <summary>
        /// Sign of the entered value, kept apart from the text because Triangle and None leave no
        /// parseable minus in it; every property setter that rebuilds the text resets it to Plus.
        /// </summary>
        private enum eCode
        {
            Plus,
            Minus,
        }
        /// <summary>
        /// Direction for InputDataDelete_Numeric: This removes the character at the caret (Delete
        /// key), Back the one before it (Backspace).
        /// </summary>
        private enum eDeleteMuki
        {
            This,
            Back,
        }

        #endregion

        #region *******[ メンバ ]*******

        /// <summary>
        /// One button serves both the calculator and the event button; FC_CalcBtn and FC_EventBtn
        /// choose its image, and it is parented beside the box by FcNumber_Enter and hidden again
        /// when the focus leaves both the box and the button.
        /// </summary>
        private Button btnDropDown;
        /// <summary>
        /// Calculator form opened by CallFcCalc; each call replaces this reference with a new
        /// instance, and its FormClosed handler reads FcCalcValue back into the box.
        /// </summary>
        private FcFormCalc FcCalcDropDown;
        /// <summary>
        /// Placeholder text shown, left-aligned, instead of an empty or zero value when
        /// FC_NullInfoDisp is on and the box has no focus; FcNumber_Enter compares Text against it
        /// to know that the placeholder is showing.
        /// </summary>
        private string m_strNullInfo = string.Empty;
        /// <summary>
        /// The current value. InputEvent_Numeric reparses it from the text after every handled key
        /// and this_SetData sets it directly; copy, the Value properties and the caret rules read
        /// it rather than the text.
        /// </summary>
        private decimal m_nRet;
        /// <summary>
        /// Display mask; the number of its characters before the point, commas excluded, caps the
        /// integer digits kept by GetInputData_Numeric, and its characters after the point set the
        /// decimal places.
        /// </summary>
        private string m_strNumericFormat = string.Empty;
        private bool m_eReversFlg;
        private bool m_eZeroDispFlg = true;
        private eMoneyDisp m_eMoneyDispFlg;
        private bool m_eNullInfoDispFlg;
        private eMinusColor m_eMinusColor;
        private eMinusSymbol m_eMinusSymbol;
        private bool m_eCalcBtnFlg;
        private eCode m_eCode;
        /// <summary>
        /// True between Enter and Leave; the Value setters and this_SetData show the placeholder
        /// only while it is false, so a zero typed while editing stays visible as a number.
        /// </summary>
        private bool m_bIsFocus;
        private bool m_bEnterMove;
        /// <summary>
        /// Set by Enter and cleared by the first Click afterwards, so only that first click may
        /// restore the focus selection; later clicks only keep the caret out of the decorations.
        /// </summary>
        private bool m_bClick;
        /// <summary>
        /// Strings placed around the number. They start empty, are changed only through the private
        /// FC_BracketsLeft and FC_BracketsRight, and their lengths enter every caret and selection
        /// offset.
        /// </summary>
        private string m_strBracketsLeft;
        private string m_strBracketsRight;
        private bool m_bEventBtnFlg;
        /// <summary>
        /// True only while Delete or Backspace rebuilds the text, so that GetInputData_Numeric
        /// resets the sign to Plus when the deletion empties the box.
        /// </summary>
        private bool m_bDeleteMinus;
        private bool m_bPlusDispFlg;
        private string m_strImeInput = "";
        /// <summary>
        /// Re-entry guard for FcNumber_TextChanged: this_SetData writes Text, which raises
        /// TextChanged again, and that nested call must return at once.
        /// </summary>
        private bool m_bImeInput;
        private bool m_bOnParent;
        /// <summary>
        /// True from Enter until timer1 ticks, marking the window in which a click is treated as
        /// the click that gave the box its focus.
        /// </summary>
        private bool m_FcNumber_Enter_event;

        #endregion

        #region *******[ 一覧継承時公開クラス定義 ]*******

        /// <summary>
        /// FcNumber_ButtonEventHandle デリゲート
        /// </summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">イベントデータ</param>
        public delegate void FcNumber_ButtonEventHandle(object sender, EventArgs e);

        /// <summary>
        /// FcNumber_ButtonEventHandle イベントハンドラ
        /// </summary>
        public event FcNumber_ButtonEventHandle Fc_ButtonClick;

        /// <summary>
        /// FcNumber_KeyDownEventHandle デリゲート
        /// </summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">イベントデータ</param>
        public delegate void FcNumber_KeyDownHandle(object sender, KeyEventArgs e);

        /// <summary>
        /// FcNumber_KeyDownEventHandle イベントハンドラ
        /// </summary>
        public event FcNumber_KeyDownHandle Fc_KeyDown;

        #endregion

        #region *******[ コンストラクタ ]*******

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="bOnParent"></param>
        public FcNumber(bool bOnParent)
        {
            // InitializeComponent has to run before FcNumberMain, which sets timer1.Interval and
            // would otherwise find no timer.
            InitializeComponent();
            m_bOnParent = bOnParent;
            FcNumberMain();
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FcNumber()
        {
            InitializeComponent();
            FcNumberMain();
        }
        /// <summary>
        /// メイン処理
        /// </summary>
        public void FcNumberMain()
        {
            // Mono: TextBox keeps a menu of its own that wins over ContextMenuStrip; drop it.
            this.ContextMenu = null;
            TextAlign = HorizontalAlignment.Right;
            // The default mask keeps at most nine integer digits and no decimals: "1234567" shows
            // as "1,234,567", and a longer run of digits is cut to its first nine.
            m_strNumericFormat = "###,###,###";
            m_bIsFocus = false;
            // Default placeholder; it only appears once FC_NullInfoDisp is turned on.
            m_strNullInfo = "入力してください。";
            // The bracket strings must be non-null before any setter or key runs, since every
            // rebuild reads their Length.
            m_strBracketsLeft = "";
            m_strBracketsRight = "";
            // Length of the click window after Enter, in milliseconds; see m_FcNumber_Enter_event.
            timer1.Interval = 200;

            // The button starts disabled and without a parent. Enter gives it the box's parent and
            // a place to the right of the box, and Enabled doubles as the "currently shown" marker
            // checked by Enter, Leave and btnDropDown_Leave.
            btnDropDown = new Button();
            btnDropDown.Enabled = false;
            btnDropDown.BackgroundImage = global::FcNumber.Properties.Resources.ImageCalc;
            btnDropDown.BackgroundImageLayout = ImageLayout.Stretch;
            btnDropDown.Click += new EventHandler(btnDropDown_Click);
            btnDropDown.Leave += new EventHandler(btnDropDown_Leave);
        }

        #endregion

        #region *******[ ライセンスチェック ]*******

        /// <summary>
        /// ライセンスチェック
        /// </summary>
        /// <param name="strControlName"></param>
        private bool licCheck(string strControlName)
        {
            bool bRet = true;

            return bRet;
        }

        #endregion

        #region *******[ 値プロパティ ]*******

        /// <summary>
        /// decimal型プロパティ
        /// </summary>
        [Description("Decimal型にて入力値の値を参照又は設定します。")]
        [Category("FcLibrary")]
        public decimal ValueNumber
        {
            get
            {
                return this.m_nRet;
            }
            set
            {
                // this_SetData formats the value and may already put the placeholder in; the check
                // below applies the same rule to the final text, so an empty result still shows
                // the message while unfocused.
                this_SetData(value);
                if (this.Text == string.Empty && !m_bIsFocus && m_eNullInfoDispFlg == true)
                {
                    this.Text = m_strNullInfo;
                }
            }
        }

        /// <summary>
        /// int型プロパティ
        /// </summary>
        [Description("Int型にて入力値の整数部分を参照又は設定します。")]
        [Category("FcLibrary")]
        public int ValueNumberInt
        {
            get
            {
                // The decimal is truncated toward zero, so 12.9 reads as 12 and -12.9 as -12; a
                // value outside the int range makes the cast throw OverflowException.
                return (int)this.m_nRet;
            }
            set
            {
                // The int is boxed and takes the Int32 branch of this_SetData.
                this_SetData(value);
                if (this.Text == string.Empty && !m_bIsFocus && m_eNullInfoDispFlg == true)
                {
                    this.Text = m_strNullInfo;
                }
            }
        }


        /// <summary>
        /// 数値入力マスクプロパティ
        /// </summary>
        [Category("FcLibrary")]
        [Description("数値入力マスク文字を設定します。")]
        public string FC_NumericFormat
        {
            get { return m_strNumericFormat; }
            set
            {
                // Changing the mask does not reformat the current value: the text is replaced by
                // the zero or empty form with its decorations, the sign is reset to Plus, and
                // m_nRet is left untouched.
                m_strNumericFormat = value;
                this.Text = "";
                if (m_eZeroDispFlg == true)
                {
                    this.Text = "0";
                }
                m_eCode = eCode.Plus;
                if (m_eMoneyDispFlg == eMoneyDisp.YenSymbol)
                {
                    this.Text = "\\" + this.Text;
                    // The caret is put after the yen mark so the next digit goes behind it.
                    this.SelectionStart = this.Text.Length;
                }
                if (m_eMoneyDispFlg == eMoneyDisp.YenWord)
                {
                    this.Text = this.Text + " 円";
                }

                // Brackets are added only with zero display on, so an empty value is not shown
                // with bare brackets around it.
                if (m_strBracketsLeft.Length > 0 && m_eZeroDispFlg == true)
                {
                    this.Text = m_strBracketsLeft + this.Text;
                }
                if (m_strBracketsRight.Length > 0 && m_eZeroDispFlg == true)
                {
                    this.Text = this.Text + m_strBracketsRight;
                }
            }
        }

        /// <summary>
        /// フォーカス時の反転表示プロパティ
        /// </summary>
        [Description("フォーカス時の反転有無を設定します。反転無しは\"False\"を、反転有りは\"True\"を設定します。")]
        [Category("FcLibrary")]
        public bool FC_Revers
        {
            get { return m_eReversFlg; }
            set { m_eReversFlg = value; }
        }

        /// <summary>
        /// ゼロ表示プロパティ
        /// </summary>
        [Description("ゼロの表示有無を設定します。ゼロ表示無しは\"False\"を、ゼロ表示有りは\"True\"を設定します。")]
        [Category("FcLibrary")]
        public bool FC_ZeroDisp
        {
            get { return m_eZeroDispFlg; }
            set
            {
                m_eZeroDispFlg = value;
                // A yen mark or yen word already shown is taken off first, so it is not added twice.
                string strText = this.Text.TrimStart('\\').Replace(" 円", "");
                // Switching zero display on fills a blank box with "0"; switching it off blanks a
                // box that shows exactly "0".
                if (m_eZeroDispFlg == true && strText == "")
                {
                    strText = "0";
                }
                if (m_eZeroDispFlg == false && strText == "0")
                {
                    strText = "";
                }
                this.Text = strText;

                // The yen mark and brackets are then put back as in the other setters, and the
                // sign state is reset to Plus.
                m_eCode = eCode.Plus;
                if (m_eMoneyDispFlg == eMoneyDisp.YenSymbol)
                {
                    this.Text = "\\" + this.Text;
                    this.SelectionStart = this.Text.Length;
                }
                if (m_eMoneyDispFlg == eMoneyDisp.YenWord)
                {
                    this.Text = this.Text + " 円";
                }

                if (m_strBracketsLeft.Length > 0 && m_eZeroDispFlg == true)
                {
                    this.Text = m_strBracketsLeft + this.Text;
                }
                if (m_strBracketsRight.Length > 0 && m_eZeroDispFlg == true)
                {
                    this.Text = this.Text + m_strBracketsRight;
                }
            }
        }

        /// <summary>
        /// マネーディスププロパティ
        /// </summary>
        [Category("FcLibrary")]
        [Description("エンマークの表示有無を設定します。エンマーク表示無しは\"False\"を、エンマーク表示有りは\"True\"を設定します。")]
        public eMoneyDisp FC_MoneyDisp
        {
            get { return m_eMoneyDispFlg; }
            set
            {
                // Clears to the zero or empty form with the new decoration: with zero display on,
                // YenSymbol gives "\0" and YenWord "0 円"; m_nRet is left as it was.
                m_eMoneyDispFlg = value;
                this.Text = "";
                if (m_eZeroDispFlg == true)
                {
                    this.Text = "0";
                }
                m_eCode = eCode.Plus;
                if (m_eMoneyDispFlg == eMoneyDisp.YenSymbol)
                {
                    this.Text = "\\" + this.Text;
                    this.SelectionStart = this.Text.Length;
                }
                if (m_eMoneyDispFlg == eMoneyDisp.YenWord)
                {
                    this.Text = this.Text + " 円";
                }

                if (m_strBracketsLeft.Length > 0 && m_eZeroDispFlg == true)
                {
                    this.Text = m_strBracketsLeft + this.Text;
                }
                if (m_strBracketsRight.Length > 0 && m_eZeroDispFlg == true)
                {
                    this.Text = this.Text + m_strBracketsRight;
                }
            }
        }

        /// <summary>
        /// 数値が入力されていない場合に表示する文字列プロパティ
        /// </summary>
        [Description("入力値が無い場合のメッセージを設定します。")]
        [Category("FcLibrary")]
        public string FC_NullInfoText
        {
            get { return m_strNullInfo; }
            // Setting it does not redraw the box.
            set { m_strNullInfo = value; }
        }

        /// <summary>
        /// 数値なしメッセージ表示プロパティ
        /// </summary>
        [Category("FcLibrary")]
        [Description("入力値が無い場合のメッセージを表示する場合は、\"True\"を設定します。")]
        public bool FC_NullInfoDisp
        {
            get { return m_eNullInfoDispFlg; }
            // Read only where the placeholder can appear (Leave, the Value setters, this_SetData
            // and Enter), so turning it on does not by itself change the text.
            set { m_eNullInfoDispFlg = value; }
        }

        /// <summary>
        /// マイナス値表示色プロパティ
        /// </summary>
        [Category("FcLibrary")]
        [Description("値がマイナスの場合の表示色を選択します。")]
        public eMinusColor FC_MinusColor
        {
            get { return m_eMinusColor; }
            set
            {
                // The colour takes effect the next time a negative value is set or the Minus key
                // is pressed; meanwhile the text is cleared to the zero or empty form and the sign
                // reset.
                m_eMinusColor = value;
                this.Text = "";
                if (m_eZeroDispFlg == true)
                {
                    this.Text = "0";
                }
                m_eCode = eCode.Plus;
                if (m_eMoneyDispFlg == eMoneyDisp.YenSymbol)
                {
                    this.Text = "\\" + this.Text;
                    this.SelectionStart = this.Text.Length;
                }
                if (m_eMoneyDispFlg == eMoneyDisp.YenWord)
                {
                    this.Text = this.Text + " 円";
                }

                if (m_strBracketsLeft.Length > 0 && m_eZeroDispFlg == true)
                {
                    this.Text = m_strBracketsLeft + this.Text;
                }
                if (m_strBracketsRight.Length > 0 && m_eZeroDispFlg == true)
                {
                    this.Text = this.Text + m_strBracketsRight;
                }
            }
        }

        /// <summary>
        /// マイナス値表記記号プロパティ
        /// </summary>
        [Category("FcLibrary")]
        [Description("値がマイナスの場合の表記記号を選択します。")]
        public eMinusSymbol FC_MinusSymbol
        {
            get { return m_eMinusSymbol; }
            set
            {
                // Clears rather than redraws, so a negative value already shown is replaced by the
                // plain zero or empty form; the new symbol appears on the next rebuild by
                // GetInputData_Numeric, SetDispData_Enter or SetDispData_Leave.
                m_eMinusSymbol = value;
                this.Text = "";
                if (m_eZeroDispFlg == true)
                {
                    this.Text = "0";
                }
                m_eCode = eCode.Plus;
                if (m_eMoneyDispFlg == eMoneyDisp.YenSymbol)
                {
                    this.Text = "\\" + this.Text;
                    this.SelectionStart = this.Text.Length;
                }
                if (m_eMoneyDispFlg == eMoneyDisp.YenWord)
                {
                    this.Text = this.Text + " 円";
                }

                if (m_strBracketsLeft.Length > 0 && m_eZeroDispFlg == true)
                {
                    this.Text = m_strBracketsLeft + this.Text;
                }
                if (m_strBracketsRight.Length > 0 && m_eZeroDispFlg == true)
                {
                    this.Text = this.Text + m_strBracketsRight;
                }
            }
        }

        /// <summary>
        /// 電卓表示プロパティ
        /// </summary>
        [Category("FcLibrary")]
        [Description(" 電卓表示ボタンを有効にする場合、\"True\"を設定します。")]
        public bool FC_CalcBtn
        {
            get { return m_eCalcBtnFlg; }
            set
            {
                // Turning it on turns FC_EventBtn off, since both share btnDropDown; turning it
                // off neither hides a button already shown nor changes the event flag.
                m_eCalcBtnFlg = value;
                if (m_eCalcBtnFlg == true)
                {
                    m_bEventBtnFlg = false;
                }
                if (m_eCalcBtnFlg == true)
                {
                    btnDropDown.BackgroundImage = global::FcNumber.Properties.Resources.ImageCalc;
                }
            }
        }

        /// <summary>
        /// エンター移動プロパティ
        /// </summary>
        [Description("エンターにて自動フォーカス移動の有無を選択します。")]
        [Category("FcLibrary")]
        public bool FC_EnterMove
        {
            get { return m_bEnterMove; }
            set
            {
                // Read in FcNumber_KeyDown: with it on, Enter moves the focus instead of being
                // handled as input.
                m_bEnterMove = value;
            }
        }

        /// <summary>
        /// FC_BracketsLeftプロパティ
        /// </summary>
        private string FC_BracketsLeft
        {
            get { return m_strBracketsLeft; }
            set
            {
                // Setting it clears the text like the public setters. Both bracket strings are
                // removed with Replace wherever the text is parsed, so they must not contain
                // digits, separators, points or signs, or those would be stripped from the number
                // too.
                m_strBracketsLeft = value;
                this.Text = "";
                if (m_eZeroDispFlg == true)
                {
                    this.Text = "0";
                }
                m_eCode = eCode.Plus;
                if (m_eMoneyDispFlg == eMoneyDisp.YenSymbol)
                {
                    this.Text = "\\" + this.Text;
                    this.SelectionStart = this.Text.Length;
                }
                if (m_eMoneyDispFlg == eMoneyDisp.YenWord)
                {
                    this.Text = this.Text + " 円";
                }

                if (m_strBracketsLeft.Length > 0 && m_eZeroDispFlg == true)
                {
                    this.Text = m_strBracketsLeft + this.Text;
                }
                if (m_strBracketsRight.Length > 0 && m_eZeroDispFlg == true)
                {
                    this.Text = this.Text + m_strBracketsRight;
                }
            }
        }

        /// <summary>
        /// FC_BracketsRightプロパティ
        /// </summary>
        private string FC_BracketsRight
        {
            get { return m_strBracketsRight; }
            set
            {
                // Its length is the suffix width used by SetPos_Number, the Right key and
                // InputDataDelete_Numeric, so the caret stops before it: "(1,234)" puts the caret
                // at 7 - 1 = 6.
                m_strBracketsRight = value;
                this.Text = "";
                if (m_eZeroDispFlg == true)
                {
                    this.Text = "0";
                }
                m_eCode = eCode.Plus;
                if (m_eMoneyDispFlg == eMoneyDisp.YenSymbol)
                {
                    this.Text = "\\" + this.Text;
                    this.SelectionStart = this.Text.Length;
                }
                if (m_eMoneyDispFlg == eMoneyDisp.YenWord)
                {
                    this.Text = this.Text + " 円";
                }

                if (m_strBracketsLeft.Length > 0 && m_eZeroDispFlg == true)
                {
                    this.Text = m_strBracketsLeft + this.Text;
                }
                if (m_strBracketsRight.Length > 0 && m_eZeroDispFlg == true)
                {
                    this.Text = this.Text + m_strBracketsRight;
                }
            }
        }

        /// <summary>
        /// イベントボタン表示プロパティ
        /// </summary>
        [Description(" イベントボタンを有効にする場合、\"True\"を設定します。")]
        [Category("FcLibrary")]
        public bool FC_EventBtn
        {
            get { return m_bEventBtnFlg; }
            set
            {
                // Mirror of FC_CalcBtn: turning it on clears the calculator flag and swaps the
                // button image, and a click on the button then raises Fc_ButtonClick instead of
                // opening the calculator.
                m_bEventBtnFlg = value;
                if (m_bEventBtnFlg == true)
                {
                    m_eCalcBtnFlg = false;
                }
                if (m_bEventBtnFlg == true)
                {
                    btnDropDown.BackgroundImage = global::FcNumber.Properties.Resources.ImageEvent;
                }
            }
        }

        /// <summary>
        /// プラス記号表示プロパティ
        /// </summary>
        [Category("FcLibrary")]
        [Description("プラス記号の表示有無を設定します。プラス記号表示無しは\"False\"を、プラス記号表示有りは\"True\"を設定します。")]
        public bool FC_PlusDisp
        {
            get { return m_bPlusDispFlg; }
            set
            {
                // The plus sign itself is added by GetInputData_Numeric, SetDispData_Enter,
                // SetDispData_Leave and the placeholder branch of Enter, each only in front of a
                // value above zero while the sign is Plus, so "0" never gets one.
                m_bPlusDispFlg = value;
                this.Text = "";
                if (m_bPlusDispFlg)
                {
                    this.Text = "0";
                }
                m_eCode = eCode.Plus;
                if (m_eMoneyDispFlg == eMoneyDisp.YenSymbol)
                {
                    this.Text = "\\" + this.Text;
                    this.SelectionStart = this.Text.Length;
                }
                if (m_eMoneyDispFlg == eMoneyDisp.YenWord)
                {
                    this.Text = this.Text + " 円";
                }

                if (m_strBracketsLeft.Length > 0 && m_eZeroDispFlg == true)
                {
                    this.Text = m_strBracketsLeft + this.Text;
                }
                if (m_strBracketsRight.Length > 0 && m_eZeroDispFlg == true)
                {
                    this.Text = this.Text + m_strBracketsRight;
                }
            }
        }

        #endregion

        #region *******[ イベント制御 ]*******

        /// <summary>
        /// キーダウンイベントプロパティ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FcNumber_KeyDown(object sender, KeyEventArgs e)
        {
            // Enterキーの処理
            if (e.KeyCode == Keys.Return && m_bEnterMove)
            {
                // Enterの作動を止める
                e.SuppressKeyPress = true;

                // シフト判定
                bool bShiftKey = true;
                // Forward unless Shift alone is held, so Shift+Enter walks the tab order
                // backwards.
                if (e.Modifiers == Keys.Shift)
                {
                    bShiftKey = false;
                }
                // Assumes a parent is set; the key is already suppressed so no beep or newline
                // happens. Inside an FcNumberCtl this box is its only control, so the focus moves
                // on from the FcNumberCtl within its own parent.
                System.Windows.Forms.Control ctlFrom = this.Parent is FcNumberCtl ? this.Parent : this;
                // SelectNextControl looks at tab-stop controls only, descends into nested
                // containers and wraps around at the end.
                ctlFrom.Parent.SelectNextControl(ctlFrom, bShiftKey, true, true, true);
                // Returning here means Fc_KeyDown is not raised for an Enter that moved the focus.
                return;
            }

            // 数値入力の場合に処理を実施するメソッド呼出
            if (!this.ReadOnly)
            {
                // A true result means the key was handled here; suppressing it keeps the base box
                // from inserting the character itself. A read-only box skips the editing but still
                // reaches Fc_KeyDown.
                bool bRev = InputEvent_Numeric(e);
                if (bRev == true)
                {
                    // 継承元のKeyPressイベントを起動させない
                    e.SuppressKeyPress = true;
                }
            }
            // Listeners get the event after the edit, with SuppressKeyPress already set for
            // handled keys.
            FcNumber_KeyDown_Call(e);
        }

        /// <summary>
        /// Enterイベントプロパティ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FcNumber_Enter(object sender, EventArgs e)
        {
            // Opens the click window closed by timer1_Tick; FcNumber_Click uses it to tell the
            // click that gave the focus from later clicks.
            m_FcNumber_Enter_event = true;
            m_bClick = true;
            m_bIsFocus = true;
            string strTextBoxData = string.Empty;

            // #657 フォーカス移動時はIMEを閉じる
            if (this.ImeMode != ImeMode.Off)
            {
                this.ImeMode = ImeMode.Off;
            }

            // When the placeholder is showing it is replaced by the zero form and the left
            // alignment set for it is undone; e.g. YenWord gives "0 円" with zero display on and "
            // 円" with it off, with "-" or "▲" in front while the sign is Minus.
            if (this.Text == m_strNullInfo && m_eNullInfoDispFlg == true)
            {
                this.TextAlign = HorizontalAlignment.Right;
                if (m_eZeroDispFlg == true)
                {
                    if (strTextBoxData == string.Empty)
                    {
                        strTextBoxData += "0";
                    }
                }
                if (m_eCode == eCode.Minus)
                {
                    switch (m_eMinusSymbol)
                    {
                        case eMinusSymbol.Sign:
                            strTextBoxData = "-" + strTextBoxData;
                            break;
                        case eMinusSymbol.Triangle:
                            strTextBoxData = "▲" + strTextBoxData;
                            break;
                    }
                }
                else if (m_bPlusDispFlg)
                {
                    decimal decTextBoxData;
                    decimal.TryParse(strTextBoxData, out decTextBoxData);
                    if (decTextBoxData > 0)
                    {
                        strTextBoxData = "+" + strTextBoxData;
                    }
                }
                if (m_eMoneyDispFlg == eMoneyDisp.YenSymbol)
                {
                    strTextBoxData = "\\" + strTextBoxData;
                }
                if (m_eMoneyDispFlg == eMoneyDisp.YenWord)
                {
                    strTextBoxData = strTextBoxData + " 円";
                }
                if (m_strBracketsLeft.Length > 0)
                {
                    strTextBoxData = m_strBracketsLeft + strTextBoxData;
                }
                if (m_strBracketsRight.Length > 0)
                {
                    strTextBoxData = strTextBoxData + m_strBracketsRight;
                }
                this.Text = strTextBoxData;
            }
            else
            {
                // Otherwise the value is redrawn for editing; SetDispData_Enter acts only when the
                // mask has decimals, dropping the trailing zeros that SetDispData_Leave added.
                SetDispData_Enter();
            }

            // Reverse mode selects the number between the decorations so the next digit replaces
            // it: "\1,234" is selected from 1 for 5 characters, "1,234 円" from 0 for 7 - 2 = 5.
            if (m_eReversFlg == true)
            {
                if (m_eMoneyDispFlg == eMoneyDisp.YenSymbol)
                {
                    this.SelectionStart = 1 + m_strBracketsLeft.Length;
                    if (this.Text.Length - 1 - m_strBracketsLeft.Length - m_strBracketsRight.Length > 0)
                    {
                        this.SelectionLength = this.Text.Length - 1 - m_strBracketsLeft.Length - m_strBracketsRight.Length;
                    }
                }
                if (m_eMoneyDispFlg == eMoneyDisp.YenWord)
                {
                    this.SelectionStart = m_strBracketsLeft.Length;
                    if (this.Text.Length - 2 - m_strBracketsLeft.Length - m_strBracketsRight.Length > 0)
                    {
                        this.SelectionLength = this.Text.Length - 2 - m_strBracketsLeft.Length - m_strBracketsRight.Length;
                    }
                }
                if (m_eMoneyDispFlg == eMoneyDisp.None)
                {
                    this.SelectionStart = m_strBracketsLeft.Length;
                    if (this.Text.Length - m_strBracketsLeft.Length - m_strBracketsRight.Length > 0)
                    {
                        this.SelectionLength = this.Text.Length - m_strBracketsLeft.Length - m_strBracketsRight.Length;
                    }
                }
            }
            else
            {
                SetPos_Number();
            }
            // The button is parented to the box's own parent and placed flush right of it, 22
            // pixels wide, one pixel higher and two pixels taller than the box; Enabled false
            // means it is not shown yet.
            if (m_eCalcBtnFlg == true && btnDropDown.Enabled == false)
            {
                btnDropDown.Location = new Point(this.Location.X + this.Size.Width, this.Location.Y - 1);
                btnDropDown.Parent = this.Parent;
                btnDropDown.Size = new Size(22, this.Height + 2);
                btnDropDown.BringToFront();
                btnDropDown.Enabled = true;
                btnDropDown.Show();
            }
            // Event-button mode uses the same placement; the setters keep at most one of the two
            // flags on, and the Enabled check also keeps a second block from running.
            if (m_bEventBtnFlg == true && btnDropDown.Enabled == false)
            {
                btnDropDown.Location = new Point(this.Location.X + this.Size.Width, this.Location.Y - 1);
                btnDropDown.Parent = this.Parent;
                btnDropDown.Size = new Size(22, this.Height + 2);
                btnDropDown.BringToFront();
                btnDropDown.Enabled = true;
                btnDropDown.Show();
            }
            // Starts the click window; timer1_Tick stops the timer and closes it.
            this.timer1.Start();
        }

        /// <summary>
        /// クリックイベントプロパティ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FcNumber_Click(object sender, EventArgs e)
        {
            // First click after Enter: if it comes within the timer window and the mouse collapsed
            // the reverse selection, the selection is set again with the same offsets as
            // FcNumber_Enter.
            if (m_bClick == true)
            {
                m_bClick = false;
                if (!this.m_FcNumber_Enter_event)
                {
                    // A first click that arrives after the window is treated as an ordinary caret
                    // placement and left alone.
                    return;
                }
                if (m_eReversFlg == true && this.SelectionLength == 0)
                {
                    if (m_eMoneyDispFlg == eMoneyDisp.YenSymbol)
                    {
                        this.SelectionStart = 1 + m_strBracketsLeft.Length;
                        if (this.Text.Length - 1 - m_strBracketsLeft.Length - m_strBracketsRight.Length > 0)
                        {
                            this.SelectionLength = this.Text.Length - 1 - m_strBracketsLeft.Length - m_strBracketsRight.Length;
                        }
                    }
                    if (m_eMoneyDispFlg == eMoneyDisp.YenWord)
                    {
                        this.SelectionStart = m_strBracketsLeft.Length;
                        if (this.Text.Length - 2 - m_strBracketsLeft.Length - m_strBracketsRight.Length > 0)
                        {
                            this.SelectionLength = this.Text.Length - 2 - m_strBracketsLeft.Length - m_strBracketsRight.Length;
                        }
                    }
                    if (m_eMoneyDispFlg == eMoneyDisp.None)
                    {
                        this.SelectionStart = m_strBracketsLeft.Length;
                        if (this.Text.Length - m_strBracketsLeft.Length - m_strBracketsRight.Length > 0)
                        {
                            this.SelectionLength = this.Text.Length - m_strBracketsLeft.Length - m_strBracketsRight.Length;
                        }
                    }
                }
            }
            else
            {
                int iPos = 0;

                // Width of the prefix the caret may not enter: sign or triangle 1, plus
                // sign 1, yen symbol 1, and the left bracket only when the value is non-zero.
                if (m_nRet < 0)
                {
                    if (m_eMinusSymbol == eMinusSymbol.Sign)
                    {
                        iPos += 1;
                    }
                    if (m_eMinusSymbol == eMinusSymbol.Triangle)
                    {
                        iPos += 1;
                    }
                }
                else if (m_nRet > 0 && m_bPlusDispFlg == true)
                {
                    iPos += 1;
                }

                // Example: -1,234 with Sign and YenSymbol is drawn "\-1,234", so the prefix width
                // is 2 and a click at 0 moves the caret to 2.
                if (m_eMoneyDispFlg == eMoneyDisp.YenSymbol)
                {
                    iPos += 1;
                }

                if (m_nRet != 0 && m_strBracketsLeft.Length > 0)
                {
                    iPos += m_strBracketsLeft.Length;
                }

                if (this.SelectionStart < iPos)
                {
                    //カーソル位置が最下であったらカーソル移動とSelect（文字カーソル表示しているので）
                    this.SelectionStart = iPos;
                }

                iPos = 0;

                // The suffix width is two for the yen word plus the right bracket when the value
                // is non-zero; a click past it is pulled back, so in "1,234 円" a click at 7 puts
                // the caret at 5.
                if (m_eMoneyDispFlg == eMoneyDisp.YenWord)
                {
                    iPos += 2;
                }

                if (m_nRet != 0 && m_strBracketsRight.Length > 0)
                {
                    iPos += m_strBracketsRight.Length;
                }

                if (this.SelectionStart > this.Text.Length - iPos)
                {
                    //カーソル位置が最下であったらカーソル移動とSelect（文字カーソル表示しているので）
                    this.SelectionStart = this.Text.Length - iPos;
                }
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Closes the click window opened by Enter and stops the timer, so it ticks once per
            // focus entry.
            this.m_FcNumber_Enter_event = false;
            this.timer1.Stop();
        }

        /// <summary>
        /// Lostフォーカスイベントプロパティ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FcNumber_Leave(object sender, EventArgs e)
        {
            // Cleared first so that the value setters and this_SetData treat the box as unfocused
            // from here on.
            m_bIsFocus = false;
            string strTextBoxData = this.Text;
            // Stripping every zero along with the decorations leaves an empty string only when the
            // text holds no non-zero digit, so "0", "\0" and "-0 円" all count as empty and get the
            // placeholder.
            strTextBoxData = strTextBoxData.Replace("0", "");
            strTextBoxData = strTextBoxData.Replace(",", "");
            strTextBoxData = strTextBoxData.Replace("\\", "");
            strTextBoxData = strTextBoxData.Replace("-", "");
            strTextBoxData = strTextBoxData.Replace("+", "");
            strTextBoxData = strTextBoxData.Replace("▲", "");
            strTextBoxData = strTextBoxData.Replace("千円", "");
            strTextBoxData = strTextBoxData.Replace("円", "");
            if (m_strBracketsLeft.Length > 0)
            {
                strTextBoxData = strTextBoxData.Replace(m_strBracketsLeft, "");
            }
            if (m_strBracketsRight.Length > 0)
            {
                strTextBoxData = strTextBoxData.Replace(m_strBracketsRight, "");
            }
            strTextBoxData = strTextBoxData.Replace(" ", "");
            if (strTextBoxData == string.Empty && m_eNullInfoDispFlg == true)
            {
                // The placeholder is left-aligned; Enter and the calculator's close handler put
                // the right alignment back.
                TextAlign = HorizontalAlignment.Left;
                this.Text = m_strNullInfo;
            }
            else
            {
                // Otherwise the text is redrawn in display form, with fixed decimals when the mask
                // has them.
                SetDispData_Leave();
            }
            // Hide the button only if focus did not go to it; clicking the button moves focus
            // there and it must stay usable. Mono raises Leave before the button has the focus,
            // when it is already the container's active control.
            if (!btnDropDown.Focused && GetContainerControl().ActiveControl != btnDropDown)
            {
                if (btnDropDown.Enabled == true)
                {
                    btnDropDown.Enabled = false;
                    btnDropDown.Hide();
                }
            }
        }

        private void btnDropDown_Leave(object sender, EventArgs e)
        {
            // Moving from the button back to the box keeps it shown; moving anywhere else hides
            // it, which the box's own Leave could not do because the focus was on the button at
            // that time.
            if (!this.Focused)
            {
                if (btnDropDown.Enabled == true)
                {
                    btnDropDown.Enabled = false;
                    btnDropDown.Hide();
                }
            }
        }

        /// <summary>
        /// テキスト表示変換イベントプロパティ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FcNumber_TextChanged(object sender, EventArgs e)
        {
            // Nested calls caused by the Text writes below return here.
            if (m_bImeInput){
                return;
            }

            m_bImeInput = true;
            decimal decRtn;
            // Full-width digits and the full-width period are mapped to ASCII, while full-width
            // signs, the ideographic comma, commas, the yen mark, plus, 円 and spaces are dropped,
            // so "１２３" becomes "123".
            string strWk = this.Text;
            string str = strWk.Replace("１", "1");
            str = str.Replace("２", "2");
            str = str.Replace("３", "3");
            str = str.Replace("４", "4");
            str = str.Replace("５", "5");
            str = str.Replace("６", "6");
            str = str.Replace("７", "7");
            str = str.Replace("８", "8");
            str = str.Replace("９", "9");
            str = str.Replace("０", "0");
            str = str.Replace("．", ".");
            str = str.Replace("－", "");
            str = str.Replace("＋", "");
            str = str.Replace("、", "");
            str = str.Replace(",", "");
            str = str.Replace("\\", "");
            str = str.Replace("+", "");
            // ▲ is the control's own minus sign, so it keeps the value negative.
            str = str.Replace("▲", "-");
            str = str.Replace("円", "");
            str = str.Replace(" ", "");


            // Text that still does not parse is replaced by a redraw of the current value, undoing
            // the change; an empty box with zero display off is left empty.
            if (!decimal.TryParse(str, out decRtn))
            {
                // A lone "-" is kept because the Minus key writes exactly that text when the whole
                // content was selected, and the TextChanged it raises must not redraw it away.
                if ((m_eZeroDispFlg == true || str != "") && strWk != "-")
                {
                    this_SetData(m_nRet);
                    SetPos_Number();
                }
            }
            else
            {
                // A parseable text that differs from m_nRet is taken over only when it contains
                // double-byte characters; plain ASCII edits come from InputEvent_Numeric, which
                // sets m_nRet itself after writing Text.
                if (decRtn != m_nRet)
                {
                    // The control's own ▲ and 円 are full-width too, so they are left out here.
                    string strZen = strWk.Replace("▲", "").Replace("円", "");
                    int intStrLen = strZen.Length;
                    // Under Shift_JIS each full-width character takes two bytes, so "１２" counts 2
                    // characters but 4 bytes and is taken over, while "12" counts 2 and 2 and is
                    // not.
                    System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
                    int intStrLen_Han = enc.GetByteCount(strZen);

                    if (intStrLen != intStrLen_Han)
                    {
                        // this_SetData rewrites the text in ASCII form, and SetPos_Number_Zen puts
                        // the caret at the decimal point if there is one, otherwise before the
                        // suffix.
                        this_SetData(decRtn);
                        SetPos_Number_Zen();
                    }
                }
            }
            m_bImeInput = false;
        }

        /// <summary>
        /// ボタンクリックイベント(親へ渡す)
        /// </summary>
        /// <param name="e"></param>
        protected void FcNumber_ButtonClick_Call(EventArgs e)
        {
            // Raised with this box as sender; with no handler attached nothing happens.
            if (Fc_ButtonClick != null)
            {
                Fc_ButtonClick(this, e);
            }
        }

        /// <summary>
        /// キーダウンイベント(親へ渡す)
        /// </summary>
        /// <param name="e"></param>
        protected void FcNumber_KeyDown_Call(KeyEventArgs e)
        {
            if (Fc_KeyDown != null)
            {
                Fc_KeyDown(this, e);
            }
        }

        #endregion

        #region ****** [ btnDropDownイベント ] ******

        /// <summary>
        /// DropDownボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDropDown_Click(object sender, EventArgs e)
        {
            // Both flags are tested in turn; the setters keep at most one of them true, so a click
            // does one thing.
            if (m_eCalcBtnFlg == true)
            {
                this.CallFcCalc();
            }
            if (m_bEventBtnFlg == true)
            {
                this.FcNumber_ButtonClick_Call(e);
            }
        }

        #endregion

        private void FcCalcDropDown_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Restores the right alignment in case the placeholder had set it to left.
            this.TextAlign = HorizontalAlignment.Right;

            // A zero result is ignored and the old value kept; anything else goes through
            // this_SetData, which also sets the sign and colour.
            if (FcCalcDropDown.FcCalcValue != 0)
            {
                this_SetData(FcCalcDropDown.FcCalcValue);
            }
            // The focus comes back to the box, running FcNumber_Enter again, and the caret then
            // goes to the end of the number.
            this.Focus();
            SetPos_Number();
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Paste is enabled only when the clipboard holds text that FcNumberCommon.IsNumeric
            // accepts; the state is worked out anew each time the menu opens.
            bool isPaste = false;
            // クリップボードのデータがテキスト形式であるかどうか調べる
            System.Windows.Forms.IDataObject iData = Clipboard.GetDataObject();
            // Mono returns no data object for an empty clipboard.
            if (iData != null && iData.GetDataPresent(DataFormats.Text))
            {
                isPaste = FcNumberCommon.IsNumeric((string)iData.GetData(DataFormats.Text));
            }
            // 貼り付けメニューの可用性を切り替える
            this.MenuItemPaste.Enabled = isPaste;
        }

        private void MenuItemCopy_Click(object sender, EventArgs e)
        {
            // Copies the stored value in its plain ToString form, without separators, yen mark or
            // brackets and with a "-" for negatives whatever the display symbol.
            Clipboard.SetDataObject(m_nRet.ToString(), false);
        }

        private void MenuItemPaste_Click(object sender, EventArgs e)
        {
            // クリップボードに格納されているデータを取得する
            System.Windows.Forms.IDataObject iData = Clipboard.GetDataObject();
            // クリップボードにあるデータがテキスト形式かどうか調べる
            if (iData.GetDataPresent(DataFormats.Text))
            {
                // The whole value is replaced rather than text inserted at the caret; this_SetData
                // strips the decorations, and a string that does not parse sets zero.
                this_SetData((string)iData.GetData(DataFormats.Text));
            }
            SetPos_Number();
        }

        private void MenuItemClear_Click(object sender, EventArgs e)
        {
            // Clears the display to the empty or zero form and resets the sign and the value.
            this.m_nRet = 0;
            this.Text = "";
            if (this.m_eZeroDispFlg == true)
            {
                this.Text = "0";
            }
            this.m_eCode = eCode.Plus;
            if (this.m_eMoneyDispFlg == eMoneyDisp.YenSymbol)
            {
                this.Text = "\\" + this.Text;
            }
            if (this.m_eMoneyDispFlg == eMoneyDisp.YenWord)
            {
                this.Text = this.Text + " 円";
            }

            if (m_strBracketsLeft.Length > 0)
            {
                this.Text = m_strBracketsLeft + this.Text;
            }
            if (m_strBracketsRight.Length > 0)
            {
                this.Text = this.Text + m_strBracketsRight;
            }

            SetPos_Number();
        }
        private void MenuItemCalc_Click(object sender, EventArgs e)
        {
            // #623 電卓クラス
            CallFcCalc();
        }

        #region ****** [ テキスト入力関連 ] ******

        /// <summary>
        /// 数値入力（0-9, ., -, +, BackSpace, Delete)に関する動作を実装する
        /// </summary>
        /// <param name="e">KeyEventArgs</param>
        private bool InputEvent_Numeric(KeyEventArgs e)
        {
            // Handles one key press for an editable box and returns whether the caller should
            // suppress it; only Other keys return false and reach the base box. The value is
            // reparsed from the rebuilt text at the end of every path that does not return early.
            string strKeyData;
            eInputKbn eInputKbnCd;
            string strTextBoxData;
            string strText;
            int intCursorPoint = this.SelectionStart;
            int intSelLen = this.SelectionLength;
            // The caret is remembered as its distance from the end because reformatting adds or
            // removes commas to its left. Example: "1,234" with the caret after the 1 has distance
            // 4; typing 9 gives "19,234", and the caret is set at 6 - 4 = 2.
            int intTextLenEnd = this.Text.Length - this.SelectionStart;
            int intTextLen = this.Text.Length;
            int intSelectLen = this.SelectionLength;

            //値が空でマイナスの場合の登録強制プラス符号更新処理
            if (intTextLen == intSelectLen)
            {
                // With the whole text selected, a lone minus or minus zero is thrown away first,
                // so the key starts from an empty positive box.
                if (this.Text == "-" || this.Text == "-0")
                {
                    this.m_eCode = eCode.Plus;
                    intTextLen = 0;
                    this.Text = "";
                }
            }

            GetKeyData(e, out strKeyData, out eInputKbnCd);
            m_strImeInput = "";
            switch (eInputKbnCd)
            {
                // Home, End, function keys and other unlisted keys return here, before the value
                // is reparsed.
                case eInputKbn.Other:
                    //キー処理なし
                    m_strImeInput = this.Text;
                    return false;
                // Letters and the listed punctuation are swallowed and the value is left as it
                // was.
                case eInputKbn.Error:
                    // その他の制御キーはすべて無視する
                    m_strImeInput = this.Text;
                    return true;
                case eInputKbn.Numeric:
                    //テキストボックスデータ編集
                    this.InputDataInsert_Numeric(strKeyData, out strTextBoxData);
                    // Typing over the whole selected text starts a positive number even if the old
                    // value was negative.
                    if (intTextLen == intSelectLen)
                    {
                        if (this.m_eCode == eCode.Minus)
                        {
                            this.m_eCode = eCode.Plus;
                        }
                    }
                    //src:表示オブジェクトに出力
                    this.Text = this.GetInputData_Numeric(strTextBoxData);

                    //txt:カーソル位置（compomentの文末か？ or selectionしている）
                    if (intTextLenEnd == 0 && this.Text.Length > 0 && m_strBracketsRight.Length > 0)
                    {
                        intTextLenEnd = 1;
                    }
                    intTextLen = this.Text.Length;
                    // The caret returns to the same distance from the end; if the distance is not
                    // shorter than the new text or a selection was replaced, it goes to the end of
                    // the number instead.
                    if (intTextLenEnd < intTextLen && intSelLen == 0)
                    {
                        this.SelectionStart = intTextLen - intTextLenEnd;
                    }
                    else
                    {
                        SetPos_Number();
                    }
                    break;
                case eInputKbn.Delete:
                    // Lets GetInputData_Numeric reset the sign when the deletion empties the box;
                    // it is cleared again right after the rebuild.
                    this.m_bDeleteMinus = true;
                    //テキストボックスデータ編集
                    this.InputDataDelete_Numeric(eDeleteMuki.This, out strTextBoxData);
                    //src:表示オブジェクトに出力
                    this.Text = this.GetInputData_Numeric(strTextBoxData);
                    this.m_bDeleteMinus = false;
                    // The distance from the end shrinks by however much the text shrank. Example:
                    // "12,345" with the caret at 0 has distance 6; Delete gives "2,345", one
                    // character shorter, so the distance becomes 5 and the caret stays at 0.
                    intTextLenEnd = intTextLenEnd - (intTextLen - this.Text.Length);
                    intTextLen = this.Text.Length;
                    if (intTextLenEnd <= intTextLen)
                    {
                        if ((intSelectLen == 0) && (intTextLen - intTextLenEnd >= 0))
                        {
                            this.SelectionStart = intTextLen - intTextLenEnd;
                        }
                        else
                        {
                            SetPos_Number();
                        }
                    }
                    else
                    {
                        SetPos_Number();
                    }
                    break;
                case eInputKbn.Backspace:
                    this.m_bDeleteMinus = true;
                    //テキストボックスデータ編集
                    this.InputDataDelete_Numeric(eDeleteMuki.Back, out strTextBoxData);
                    //src:表示オブジェクトに出力
                    this.Text = this.GetInputData_Numeric(strTextBoxData);
                    this.m_bDeleteMinus = false;
                    if (intSelLen > 0)
                    {
                        // With a selection, the caret goes where the selection ended, counted from
                        // the end.
                        intTextLenEnd = intTextLenEnd - intSelLen;
                    }
                    intTextLen = this.Text.Length;
                    // Example: "1,234" with the caret at 2 has distance 3; Backspace removes the
                    // comma and the 1, giving "234", and since 3 is not below 3 the caret is set
                    // at 0.
                    if (intTextLenEnd < intTextLen)
                    {
                        this.SelectionStart = intTextLen - intTextLenEnd;
                    }
                    else
                    {
                        this.SelectionStart = 0;
                    }
                    break;
                case eInputKbn.Left:
                    if (intCursorPoint != 0)
                    {
                        // Prefix width as in FcNumber_Click; the caret moves left only if it would
                        // not enter the sign, plus, yen mark or left bracket.
                        int intCharNum = 0;
                        if (m_nRet < 0)
                        {
                            if (m_eMinusSymbol == eMinusSymbol.Sign)
                            {
                                intCharNum += 1;
                            }
                            if (m_eMinusSymbol == eMinusSymbol.Triangle)
                            {
                                intCharNum += 1;
                            }
                        }
                        else if (m_nRet > 0 && m_bPlusDispFlg == true)
                        {
                            intCharNum += 1;
                        }
                        if (m_eMoneyDispFlg == eMoneyDisp.YenSymbol)
                        {
                            intCharNum += 1;
                        }
                        if (m_nRet != 0 && m_strBracketsLeft.Length > 0)
                        {
                            intCharNum += m_strBracketsLeft.Length;
                        }

                        if ((intCursorPoint - 1) >= intCharNum)
                        {
                            this.SelectionStart = intCursorPoint - 1;
                        }
                    }
                    break;
                case eInputKbn.Right:
                    if (intCursorPoint < intTextLen)
                    {
                        // The caret moves right only up to the start of the suffix, so in "1,234
                        // 円" it stops at 5.
                        if (m_eMoneyDispFlg == eMoneyDisp.YenWord || m_strBracketsRight.Length > 0)
                        {
                            if (m_eMoneyDispFlg == eMoneyDisp.YenWord)
                            {
                                if (intCursorPoint < (intTextLen - m_strBracketsRight.Length - 2))
                                {
                                    this.SelectionStart = intCursorPoint + 1;
                                }
                            }
                            else
                            {
                                if (intCursorPoint < (intTextLen - m_strBracketsRight.Length))
                                {
                                    this.SelectionStart = intCursorPoint + 1;
                                }
                            }
                        }
                        else
                        {
                            this.SelectionStart = intCursorPoint + 1;
                        }
                    }
                    break;
                case eInputKbn.Plus:
                    // Only numpad Add comes here. It turns a negative entry positive, redraws the
                    // digits without the minus mark and resets the colour; a positive entry is
                    // left as it is.
                    if (this.m_eCode != eCode.Plus)
                    {
                        this.m_eCode = eCode.Plus;
                        //src:表示オブジェクトに出力
                        this.Text = this.GetInputData_Numeric(this.Text);

                        //txt:カーソル位置（compomentの文末か？ or selectionしている）
                        intTextLen = this.Text.Length;
                        if (intTextLenEnd < intTextLen)
                        {
                            this.SelectionStart = intTextLen - intTextLenEnd;
                        }
                        else
                        {
                            SetPos_Number();
                        }
                        this.ForeColor = Color.Black;
                    }
                    break;
                case eInputKbn.Minus:
                    // With the whole non-empty text selected, Minus starts a new negative entry
                    // shown as a lone "-" with the caret after it; m_nRet becomes zero because "-"
                    // does not parse.
                    if (intTextLen == intSelectLen && intTextLen > 0)
                    {
                        this.m_eCode = eCode.Minus;
                        //表示
                        this.Text = "-";
                        this.SelectionStart = 1;
                    }
                    else
                    {
                        // Otherwise Minus toggles the sign of the digits already there, so
                        // pressing it twice returns to the original value.
                        if (this.m_eCode == eCode.Plus)
                        {
                            this.m_eCode = eCode.Minus;
                        }
                        else if (this.m_eCode == eCode.Minus)
                        {
                            this.m_eCode = eCode.Plus;
                        }
                        //src:表示オブジェクトに出力
                        this.Text = this.GetInputData_Numeric(this.Text);

                        //txt:カーソル位置（compomentの文末か？ or selectionしている）
                        intTextLen = this.Text.Length;
                        if (intTextLenEnd < intTextLen)
                        {
                            this.SelectionStart = intTextLen - intTextLenEnd;
                        }
                        else
                        {
                            SetPos_Number();
                        }
                        if (this.m_eCode == eCode.Plus)
                        {
                            this.ForeColor = Color.Black;
                        }
                        else
                        {
                            switch (this.m_eMinusColor)
                            {
                                case eMinusColor.Black:
                                    this.ForeColor = Color.Black;
                                    break;
                                case eMinusColor.Red:
                                    this.ForeColor = Color.Red;
                                    break;
                            }
                        }
                    }
                    break;
                case eInputKbn.Space:
                    // Space opens the calculator instead of typing a space.
                    CallFcCalc();
                    break;
                case eInputKbn.Copy:
                    // Ctrl+C copies the stored value, as the Copy menu item does.
                    Clipboard.SetDataObject(m_nRet.ToString(), false);
                    break;
                case eInputKbn.Paste:
                    // クリップボードに格納されているデータを取得する
                    System.Windows.Forms.IDataObject iData = Clipboard.GetDataObject();
                    // クリップボードにあるデータがテキスト形式かどうか調べる (Mono: null when empty)
                    if (iData != null && iData.GetDataPresent(DataFormats.Text))
                    {
                        this_SetData((string)iData.GetData(DataFormats.Text));
                    }
                    break;
                default:
                    break;
            }
            // Any selection is dropped, then the value is reparsed from the text: decorations are
            // stripped, "-" is kept so a Sign minus parses negative, and a failed parse sets zero.
            this.SelectionLength = 0;

            strText = this.Text;
            strText = strText.Replace(",", "");
            strText = strText.Replace("\\", "");
            strText = strText.Replace("+", "");
            strText = strText.Replace("▲", "");
            strText = strText.Replace("円", "");
            strText = strText.Replace(" ", "");
            if (m_strBracketsLeft.Length > 0)
            {
                strText = strText.Replace(m_strBracketsLeft, "");
            }
            if (m_strBracketsRight.Length > 0)
            {
                strText = strText.Replace(m_strBracketsRight, "");
            }

            decimal.TryParse(strText, out m_nRet);
            // ▲ and the no-sign display keep the sign only in m_eCode.
            if (m_eCode == eCode.Minus && m_nRet > 0)
            {
                // Example: "▲1,234" strips to "1234", parses to 1234 and is negated to -1234.
                m_nRet = -m_nRet;
            }

            return true;
        }
        /// <summary>
        /// テキストボックスの入力データを作成する
        /// </summary>
        /// <param name="strKeyData">入力キーデータ</param>
        /// <param name="strTextBoxData">テキストボックス入力データ</param>
        private bool InputDataInsert_Numeric(string strKeyData, out string strTextBoxData)
        {
            // Builds the new raw text by putting the key's character at the caret, after first
            // cutting out any selection; the result still holds commas and decorations, which
            // GetInputData_Numeric strips and rebuilds.
            string strTextBox = this.Text;

            int intCursorPoint = SelectionStart;

            strTextBoxData = "";

            if (this.SelectionLength > 0)
            {
                // After the cut, the caret index points at the join of the two kept parts, which
                // is where the character goes.
                strTextBox = InputDataReversCut();
                if (intCursorPoint > strTextBox.Length)
                {
                    intCursorPoint = strTextBox.Length;
                }
            }

            if (intCursorPoint != 0)
            {
                strTextBoxData = strTextBoxData + strTextBox.Substring(0, intCursorPoint);
            }

            strTextBoxData = strTextBoxData + strKeyData;

            if (intCursorPoint < strTextBox.Length)
            {
                strTextBoxData = strTextBoxData + strTextBox.Substring(intCursorPoint);
            }

            return true;
        }

        /// <summary>
        /// テキストボックスの入力データを切り取る
        /// </summary>
        /// <param name="neDeleteMuki">削除方向</param>
        /// <param name="strTextBoxData">テキストボックス入力データ</param>
        private bool InputDataDelete_Numeric(eDeleteMuki neDeleteMuki, out string strTextBoxData)
        {
            // Builds the raw text after one deletion: a selection is simply cut out, otherwise one
            // character is removed in the given direction, taking a comma together with its
            // neighbouring digit.
            string strTextBox = this.Text;
            int intCursorPoint = SelectionStart;
            int intChar = 0;

            strTextBoxData = "";

            if (this.SelectionLength > 0)
            {
                strTextBoxData = InputDataReversCut();
            }
            else
            {

                // Suffix width: two for the yen word plus the right bracket length.
                if (m_eMoneyDispFlg == eMoneyDisp.YenWord)
                {
                    intChar += 2;
                }
                intChar += this.m_strBracketsRight.Length;

                // Delete removes the character at the caret unless the caret sits right before the
                // suffix; that case falls into the backward branch and removes the character
                // before the caret instead.
                if (neDeleteMuki == eDeleteMuki.This && intCursorPoint != this.Text.Length - intChar)
                {
                    if (intCursorPoint > 0)
                    {
                        strTextBoxData = strTextBoxData + strTextBox.Substring(0, intCursorPoint);
                    }
                    // With the caret on the last character nothing is appended after it, which
                    // removes that character.
                    if (intCursorPoint + 1 < strTextBox.Length)
                    {
                        // A comma at the caret goes together with the digit after it: in "1,234"
                        // with the caret at 1, the comma and the 2 are removed, leaving "134".
                        if (strTextBox.Substring(intCursorPoint, 1) == ",")
                        {
                            strTextBoxData = strTextBoxData + strTextBox.Substring(intCursorPoint + 2);
                        }
                        else
                        {
                            strTextBoxData = strTextBoxData + strTextBox.Substring(intCursorPoint + 1);
                        }
                    }
                }
                else
                {
                    // Backward: the character before the caret is removed, or the comma and the
                    // digit before it; with the caret at 1 only the first character goes, and at 0
                    // nothing does.
                    if (intCursorPoint - 1 > 0)
                    {
                        // Example: "1,234" with the caret at 2 keeps nothing before the comma and
                        // "234" after it, so the comma and the 1 go.
                        if (strTextBox.Substring(intCursorPoint - 1, 1) == ",")
                        {
                            strTextBoxData = strTextBoxData + strTextBox.Substring(0, intCursorPoint - 2);
                        }
                        else
                        {
                            strTextBoxData = strTextBoxData + strTextBox.Substring(0, intCursorPoint - 1);
                        }
                    }
                    if (intCursorPoint < strTextBox.Length)
                    {
                        strTextBoxData = strTextBoxData + strTextBox.Substring(intCursorPoint);
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// テキスト内容の編集を行う
        /// </summary>
        /// <param name="strTextBoxData">テキスト入力内容</param>
        /// <returns>整形後のテキスト</returns>
        private string GetInputData_Numeric(string strTextBoxData)
        {
            // Turns raw edited text into the display form: strips decorations and signs, splits
            // off the fraction, drops leading zeros through a long, cuts the integer part to the
            // mask, formats it, and puts back fraction, sign or plus, yen mark and brackets. The
            // sign comes from m_eCode, not from the input.
            int inPointPos1;
            int inPointPos2;
            string strRet = string.Empty;
            long lngWk = 0;
            string strPointBef = string.Empty;
            string strPointAft = string.Empty;
            string strWk = string.Empty;
            string strWk1 = string.Empty;
            string strPointAftWk = string.Empty;
            string strPointBefWk = string.Empty;
            // Zeros in the mask become '#' so the editing form has no padding zeros: "#,##0.00" is
            // used as "#,###.##".
            string strNumericFormat = m_strNumericFormat.Replace("0", "#");

            // Without focus (as when this_SetData calls), a zero value is emptied so that the zero
            // display setting alone decides between "0" and an empty box.
            if (!this.Focused)
            {
                decimal decWk;
                decimal.TryParse(strTextBoxData, out decWk);
                if (decWk == 0)
                {
                    strTextBoxData = "";
                }
            }

            strTextBoxData = strTextBoxData.Replace(",", "");
            strTextBoxData = strTextBoxData.Replace("\\", "");
            strTextBoxData = strTextBoxData.Replace("-", "");
            strTextBoxData = strTextBoxData.Replace("+", "");
            strTextBoxData = strTextBoxData.Replace("▲", "");
            strTextBoxData = strTextBoxData.Replace("円", "");
            strTextBoxData = strTextBoxData.Replace(" ", "");
            if (m_strBracketsLeft.Length > 0)
            {
                strTextBoxData = strTextBoxData.Replace(m_strBracketsLeft, "");
            }
            if (m_strBracketsRight.Length > 0)
            {
                strTextBoxData = strTextBoxData.Replace(m_strBracketsRight, "");
            }

            // Empty digits give the zero form with its decorations, or an empty string with zero
            // display off; the minus mark is still prefixed, so a negative entry shows "-0" or
            // "-".
            if (strTextBoxData == string.Empty)
            {
                strRet = string.Empty;
                if (m_strBracketsLeft.Length + m_strBracketsRight.Length > 0)
                {
                    if (m_eZeroDispFlg == true)
                    {
                        strRet = m_strBracketsLeft + "0" + m_strBracketsRight;
                    }
                    if (m_eZeroDispFlg == true && m_eMoneyDispFlg == eMoneyDisp.YenSymbol)
                    {
                        strRet = m_strBracketsLeft + "\\0" + m_strBracketsRight;
                    }
                    if (m_eZeroDispFlg == true && m_eMoneyDispFlg == eMoneyDisp.YenWord)
                    {
                        strRet = m_strBracketsLeft + "0 円" + m_strBracketsRight;
                    }
                }
                else
                {
                    if (m_eZeroDispFlg == true)
                    {
                        strRet = "0";
                    }
                    if (m_eZeroDispFlg == true && m_eMoneyDispFlg == eMoneyDisp.YenSymbol)
                    {
                        strRet = "\\0";
                    }
                    if (m_eZeroDispFlg == true && m_eMoneyDispFlg == eMoneyDisp.YenWord)
                    {
                        strRet = "0 円";
                    }
                }
                if (m_eZeroDispFlg == false && m_eMoneyDispFlg == eMoneyDisp.YenSymbol)
                {
                    strRet = "\\";
                }
                if (m_eZeroDispFlg == false && m_eMoneyDispFlg == eMoneyDisp.YenWord)
                {
                    strRet = " 円";
                }
                if (m_eZeroDispFlg == false)
                {
                    strRet = "";
                }

                //全部クリアされたら符号を「＋」にする
                if (strTextBoxData == "" && m_bDeleteMinus)
                {
                    this.m_eCode = eCode.Plus;
                }
                if (m_eCode == eCode.Minus)
                {
                    switch (m_eMinusSymbol)
                    {
                        case eMinusSymbol.Sign:
                            strRet = "-" + strRet;
                            break;
                        case eMinusSymbol.Triangle:
                            strRet = "▲" + strRet;
                            break;
                    }
                }
                return strRet;
            }

            // The fraction is split off at the first point, and any further points or commas in it
            // are removed: "1.2.3" keeps ".23".
            inPointPos1 = strTextBoxData.IndexOf(".");
            if (inPointPos1 >= 0)
            {
                strWk = strTextBoxData.Substring(inPointPos1);
                strWk = strWk.Replace(",", "");
                strWk = strWk.Replace(".", "");
                strWk = "." + strWk;
                strTextBoxData = strTextBoxData.Substring(0, inPointPos1);
            }

            // The round trip through long drops leading zeros ("007" becomes "7") and turns an
            // empty integer part into "0".
            long.TryParse(strTextBoxData, out lngWk);
            strTextBoxData = lngWk.ToString();

            inPointPos2 = strNumericFormat.IndexOf(".");
            if (inPointPos2 > 0)
            {
                strWk1 = strNumericFormat.Substring(0, inPointPos2).Replace(",", "");
            }
            else
            {
                strWk1 = strNumericFormat.Replace(",", "");
            }
            // The integer part is cut to the number of mask characters before the point, commas
            // excluded: nine for "###,###,###", so "1234567890" keeps "123456789".
            if (strWk1.Length < strTextBoxData.Length)
            {
                strTextBoxData = strTextBoxData.Substring(0, strWk1.Length);
            }
            long.TryParse(strTextBoxData, out lngWk);

            // With decimals in the mask, the integer part is formatted with the mask before the
            // point and the fraction is appended cut to the length after it, the point included:
            // "###,###.##" turns "1234.567" into "1,234.56".
            inPointPos2 = strNumericFormat.IndexOf(".");
            if (inPointPos2 > 0)
            {
                strPointAft = strNumericFormat.Substring(inPointPos2);
                strPointBef = strNumericFormat.Substring(0, inPointPos2);
                strPointAftWk = lngWk.ToString(strPointBef);
                strRet = strPointAftWk;
                if (inPointPos1 >= 0)
                {
                    // A '#' mask prints zero as nothing, so a leading zero is put back before the
                    // point and "0.5" stays "0.5".
                    if (strRet == "" && strTextBoxData == "" && inPointPos1 == 0)
                    {
                        strRet = "0";
                    }
                    if (strRet == "" && strTextBoxData == "0" && inPointPos1 == 1)
                    {
                        strRet = "0";
                    }
                    if (strWk.Length > strPointAft.Length)
                    {
                        strRet = strRet + strWk.Substring(0, strPointAft.Length);
                    }
                    else
                    {
                        strRet = strRet + strWk;
                    }
                }

            }
            else
            {
                // Without decimals the whole mask is applied and a typed point with its digits is
                // dropped.
                strPointBefWk = lngWk.ToString(strNumericFormat);
                strRet = strPointBefWk;
            }

            // Zero formats to an empty string under '#' masks, so "0" is restored here, and again
            // below when zero display asks for it.
            if (strRet == "" && strTextBoxData == "0")
            {
                strRet = "0";
            }

            if (m_eZeroDispFlg == true && strRet == string.Empty)
            {
                strRet += "0";
            }

            // Decorations go on in a fixed order, sign or plus, then yen, then brackets, so -5
            // with YenSymbol and brackets "(" and ")" reads "(\-5)".
            if (this.m_eCode == eCode.Minus)
            {
                switch (m_eMinusSymbol)
                {
                    case eMinusSymbol.Sign:
                        strRet = "-" + strRet;
                        break;
                    case eMinusSymbol.Triangle:
                        strRet = "▲" + strRet;
                        break;
                }
            }
            else if (m_bPlusDispFlg)
            {
                decimal decRet;
                decimal.TryParse(strRet, out decRet);
                if (decRet > 0)
                {
                    strRet = "+" + strRet;
                }
            }
            if (m_eMoneyDispFlg == eMoneyDisp.YenSymbol)
            {
                strRet = "\\" + strRet;
            }
            if (m_eMoneyDispFlg == eMoneyDisp.YenWord)
            {
                strRet = strRet + " 円";
            }

            if (m_strBracketsLeft.Length > 0)
            {
                strRet = m_strBracketsLeft + strRet;
            }
            if (m_strBracketsRight.Length > 0)
            {
                strRet = strRet + m_strBracketsRight;
            }
            return strRet;
        }

        /// <summary>
        /// フォーカス取得時の表示文字列を設定する（小数書式時）
        /// </summary>
        private void SetDispData_Enter()
        {
            // Redraws m_nRet for editing when the mask has decimal places: with "#,##0.00" used as
            // "#,###.##", 1234.5 shows as "1,234.5" and 0.5 as "0.5" once the leading zero is put
            // back. With no decimals in the mask the text is left alone.
            int inPointPos2;
            string strRet = string.Empty;
            decimal decWk = m_nRet;
            string strNumericFormat = m_strNumericFormat.Replace("0", "#");

            // The point must come after the first character and be followed by at least one more.
            inPointPos2 = m_strNumericFormat.IndexOf(".");
            if (inPointPos2 > 0)
            {
                if (m_strNumericFormat.Length > inPointPos2 + 1)
                {
                    // The digits are formatted from the absolute value, and the minus mark is then
                    // added from m_eCode.
                    if (this.m_eCode == eCode.Minus && m_nRet < 0)
                    {
                        decWk = m_nRet * (-1);
                    }
                    strRet = decWk.ToString(strNumericFormat);
                    inPointPos2 = strRet.IndexOf(".");
                    if (inPointPos2 == 0)
                    {
                        strRet = "0" + strRet;
                    }

                    if (m_eZeroDispFlg == true && strRet.Length == 0)
                    {
                        strRet = "0";
                    }
                    if (m_eCode == eCode.Minus)
                    {
                        switch (m_eMinusSymbol)
                        {
                            case eMinusSymbol.Sign:
                                strRet = "-" + strRet;
                                break;
                            case eMinusSymbol.Triangle:
                                strRet = "▲" + strRet;
                                break;
                        }

                    }
                    else if (m_bPlusDispFlg)
                    {
                        decimal decRet;
                        decimal.TryParse(strRet, out decRet);
                        if (decRet > 0)
                        {
                            strRet = "+" + strRet;
                        }
                    }
                    if (m_eMoneyDispFlg == eMoneyDisp.YenSymbol)
                    {
                        strRet = "\\" + strRet;
                    }
                    if (m_eMoneyDispFlg == eMoneyDisp.YenWord)
                    {
                        strRet = strRet + " 円";
                    }

                    if (m_strBracketsLeft.Length > 0)
                    {
                        strRet = m_strBracketsLeft + strRet;
                    }
                    if (m_strBracketsRight.Length > 0)
                    {
                        strRet = strRet + m_strBracketsRight;
                    }

                    this.Text = strRet;
                }
            }
        }

        /// <summary>
        /// フォーカス喪失時の表示文字列を設定する
        /// </summary>
        private void SetDispData_Leave()
        {
            // Redraws m_nRet for display with exactly the mask's decimal places, formatting
            // integer and fraction separately. Example with "#,##0.00": 1234.5 gives "1,234", its
            // fraction 0.5 is scaled by 100 to 50, and the result is "1,234.50".
            long lngWkD;
            int inPointPos2;
            int intCnt = 0;
            int intTenSu = 0;
            string strPointBef = string.Empty;
            string strPointAft = string.Empty;
            string strRet = string.Empty;
            decimal decWk = m_nRet;

            inPointPos2 = m_strNumericFormat.IndexOf(".");
            if (inPointPos2 > 0)
            {
                if (m_strNumericFormat.Length - 1 >= inPointPos2 + 1)
                {
                    strPointAft = m_strNumericFormat.Substring(inPointPos2 + 1);
                    strPointBef = m_strNumericFormat.Substring(0, inPointPos2);
                    // Every decimal place is turned into a forced digit, so the fraction is padded
                    // to full width.
                    strPointAft = strPointAft.Replace('#', '0');
                    if (this.m_eCode == eCode.Minus && m_nRet < 0)
                    {
                        decWk = m_nRet * (-1);
                    }
                    lngWkD = (long)decWk;
                    strRet = lngWkD.ToString(strPointBef);

                    intTenSu = strPointAft.Length;

                    // decWk % 1 keeps only the fraction of the sign-free value; one multiplication
                    // by ten per place turns 0.5 into 50 for two places.
                    decWk = decWk % 1;
                    for (intCnt = 0; intCnt < intTenSu; intCnt++)
                    {
                        decWk = decWk * 10;
                    }
                    // Under a '#' integer mask the integer part of 0.5 prints empty, so "0" is
                    // supplied before the point.
                    if (decWk > 0 && strRet.Length == 0)
                    {
                        strRet = "0";
                    }
                    // Zero gets no fraction: with "###,###.##" it stays empty, with "#,##0.00" it
                    // stays "0".
                    if (decWk > 0 || lngWkD > 0)
                    {
                        strRet = strRet + "." + decWk.ToString(strPointAft);
                    }
                    // The minus mark, the yen decorations and the brackets are added only to a
                    // non-empty result, so an empty zero stays fully empty.
                    if (this.m_eCode == eCode.Minus && strRet.Length > 0)
                    {
                        switch (m_eMinusSymbol)
                        {
                            case eMinusSymbol.Sign:
                                strRet = "-" + strRet;
                                break;
                            case eMinusSymbol.Triangle:
                                strRet = "▲" + strRet;
                                break;
                        }
                    }
                    else if (m_bPlusDispFlg)
                    {
                        decimal decRet;
                        decimal.TryParse(strRet, out decRet);
                        if (decRet > 0)
                        {
                            strRet = "+" + strRet;
                        }
                    }
                    if (m_eMoneyDispFlg == eMoneyDisp.YenSymbol && strRet.Length > 0)
                    {
                        strRet = "\\" + strRet;
                    }
                    if (m_eMoneyDispFlg == eMoneyDisp.YenWord && strRet.Length > 0)
                    {
                        strRet = strRet + " 円";
                    }

                    if (m_strBracketsLeft.Length > 0 && strRet.Length > 0)
                    {
                        strRet = m_strBracketsLeft + strRet;
                    }
                    if (m_strBracketsRight.Length > 0 && strRet.Length > 0)
                    {
                        strRet = strRet + m_strBracketsRight;
                    }

                    // A result or current text of a lone "-" or "-0" is cleared and the sign
                    // reset, so a minus entry with no digits leaves the box empty and positive.
                    if (strRet == "-" || this.Text == "-")
                    {
                        this.m_eCode = eCode.Plus;
                        this.Text = "";
                    }
                    else if (strRet == "-0" || this.Text == "-0")
                    {
                        this.m_eCode = eCode.Plus;
                        this.Text = "";
                    }
                    else
                    {
                        this.Text = strRet;
                    }
                }
            }
            else
            {
                // Integer masks are not redrawn on leave; only the lone-minus cleanup runs.
                if (this.Text == "-")
                {
                    this.m_eCode = eCode.Plus;
                    this.Text = "";
                }
                else if (this.Text == "-0")
                {
                    this.m_eCode = eCode.Plus;
                    this.Text = "";
                }
            }
        }

        /// <summary>
        /// 入力値－リバース箇所分カットしたテキストボックスデータ
        /// </summary>
        private string InputDataReversCut()
        {
            // Returns the text with the current selection cut out; e.g. "12,345" with 2 characters
            // selected from 2 (",3") becomes "1245".
            string strTextBoxData = this.Text;
            int intCursorPoint = SelectionStart;
            int intReversLen = SelectionLength;

            string strwk = "";
            if (intCursorPoint != 0)
            {
                strwk = strwk + strTextBoxData.Substring(0, intCursorPoint);
            }
            if (intCursorPoint + intReversLen < strTextBoxData.Length)
            {
                strwk = strwk + strTextBoxData.Substring(intCursorPoint + intReversLen);
            }
            return strwk;
        }

        /// <summary>
        /// キーボードから押下した値を取得
        /// </summary>
        /// <param name="e">KeyEventArgs</param>
        /// <param name="strKeyData">入力文字</param>
        /// <param name="eInputKbnCd">入力区分</param>
        private void GetKeyData(KeyEventArgs e, out string strKeyData, out eInputKbn eInputKbnCd)
        {
            // modifierキーをチェックする
            if ((e.Modifiers & System.Windows.Forms.Keys.Control) == System.Windows.Forms.Keys.Control)
            {
                // Ctrl+C and Ctrl+V are caught first; other Ctrl combinations fall through and are
                // classified by their key alone, so Ctrl+A counts as a letter and is swallowed.
                if (e.KeyCode == System.Windows.Forms.Keys.C)
                {
                    //コピー
                    strKeyData = "";
                    eInputKbnCd = eInputKbn.Copy;
                    return;
                }
                if (e.KeyCode == System.Windows.Forms.Keys.V)
                {
                    //貼り付け
                    strKeyData = "";
                    eInputKbnCd = eInputKbn.Paste;
                    return;
                }
            }
            // Digits are read from the key code only, so Shift with a top-row digit still enters
            // that digit.
            if (e.KeyCode == System.Windows.Forms.Keys.NumPad0)
            {
                strKeyData = "0";
                eInputKbnCd = eInputKbn.Numeric;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.NumPad1)
            {
                strKeyData = "1";
                eInputKbnCd = eInputKbn.Numeric;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.NumPad2)
            {
                strKeyData = "2";
                eInputKbnCd = eInputKbn.Numeric;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.NumPad3)
            {
                strKeyData = "3";
                eInputKbnCd = eInputKbn.Numeric;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.NumPad4)
            {
                strKeyData = "4";
                eInputKbnCd = eInputKbn.Numeric;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.NumPad5)
            {
                strKeyData = "5";
                eInputKbnCd = eInputKbn.Numeric;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.NumPad6)
            {
                strKeyData = "6";
                eInputKbnCd = eInputKbn.Numeric;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.NumPad7)
            {
                strKeyData = "7";
                eInputKbnCd = eInputKbn.Numeric;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.NumPad8)
            {
                strKeyData = "8";
                eInputKbnCd = eInputKbn.Numeric;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.NumPad9)
            {
                strKeyData = "9";
                eInputKbnCd = eInputKbn.Numeric;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.D0)
            {
                strKeyData = "0";
                eInputKbnCd = eInputKbn.Numeric;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.D1)
            {
                strKeyData = "1";
                eInputKbnCd = eInputKbn.Numeric;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.D2)
            {
                strKeyData = "2";
                eInputKbnCd = eInputKbn.Numeric;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.D3)
            {
                strKeyData = "3";
                eInputKbnCd = eInputKbn.Numeric;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.D4)
            {
                strKeyData = "4";
                eInputKbnCd = eInputKbn.Numeric;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.D5)
            {
                strKeyData = "5";
                eInputKbnCd = eInputKbn.Numeric;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.D6)
            {
                strKeyData = "6";
                eInputKbnCd = eInputKbn.Numeric;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.D7)
            {
                strKeyData = "7";
                eInputKbnCd = eInputKbn.Numeric;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.D8)
            {
                strKeyData = "8";
                eInputKbnCd = eInputKbn.Numeric;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.D9)
            {
                strKeyData = "9";
                eInputKbnCd = eInputKbn.Numeric;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                strKeyData = "";
                eInputKbnCd = eInputKbn.Delete;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Back)
            {
                strKeyData = "";
                eInputKbnCd = eInputKbn.Backspace;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Left)
            {
                strKeyData = "";
                eInputKbnCd = eInputKbn.Left;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Right)
            {
                strKeyData = "";
                eInputKbnCd = eInputKbn.Right;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Shift)
            {
                strKeyData = "";
                eInputKbnCd = eInputKbn.Shift;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.ShiftKey)
            {
                strKeyData = "";
                eInputKbnCd = eInputKbn.Shift;
                return;
            }

            else if (e.KeyCode == System.Windows.Forms.Keys.Space)
            {
                strKeyData = "";
                eInputKbnCd = eInputKbn.Space;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Up)
            {
                strKeyData = "";
                eInputKbnCd = eInputKbn.Up;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Down)
            {
                strKeyData = "";
                eInputKbnCd = eInputKbn.Down;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Decimal)
            {
                // Both the numpad and the main-keyboard period enter "."; GetInputData_Numeric
                // keeps it only if the mask has decimals.
                strKeyData = ".";
                eInputKbnCd = eInputKbn.Numeric;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.OemPeriod)
            {
                strKeyData = ".";
                eInputKbnCd = eInputKbn.Numeric;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Subtract)
            {
                // Both minus keys toggle the sign rather than insert a character.
                strKeyData = "-";
                eInputKbnCd = eInputKbn.Minus;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.OemMinus)
            {
                strKeyData = "-";
                eInputKbnCd = eInputKbn.Minus;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Add)
            {
                // Only numpad Add means plus; Oemplus is rejected further down.
                strKeyData = "+";
                eInputKbnCd = eInputKbn.Plus;
                return;
            }
            else if (e.KeyCode >= System.Windows.Forms.Keys.A && e.KeyCode <= System.Windows.Forms.Keys.Z)
            {
                // Letters and the listed punctuation keys are rejected outright.
                strKeyData = "";
                eInputKbnCd = eInputKbn.Error;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Oemcomma)
            {
                strKeyData = "";
                eInputKbnCd = eInputKbn.Error;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.OemOpenBrackets)
            {
                strKeyData = "";
                eInputKbnCd = eInputKbn.Error;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.OemCloseBrackets)
            {
                strKeyData = "";
                eInputKbnCd = eInputKbn.Error;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.OemBackslash)
            {
                strKeyData = "";
                eInputKbnCd = eInputKbn.Error;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.OemPipe)
            {
                strKeyData = "";
                eInputKbnCd = eInputKbn.Error;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Multiply)
            {
                strKeyData = "";
                eInputKbnCd = eInputKbn.Error;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Divide)
            {
                strKeyData = "";
                eInputKbnCd = eInputKbn.Error;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.OemSemicolon)
            {
                strKeyData = "";
                eInputKbnCd = eInputKbn.Error;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Oemplus)
            {
                strKeyData = "";
                eInputKbnCd = eInputKbn.Error;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.OemQuestion)
            {
                strKeyData = "";
                eInputKbnCd = eInputKbn.Error;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Oemtilde)
            {
                strKeyData = "";
                eInputKbnCd = eInputKbn.Error;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.OemQuotes)
            {
                strKeyData = "";
                eInputKbnCd = eInputKbn.Error;
                return;
            }
            else
            {
                // Every other key is left to the base text box.
                strKeyData = "";
                eInputKbnCd = eInputKbn.Other;
                return;
            }

        }

        private void CallFcCalc()
        {
            // Places the calculator just below the box: the parent's client origin in screen
            // coordinates plus the box's location, moved down by its height. A parent is required.
            Point pt = Parent.PointToScreen(new Point(0, 0));
            FcCalcDropDown = new FcFormCalc(pt.X + this.Location.X, pt.Y + this.Location.Y + this.Size.Height);
            // A fresh form each time, shown modeless; its FormClosed handler writes the result
            // back and refocuses the box.
            FcCalcDropDown.FormClosed += new FormClosedEventHandler(FcCalcDropDown_FormClosed);
            FcCalcDropDown.BringToFront();
            FcCalcDropDown.Show();

            FcCalcDropDown.Focus();
        }

        /// <summary>
        /// テキストボックスの文字位置に合わせて、カーソルの位置設定
        /// ShiftLeftロジック
        /// </summary>
        private void SetPos_Number()
        {
            // Puts the caret at the end of the number, before " 円" and the right bracket, and
            // drops any selection: "1,234 円" puts it at 7 - 2 = 5. An empty text is left alone.
            if (this.Text.Length == 0)
            {
                return;
            }
            if (m_eMoneyDispFlg == eMoneyDisp.YenWord)
            {
                if (this.Text.Length - 2 - m_strBracketsRight.Length >= 0)
                {
                    this.SelectionStart = this.Text.Length - 2 - m_strBracketsRight.Length;
                }
                this.SelectionLength = 0;
            }
            else
            {
                if (this.Text.Length - m_strBracketsRight.Length >= 0)
                {
                    this.SelectionStart = this.Text.Length - m_strBracketsRight.Length;
                }
                this.SelectionLength = 0;
            }
        }

        /// <summary>
        /// テキストボックスの文字位置に合わせて、カーソルの位置設定
        /// 全角向け（半角ロジックの場合、最後が見えなくなることへの対策）
        /// </summary>
        private void SetPos_Number_Zen()
        {
            if (this.Text.Length == 0)
            {
                return;
            }
            if (m_eMoneyDispFlg == eMoneyDisp.YenWord)
            {
                if (this.Text.Length - 2 - m_strBracketsRight.Length >= 0)
                {
                    this.SelectionStart = this.Text.Length - 2 - m_strBracketsRight.Length;
                }
                this.SelectionLength = 0;
            }
            else
            {
                // Without the yen word the caret goes to the decimal point if there is one,
                // otherwise to the end of the number.
                int iPoint = this.Text.IndexOf(".");
                if (iPoint == -1)
                {
                    if (this.Text.Length - m_strBracketsRight.Length >= 0)
                    {
                        this.SelectionStart = this.Text.Length - m_strBracketsRight.Length;
                    }
                    this.SelectionLength = 0;
                }
                else
                {
                    this.SelectionStart = iPoint;
                }
            }
        }

        #endregion

        #region ****** [ データリリースプロパティ ]*******

        /// <summary>
        /// this_SetData
        /// </summary>
        /// <param name="objData"> オブジェクト</param>
        private void this_SetData(object objData)
        {
            // Accepts an int, decimal or string; null changes nothing. Sets sign and colour from
            // the value, draws the text through GetInputData_Numeric, stores m_nRet, then shows
            // the placeholder for an unfocused zero when enabled, or else redraws with
            // SetDispData_Leave.
            decimal dData = 0;
            string strData = string.Empty;

            if (objData == null)
            {
                return;
            }
            // Dispatch is by runtime type name, so any other type, such as a boxed long or double,
            // leaves dData at zero and sets the value to zero.
            switch (objData.GetType().Name)
            {
                case "Int32":
                    dData = (int)objData;
                    break;

                case "Decimal":
                    dData = (decimal)objData;
                    break;

                case "String":
                    // Decorations are stripped as in the key handling; only a "-" gives a negative
                    // value, and a string that still does not parse sets zero.
                    strData = (string)objData;
                    strData = strData.Replace(",", "");
                    strData = strData.Replace("\\", "");
                    strData = strData.Replace("+", "");
                    strData = strData.Replace("▲", "");
                    strData = strData.Replace("円", "");
                    strData = strData.Replace(" ", "");
                    if (m_strBracketsLeft.Length > 0)
                    {
                        strData = strData.Replace(m_strBracketsLeft, "");
                    }
                    if (m_strBracketsRight.Length > 0)
                    {
                        strData = strData.Replace(m_strBracketsRight, "");
                    }
                    decimal.TryParse(strData, out dData);
                    break;
            }

            // Zero counts as positive and is drawn in black.
            if (dData >= 0)
            {
                this.m_eCode = eCode.Plus;
                this.ForeColor = Color.Black;
            }
            else
            {
                this.m_eCode = eCode.Minus;
                switch (this.m_eMinusColor)
                {
                    case eMinusColor.Black:
                        this.ForeColor = Color.Black;
                        break;
                    case eMinusColor.Red:
                        this.ForeColor = Color.Red;
                        break;
                }
            }
            // The text is built from the digits with the sign taken from m_eCode, which was set
            // just above.
            this.Text = GetInputData_Numeric(dData.ToString());
            m_nRet = dData;

            // While focused, a zero stays visible as the zero form so typing can continue.
            if (m_nRet == 0 && m_eNullInfoDispFlg == true && !m_bIsFocus)
            {
                TextAlign = HorizontalAlignment.Left;
                this.Text = m_strNullInfo;
            }
            else
            {
                SetDispData_Leave();
            }
        }

        #endregion

        #region ****** [ コンポーネント ]*******

        /// <summary>
        /// Owns the context menu and the timer, so Dispose releases both.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Copy, paste, clear and calculator entries; contextMenuStrip1_Opening decides each time
        /// whether paste is enabled.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem MenuItemPaste;
        private System.Windows.Forms.ToolStripMenuItem MenuItemClear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCalc;
        /// <summary>
        /// Runs once per focus entry, for the interval set in FcNumberMain, to close the click
        /// window.
        /// </summary>
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Only what was added to components is disposed here, that is the menu and the timer;
            // btnDropDown and the calculator form are not in it.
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
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemCalc = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemCopy,
            this.MenuItemPaste,
            this.MenuItemClear,
            this.toolStripSeparator1,
            this.MenuItemCalc});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(134, 98);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // MenuItemCopy
            // 
            this.MenuItemCopy.Name = "MenuItemCopy";
            this.MenuItemCopy.Size = new System.Drawing.Size(133, 22);
            this.MenuItemCopy.Text = "コピー(&C)";
            this.MenuItemCopy.Click += new System.EventHandler(this.MenuItemCopy_Click);
            // 
            // MenuItemPaste
            // 
            this.MenuItemPaste.Name = "MenuItemPaste";
            this.MenuItemPaste.Size = new System.Drawing.Size(133, 22);
            this.MenuItemPaste.Text = "貼り付け(&P)";
            this.MenuItemPaste.Click += new System.EventHandler(this.MenuItemPaste_Click);
            // 
            // MenuItemClear
            // 
            this.MenuItemClear.Name = "MenuItemClear";
            this.MenuItemClear.Size = new System.Drawing.Size(133, 22);
            this.MenuItemClear.Text = "クリア(&D)";
            this.MenuItemClear.Click += new System.EventHandler(this.MenuItemClear_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(130, 6);
            // 
            // MenuItemCalc
            // 
            this.MenuItemCalc.Name = "MenuItemCalc";
            this.MenuItemCalc.Size = new System.Drawing.Size(133, 22);
            this.MenuItemCalc.Text = "電卓表示(&I)";
            this.MenuItemCalc.Click += new System.EventHandler(this.MenuItemCalc_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FcNumber
            // 
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Size = new System.Drawing.Size(150, 19);
            this.Click += new System.EventHandler(this.FcNumber_Click);
            this.TextChanged += new System.EventHandler(this.FcNumber_TextChanged);
            this.Enter += new System.EventHandler(this.FcNumber_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FcNumber_KeyDown);
            this.Leave += new System.EventHandler(this.FcNumber_Leave);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
