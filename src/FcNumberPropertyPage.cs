/*
 * Shows a settings dialog that edits the display options of a numeric input control, held in a
 * FcNumberPropertyInfo object. The Load handler copies the object's fields into the controls. Each
 * click or text handler then writes its change straight back into that same object, which is the
 * state shared with the caller. SampleText redraws a preview of a fixed negative value after
 * changes that affect it, and EnableSet applies the rules linking the options. InfoAccess has to
 * be set before the form loads, because Load reads it. OK marks the object as accepted and Cancel
 * marks it as not accepted.
 */
using System;
using System.Windows.Forms;

namespace FcLibrary.Control {
	/// <summary>
	/// 数値入力プロパティ設定フォームです
	/// </summary>
	public class FcNumberPropertyPage : Form {
		/// <summary>
		/// 数値入力プロパティクラスのインスタンス
		/// </summary>
		private FcNumberPropertyInfo cFcNumberPropertyInfo;

		#region コンストラクタ
		/// <summary>
		/// 数値入力プロパティページ
		/// </summary>
		/// <remarks>
		/// </remarks>
		public FcNumberPropertyPage() {
			//コンポーネント初期化
			InitializeComponent();

			// A default object exists so that Load can read fields even when no caller sets
			// InfoAccess. Assigning InfoAccess before the form loads replaces it, and every
			// handler then writes into the assigned object.
			cFcNumberPropertyInfo = new FcNumberPropertyInfo();

			// 数値フォーマット一覧
			m_strNumericFormatList[0] = "[  #########   ] 整数";
			// Display labels for listFormat. Label i pairs with format string i below, so both
			// arrays must stay in the same order, and m_nListMax must match the count of filled
			// entries.
			m_strNumericFormatList[1] = "[  000000000   ] 整数(全桁表示)";
			m_strNumericFormatList[2] = "[###,###,###   ] 整数カンマ編集";
			m_strNumericFormatList[3] = "[000,000,000   ] 整数カンマ編集(全桁表示)";
			m_strNumericFormatList[4] = "[###,###,###.##] 小数カンマ編集";
			m_strNumericFormatList[5] = "[000,000,000.00] 小数カンマ編集(全桁表示)";
			// 数値書式
			m_strNumericFormat[0] = "#########";
			// These are .NET custom numeric format strings that SampleText passes to ToString: '#'
			// drops leading zeros, '0' pads them, and ',' groups thousands.
			m_strNumericFormat[1] = "000000000";
			m_strNumericFormat[2] = "###,###,###";
			m_strNumericFormat[3] = "000,000,000";
			m_strNumericFormat[4] = "###,###,###.##";
			m_strNumericFormat[5] = "000,000,000.00";
			// 取得件数
			m_nListMax = 6;
		}
		#endregion

		#region プロパティ情報
		/// <summary>
		/// 数値入力プロパティクラスのインスタンス
		/// <para>プロパティ情報を操作する場合は、このプロパティを使用してください</para>
		/// </summary>
		public FcNumberPropertyInfo InfoAccess {
			// Returns the live object, not a copy, so the holder of this reference sees each
			// change as soon as a handler writes it.
			get { return cFcNumberPropertyInfo; }
			set { cFcNumberPropertyInfo = value; }
		}
		#endregion

		#region フォームイベント
		#region フォーム初期表示
		/// <summary>
		/// フォーム初期表示
		/// <para>項目の初期表示を行います</para>
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks>
		/// </remarks>
		private void FcNumberPropertyPage_Load(object sender, EventArgs e) {

			#region 様式一覧
			// 様式一覧設定
			listFormat.Items.Clear();
			// Only the first m_nListMax slots are filled and read, so the loops never touch the
			// null slots beyond them.
			for (int i = 0; i < m_nListMax; i++) {
				listFormat.Items.Add(m_strNumericFormatList[i]);
			}
			//フォーマットセット
			for (int i = 0; i < m_nListMax; i++) {
				// Only an exact string match selects a preset, so a custom format leaves the list
				// unselected. Setting SelectedIndex raises listFormat_SelectedIndexChanged, which
				// copies the same format back into the text box and the info.
				if ( cFcNumberPropertyInfo.m_strFormat == m_strNumericFormat[ i]) {
					listFormat.SelectedIndex = i;
				}
			}
			if (listFormat.SelectedIndex < 0) {
				listFormat.SelectedIndex = -1;
			}
			#endregion

			// 様式
			textFormatCustom.Text = cFcNumberPropertyInfo.m_strFormat;

			// サンプル
			SampleText();

			// リバース表示
			if (cFcNumberPropertyInfo.m_eRevers) {
				// The designer leaves the check boxes unchecked, so only a true flag needs
				// setting. Checking in code raises no Click, so nothing is written back to the
				// info.
				chkRevers.Checked = true;
			}

			// ボタンの表示
			radioBtnNon.Checked = true;
			// No-button is checked first as the default. If both flags are true, the event button
			// wins, because it is checked last and radio buttons in one group exclude each other.
			if (cFcNumberPropertyInfo.m_eCalcBtnFlg) {
				radioBtnCalc.Checked = true;
			}
			if (cFcNumberPropertyInfo.m_eEventBtnFlg) {
				radioBtnEvent.Checked = true;
			}

			// ゼロを表示
			if (cFcNumberPropertyInfo.m_eZeroDispFlg) {
				chkZeroDisp.Checked = true;
			}

			// エンターキー押下時にフォーカス移動
			if (cFcNumberPropertyInfo.m_bEnterMove) {
				chkEnterMove.Checked = true;
			}

			// 入力値が""または"0"の時にメッセージを表示する
			if (cFcNumberPropertyInfo.m_eNullInfoDispFlg) {
				chkNullInfoDisp.Checked = true;
			}
			// The info reads the message text back only when OK is pressed.
			textNullInfo.Text = cFcNumberPropertyInfo.m_strNullInfo;

			// エンマーク
			switch (cFcNumberPropertyInfo.m_eMoneyDispFlg) {
				// Each case checks one radio and clears the others. A value outside these three
				// cases leaves all three unchecked.
				case FcNumber.eMoneyDisp.None:		// 設定なし
					radioMoneyDisp0.Checked = true;
					radioMoneyDispM.Checked = false;
					radioMoneyDispK.Checked = false;
					break;
				case FcNumber.eMoneyDisp.YenSymbol:	// エンマーク付き
					radioMoneyDisp0.Checked = false;
					radioMoneyDispM.Checked = true;
					radioMoneyDispK.Checked = false;
					break;
				case FcNumber.eMoneyDisp.YenWord:	// "円"表示
					radioMoneyDisp0.Checked = false;
					radioMoneyDispM.Checked = false;
					radioMoneyDispK.Checked = true;
					break;
			}

			// マイナス値の色設定
			if (cFcNumberPropertyInfo.m_eMinusColor == FcNumber.eMinusColor.Red) {
				chkMinusColor.Checked = true;
			}

			// Same one-of-three pattern as the yen setting. It runs before EnableSet, so that call
			// sees the restored red check and symbol.
			switch (cFcNumberPropertyInfo.m_eMinusSymbol) {
				case FcNumber.eMinusSymbol.Sign:
					radioMinusSymbolM.Checked = true;
					radioMinusSymbol3.Checked = false;
					radioMinusSymbol0.Checked = false;
					break;
				case FcNumber.eMinusSymbol.Triangle:
					radioMinusSymbolM.Checked = false;
					radioMinusSymbol3.Checked = true;
					radioMinusSymbol0.Checked = false;
					break;
				case FcNumber.eMinusSymbol.None:
					radioMinusSymbolM.Checked = false;
					radioMinusSymbol3.Checked = false;
					radioMinusSymbol0.Checked = true;
					break;
			}

			// コントロール制御
			EnableSet();

		}
		#endregion

		#region 様式項目変更イベント
		/// <summary>
		/// 様式項目変更イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks>
		/// 選択された様式にしてコントロール画面に表示
		/// </remarks>
		private void listFormat_SelectedIndexChanged(object sender, EventArgs e) {

			//選択位置取得
			int i = listFormat.SelectedIndex;
			// SelectedIndex is -1 when the selection is cleared, and then the text box keeps
			// whatever custom format was typed.
			if (i >= 0 && i < m_nListMax) {
				// Changing the text raises textFormatCustom_TextChanged, which stores the format
				// and redraws the sample before the next line runs. The event does not fire if the
				// text is unchanged.
				textFormatCustom.Text = m_strNumericFormat[i];
				cFcNumberPropertyInfo.m_strFormat = textFormatCustom.Text;

			}

			// サンプル
			SampleText();

			// コントロール制御
			EnableSet();

		}
		#endregion

		#region リバース表示クリック
		/// <summary>
		/// リバース表示クリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks>
		/// </remarks>
		private void chkRevers_Click(object sender, EventArgs e) {

			// Click is raised after the box toggles, so Checked already holds the new state. The
			// same holds for the other check box and radio handlers below.
			if (chkRevers.Checked) {
				cFcNumberPropertyInfo.m_eRevers = true;
			} else {
				cFcNumberPropertyInfo.m_eRevers = false;
			}

		}
		#endregion

		#region ゼロを表示
		/// <summary>
		/// ゼロを表示クリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks>
		/// </remarks>
		private void chkZeroDisp_Click(object sender, EventArgs e) {

			if (chkZeroDisp.Checked) {
				cFcNumberPropertyInfo.m_eZeroDispFlg = true;
			} else {
				cFcNumberPropertyInfo.m_eZeroDispFlg = false;
			}

		}
		#endregion

		#region エンターキー押下時イベント
		/// <summary>
		/// エンターキー押下時にフォーカス移動
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks>
		/// </remarks>
		private void chkEnterMove_Click(object sender, EventArgs e) {

			if (chkEnterMove.Checked) {
				cFcNumberPropertyInfo.m_bEnterMove = true;
			} else {
				cFcNumberPropertyInfo.m_bEnterMove = false;
			}

		}
		#endregion

		#region 入力値が""または"0"の時にメッセージを表示する
		/// <summary>
		/// 入力値が""または"0"の時にメッセージを表示する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks>
		/// </remarks>
		private void chkNullInfoDisp_Click(object sender, EventArgs e) {

			if (chkNullInfoDisp.Checked) {
				cFcNumberPropertyInfo.m_eNullInfoDispFlg = true;
				// Applies the same textNullInfo rule as EnableSet, so the message box is enabled
				// or disabled at once.
				textNullInfo.Enabled = true;
			} else {
				cFcNumberPropertyInfo.m_eNullInfoDispFlg = false;
				textNullInfo.Enabled = false;
			}

		}
		#endregion

		#region エンマーク設定
		/// <summary>
		/// エンマーク未使用
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks>
		/// </remarks>
		private void radioMoneyDisp0_Click(object sender, EventArgs e) {

			// The money handlers only change the info and redraw. The radio group itself keeps the
			// three options exclusive.
			cFcNumberPropertyInfo.m_eMoneyDispFlg = FcNumber.eMoneyDisp.None;

			// サンプル
			SampleText();

		}
		/// <summary>
		/// \記号表示
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks>
		/// </remarks>
		private void radioMoneyDispM_Click(object sender, EventArgs e) {

			cFcNumberPropertyInfo.m_eMoneyDispFlg = FcNumber.eMoneyDisp.YenSymbol;

			// サンプル
			SampleText();

		}
		/// <summary>
		/// 円表示
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks>
		/// </remarks>
		private void radioMoneyDispK_Click(object sender, EventArgs e) {

			cFcNumberPropertyInfo.m_eMoneyDispFlg = FcNumber.eMoneyDisp.YenWord;

			// サンプル
			SampleText();

		}
		#endregion

		#region マイナス値は赤色で表示する
		/// <summary>
		/// マイナス値は赤色で表示する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks>
		/// </remarks>
		private void chkMinusColor_Click(object sender, EventArgs e) {

			if (chkMinusColor.Checked) {
				cFcNumberPropertyInfo.m_eMinusColor = FcNumber.eMinusColor.Red;
			} else {
				cFcNumberPropertyInfo.m_eMinusColor = FcNumber.eMinusColor.Black;
			}

			// The no-sign option may be chosen only while red is on, as the note on the form says.
			// EnableSet moves the selection back to "-" and disables the no-sign radio when red is off.
			EnableSet();

			// サンプル
			SampleText();

		}
		#endregion

		#region ボタン設定
		/// <summary>
		/// ボタン無し
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks>
		/// </remarks>
		private void radioBtnNon_Click(object sender, EventArgs e) {

			// The guard skips the write if the click left the button unchecked. Each of the three
			// handlers sets both flags, so after any of them at most one flag is true.
			if (radioBtnNon.Checked) {
				cFcNumberPropertyInfo.m_eCalcBtnFlg = false;
				cFcNumberPropertyInfo.m_eEventBtnFlg = false;
			}

		}
		/// <summary>
		/// 電卓ボタン押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks>
		/// </remarks>
		private void radioBtnCalc_Click(object sender, EventArgs e) {

			if (radioBtnCalc.Checked) {
				cFcNumberPropertyInfo.m_eCalcBtnFlg = true;
				cFcNumberPropertyInfo.m_eEventBtnFlg = false;
			}

		}
		/// <summary>
		/// イベントボタン押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks>
		/// </remarks>
		private void radioBtnEvent_Click(object sender, EventArgs e) {

			if (radioBtnEvent.Checked) {
				cFcNumberPropertyInfo.m_eCalcBtnFlg = false;
				cFcNumberPropertyInfo.m_eEventBtnFlg = true;
			}

		}
		#endregion

		#region マイナス記号
		/// <summary>
		/// マイナス記号"-"
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks>
		/// </remarks>
		private void radioMinusSymbolM_Click(object sender, EventArgs e) {

			// SampleText adds the minus symbol after the yen mark, so the sample reads
			// '-\1,234,569' and not '\-1,234,569'.
			cFcNumberPropertyInfo.m_eMinusSymbol = FcNumber.eMinusSymbol.Sign;

			// サンプル
			SampleText();

		}
		/// <summary>
		/// その他の三角記号"▲"
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks>
		/// </remarks>
		private void radioMinusSymbol3_Click(object sender, EventArgs e) {

			cFcNumberPropertyInfo.m_eMinusSymbol = FcNumber.eMinusSymbol.Triangle;

			// サンプル
			SampleText();

		}
		/// <summary>
		/// マイナス記号なし
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks>
		/// </remarks>
		private void radioMinusSymbol0_Click(object sender, EventArgs e) {

			cFcNumberPropertyInfo.m_eMinusSymbol = FcNumber.eMinusSymbol.None;

			// サンプル
			SampleText();

		}
		#endregion

		#region 様式入力文字変更イベント
		/// <summary>
		/// テキストが変更された
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks>
		/// </remarks>
		private void textFormatCustom_TextChanged(object sender, EventArgs e) {

			// Every keystroke stores the text as the format, partial text included, and redraws
			// the sample. Nothing checks the format before OK.
			cFcNumberPropertyInfo.m_strFormat = textFormatCustom.Text;
			SampleText();

		}
		#endregion

		#region OKボタンクリック
		/// <summary>
		/// OKボタンクリック
		/// <para>プロパティが変更された可能性があるので、プロパティ情報のフラグをON</para>
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks>
		/// </remarks>
		private void btnOk_Click(object sender, EventArgs e) {

			// Every handler writes straight into the info object, so Cancel does not undo edits.
			// The caller has to go by m_InfoFlg to keep or drop them.
			// The message text has no handler of its own and is taken here.
			cFcNumberPropertyInfo.m_InfoFlg = true;
			// Because the message box has no handler of its own, text typed there reaches the info
			// only here.
			cFcNumberPropertyInfo.m_strNullInfo = textNullInfo.Text;

			Close();

		}
		#endregion

		#region ｷｬﾝｾﾙﾎﾞﾀﾝｸﾘｯｸ
		/// <summary>
		/// ｷｬﾝｾﾙﾎﾞﾀﾝｸﾘｯｸ
		/// <para>プロパティ情報のフラグをOFF</para>
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks>
		/// </remarks>
		private void btnCancel_Click(object sender, EventArgs e) {

			// Edits already written by the other handlers stay in the object. Closing through the
			// title bar runs neither button handler and leaves m_InfoFlg as it was.
			cFcNumberPropertyInfo.m_InfoFlg = false;

			Close();
		}
		#endregion
		#endregion

		#region パブリック/プライベート メソッド

		#region コントロール制御
		/// <summary>
		/// コントロール制御
		/// </summary>
		/// <remarks>
		/// </remarks>
		private void EnableSet() {
			// Load, a format pick and the red check box all apply the same enable rules here.
			if (chkNullInfoDisp.Checked) {
				// The same rule is kept in chkNullInfoDisp_Click, so the two must change together.
				textNullInfo.Enabled = true;
			} else {
				textNullInfo.Enabled = false;
			}

			if (chkMinusColor.Checked) {
				radioMinusSymbol0.Enabled = true;
			} else {
				// Setting Checked in code raises no Click, so the info's symbol is written here
				// directly. Without that write, the info would keep None while the form shows '-'.
				if (radioMinusSymbol0.Checked) {
					radioMinusSymbolM.Checked = true;
					radioMinusSymbol0.Checked = false;
					cFcNumberPropertyInfo.m_eMinusSymbol = FcNumber.eMinusSymbol.Sign;
				}
				radioMinusSymbol0.Enabled = false;
			}

		}
		#endregion

		#region サンプルテキスト作成
		/// <summary>
		/// サンプルテキスト作成
		/// </summary>
		/// <remarks>
		/// </remarks>
		private void SampleText() {
			//テキスト作成				| 表示
			string s = "-1234569.8";
			// The sample always renders the fixed value -1234569.8. The steps below strip its
			// symbols, split it at the dot, format each part with the current format text, and
			// then add the yen, minus and colour options.
			int i, j, k;
			string s2 = string.Empty;
			int s3 = 0;
			string s6 = string.Empty;
			string s7 = string.Empty;
			string s8 = string.Empty;
			string select = string.Empty;
			string s9 = string.Empty;

			// Removes comma, yen mark, minus, triangle and 円, which leaves '1234569.8' for the
			// fixed sample.
			s = s.Replace(",", "");
			s = s.Replace("\\", "");
			s = s.Replace("-", "");
			s = s.Replace("▲", "");
			s = s.Replace("円", "");

			if (s == string.Empty) {
				if (cFcNumberPropertyInfo.m_eZeroDispFlg && cFcNumberPropertyInfo.m_eMoneyDispFlg == FcNumber.eMoneyDisp.YenSymbol) {
					this.textFormatSample.Text = "\\0";
				}
				if (cFcNumberPropertyInfo.m_eZeroDispFlg && cFcNumberPropertyInfo.m_eMoneyDispFlg == FcNumber.eMoneyDisp.YenWord) {
					this.textFormatSample.Text = "0 円";
				}
				if (cFcNumberPropertyInfo.m_eZeroDispFlg) {
					this.textFormatSample.Text = "0";
				}
				this.textFormatSample.Text = string.Empty;
			}

			//''===============================================================
			//''小数部分取得
			//''===============================================================
			j = s.IndexOf(".");
			// For the sample, j is 7 and s8 becomes '8'.
			if (j >= 0) {
				//''下位の小数以下を取得
				s8 = s.Substring(j);
				s8 = s8.Replace(",", "");
				s8 = s8.Replace(".", "");
				//''小数書式
				// IndexOf gives -1 when there is no dot. The test k > 0 also sends a format
				// starting with "." to the else branch, which keeps the raw fraction digits.
				k = textFormatCustom.Text.IndexOf(".");

				if (k > 0) {
					// For '###,###,###.##' this gives '##'. labelQ shows it, then the integer
					// digits overwrite it below.
					s9 = textFormatCustom.Text.Substring(k +1);
					s9 = s9.Replace(",", "");

					labelQ.Text = s9;

					decimal nn = 0;
					decimal.TryParse(s8, out nn);

					// Scales the digit by ten for each extra fraction place. With '##', '8'
					// becomes 80, and 80 formatted with '##' gives '.80'. With a single '#' the
					// loop does not run and '.8' stays.
					for ( i = 1; i < s9.Length; i++) {
						nn = nn * 10;
					}
					s8 = "." + nn.ToString(s9);
				} else {
					// A format with no dot, or with the dot at the start, keeps the raw '.8'.
					s8 = "." + s8;
				}


				//''整数部分取得
				s = s.Substring(0, j);
				labelQ.Text = s;
			}

			//''===============================================================
			//''整数部分取得
			//''===============================================================

			k = textFormatCustom.Text.IndexOf(".");

			//''入力様式チェック
			if (k > 0) {
				// Counts the format characters before the dot, commas removed, as the integer
				// width. '###,###,###' gives 9 places.
				s9 = textFormatCustom.Text.Substring(0, k).Replace(",", "");
			} else {
				//''全長取得
				s9 = textFormatCustom.Text.Replace(",", "");
			}

			// Keeps the leading digits when the format is narrower. With '###,###' the width is 6,
			// so '1234569' becomes '123456' and the sample shows '123,456'.
			if (s9.Length < s.Length) {
				//''項目の最大桁数に収まる様にカット
				s = s.Substring(0, s9.Length);
			}

			//''入力値の文字列を数値に変換
			int.TryParse(s, out s3);
			//''文字列へ変換兼編集
			k = textFormatCustom.Text.IndexOf(".");
			if (k > 0) {
				// s7 is the dot plus the fraction format (for example '.##', length 3) and s6 is
				// the integer format. 1234569 with '###,###,###' gives '1,234,569' under the
				// current culture's group separator.
				s7 = textFormatCustom.Text.Substring(k);
				s6 = textFormatCustom.Text.Substring(0, k);
				s2 = s3.ToString(s6);
				select = s2;
				//''小数部分追加
				if (j >= 0) {
					//''小数書式(参考)
					if (select == "" && s == "" && j == 0) {
						select = "0";
					}
					//''【補填】小数部分が存在し、整数部が０以下、かつ書式が例：000,000の場合 対応2010.09.02
					if (select == "" && s == "0" && j == 1) {
						select = "0";
					}

					// Both strings include the dot, so the fraction is capped at the character
					// count of the format's fraction part. '.80' against '.##' fits, giving
					// '1,234,569.80'.
					if (s8.Length > s7.Length) {
						//''小数の桁数以上編集された場合小数の桁数でカットする
						select += s8.Substring(0, s7.Length);
					} else {
						select += s8;
					}
				}
			} else {
				//''書式が000,000の様にドットがない場合
				s2 = s3.ToString(textFormatCustom.Text);
				//''整数
				select = s2;
			}

			// Applies the same zero repair to formats without a dot.
			if (select == "" && s == "0") {
				select = "0";
			}

			//''ゼロ表示
			if (cFcNumberPropertyInfo.m_eZeroDispFlg) {
				//カンマだと画面上では0が見えない
				if (select == string.Empty) {
					// With zero display on, an empty result still shows a 0.
					select += "0";
				}
			}
			//''エンマーク表示
			if (cFcNumberPropertyInfo.m_eMoneyDispFlg == FcNumber.eMoneyDisp.YenSymbol) {
				// The yen mark goes in front and 円 after. The minus symbol is added last, so it
				// stays outermost.
				select = "\\" + select;
			}
			//''"円"表示
			if (cFcNumberPropertyInfo.m_eMoneyDispFlg == FcNumber.eMoneyDisp.YenWord) {
				select += " 円";
			}
			//''マイナス値記号
			switch (cFcNumberPropertyInfo.m_eMinusSymbol) {
				case FcNumber.eMinusSymbol.Sign:		//''マイナス値記号"-"
					select = "-" + select;
					break;
				case FcNumber.eMinusSymbol.Triangle:	//''その他の三角記号"▲"
					select = "▲" + select;
					break;
				default:								// 選択無し
					break;
			}

			// The colour applies to the whole sample text, and the sample value is always
			// negative.
			this.textFormatSample.Text = select;

			//負の時の色
			switch (cFcNumberPropertyInfo.m_eMinusColor) {
				case FcNumber.eMinusColor.Black:		//''色：黒
					this.textFormatSample.ForeColor = System.Drawing.Color.Black;
					break;
				case FcNumber.eMinusColor.Red:			//''色：赤
					this.textFormatSample.ForeColor = System.Drawing.Color.Red;
					break;
				default:								// 選択無し
					break;
			}
		}
		#endregion
		#endregion

		#region メンバ変数
		/// <summary>
		/// Parallel arrays: index i of the label list names format i. Only the first m_nListMax
		/// entries are used, and the remaining slots stay null.
		/// </summary>
		private string[] m_strNumericFormatList = new string[21];		// 数値フォーマット一覧
		private string[] m_strNumericFormat = new string[20];			// 数値書式
		private int m_nListMax;										// 取得件数

		#endregion

		#region Windows フォーム デザイナによって生成されたコード
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox textFormatCustom;
		private System.Windows.Forms.TextBox textFormatSample;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox listFormat;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox chkRevers;
		private System.Windows.Forms.CheckBox chkZeroDisp;
		private System.Windows.Forms.CheckBox chkNullInfoDisp;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textNullInfo;
		private System.Windows.Forms.CheckBox chkMinusColor;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// groupTime holds the minus-value controls and groupWareki holds the yen options, whatever
		/// their names suggest.
		/// </summary>
		private System.Windows.Forms.GroupBox groupTime;
		private System.Windows.Forms.RadioButton radioMinusSymbol3;
		private System.Windows.Forms.RadioButton radioMinusSymbolM;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.RadioButton radioMinusSymbol0;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox groupWareki;
		private System.Windows.Forms.RadioButton radioMoneyDispK;
		private System.Windows.Forms.RadioButton radioMoneyDispM;
		private System.Windows.Forms.RadioButton radioMoneyDisp0;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.CheckBox chkEnterMove;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton radioBtnEvent;
		private System.Windows.Forms.RadioButton radioBtnCalc;
		private System.Windows.Forms.RadioButton radioBtnNon;
		/// <summary>
		/// labelQ receives intermediate strings from SampleText, ending with the integer digits of
		/// the sample.
		/// </summary>
		private System.Windows.Forms.Label labelQ;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing) {
			// components holds designer-created non-control components. The child controls are
			// released through base.Dispose.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FcNumberPropertyPage));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.textFormatSample = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.textFormatCustom = new System.Windows.Forms.TextBox();
			this.listFormat = new System.Windows.Forms.ListBox();
			this.chkRevers = new System.Windows.Forms.CheckBox();
			this.chkZeroDisp = new System.Windows.Forms.CheckBox();
			this.chkNullInfoDisp = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textNullInfo = new System.Windows.Forms.TextBox();
			this.chkMinusColor = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.groupTime = new System.Windows.Forms.GroupBox();
			this.radioMinusSymbol3 = new System.Windows.Forms.RadioButton();
			this.label6 = new System.Windows.Forms.Label();
			this.radioMinusSymbol0 = new System.Windows.Forms.RadioButton();
			this.radioMinusSymbolM = new System.Windows.Forms.RadioButton();
			this.label5 = new System.Windows.Forms.Label();
			this.groupWareki = new System.Windows.Forms.GroupBox();
			this.radioMoneyDispK = new System.Windows.Forms.RadioButton();
			this.radioMoneyDispM = new System.Windows.Forms.RadioButton();
			this.radioMoneyDisp0 = new System.Windows.Forms.RadioButton();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.chkEnterMove = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.radioBtnEvent = new System.Windows.Forms.RadioButton();
			this.radioBtnCalc = new System.Windows.Forms.RadioButton();
			this.radioBtnNon = new System.Windows.Forms.RadioButton();
			this.labelQ = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.groupTime.SuspendLayout();
			this.groupWareki.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.textFormatSample);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.textFormatCustom);
			this.groupBox1.Controls.Add(this.listFormat);
			this.groupBox1.Location = new System.Drawing.Point(12, 13);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(319, 232);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "数値様式設定";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(14, 63);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(261, 12);
			this.label7.TabIndex = 2;
			this.label7.Text = "様式一覧(参考) 選択にて様式入力にコピーされます。";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(14, 29);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(53, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "様式入力";
			// 
			// textFormatSample
			// 
			this.textFormatSample.BackColor = System.Drawing.SystemColors.Window;
			this.textFormatSample.Location = new System.Drawing.Point(87, 201);
			this.textFormatSample.Name = "textFormatSample";
			this.textFormatSample.ReadOnly = true;
			this.textFormatSample.Size = new System.Drawing.Size(220, 19);
			this.textFormatSample.TabIndex = 2;
			this.textFormatSample.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Times New Roman", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label8.Location = new System.Drawing.Point(276, 48);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(24, 27);
			this.label8.TabIndex = 1;
			this.label8.Text = "↑";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(14, 205);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(67, 12);
			this.label1.TabIndex = 1;
			this.label1.Text = "サンプル表示";
			// 
			// textFormatCustom
			// 
			this.textFormatCustom.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textFormatCustom.Location = new System.Drawing.Point(79, 23);
			this.textFormatCustom.Name = "textFormatCustom";
			this.textFormatCustom.Size = new System.Drawing.Size(228, 22);
			this.textFormatCustom.TabIndex = 2;
			this.textFormatCustom.TextChanged += new System.EventHandler(this.textFormatCustom_TextChanged);
			// 
			// listFormat
			// 
			this.listFormat.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.listFormat.FormattingEnabled = true;
			this.listFormat.Location = new System.Drawing.Point(16, 78);
			this.listFormat.Name = "listFormat";
			this.listFormat.Size = new System.Drawing.Size(291, 108);
			this.listFormat.TabIndex = 0;
			this.listFormat.SelectedIndexChanged += new System.EventHandler(this.listFormat_SelectedIndexChanged);
			// 
			// chkRevers
			// 
			this.chkRevers.AutoSize = true;
			this.chkRevers.Location = new System.Drawing.Point(359, 18);
			this.chkRevers.Name = "chkRevers";
			this.chkRevers.Size = new System.Drawing.Size(156, 16);
			this.chkRevers.TabIndex = 4;
			this.chkRevers.Text = "フォーカス時に反転表示する";
			this.chkRevers.UseVisualStyleBackColor = true;
			this.chkRevers.Click += new System.EventHandler(this.chkRevers_Click);
			// 
			// chkZeroDisp
			// 
			this.chkZeroDisp.AutoSize = true;
			this.chkZeroDisp.Location = new System.Drawing.Point(359, 40);
			this.chkZeroDisp.Name = "chkZeroDisp";
			this.chkZeroDisp.Size = new System.Drawing.Size(95, 16);
			this.chkZeroDisp.TabIndex = 6;
			this.chkZeroDisp.Text = "ゼロを表示する";
			this.chkZeroDisp.UseVisualStyleBackColor = true;
			this.chkZeroDisp.Click += new System.EventHandler(this.chkZeroDisp_Click);
			// 
			// chkNullInfoDisp
			// 
			this.chkNullInfoDisp.AutoSize = true;
			this.chkNullInfoDisp.Location = new System.Drawing.Point(359, 86);
			this.chkNullInfoDisp.Name = "chkNullInfoDisp";
			this.chkNullInfoDisp.Size = new System.Drawing.Size(232, 16);
			this.chkNullInfoDisp.TabIndex = 7;
			this.chkNullInfoDisp.Text = "入力値が空\"0\" の際にメッセージを表示する";
			this.chkNullInfoDisp.UseVisualStyleBackColor = true;
			this.chkNullInfoDisp.Click += new System.EventHandler(this.chkNullInfoDisp_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(376, 107);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(50, 12);
			this.label3.TabIndex = 1;
			this.label3.Text = "メッセージ";
			// 
			// textNullInfo
			// 
			this.textNullInfo.BackColor = System.Drawing.SystemColors.Window;
			this.textNullInfo.Location = new System.Drawing.Point(432, 103);
			this.textNullInfo.Name = "textNullInfo";
			this.textNullInfo.Size = new System.Drawing.Size(228, 19);
			this.textNullInfo.TabIndex = 2;
			// 
			// chkMinusColor
			// 
			this.chkMinusColor.AutoSize = true;
			this.chkMinusColor.Location = new System.Drawing.Point(6, 19);
			this.chkMinusColor.Name = "chkMinusColor";
			this.chkMinusColor.Size = new System.Drawing.Size(160, 16);
			this.chkMinusColor.TabIndex = 8;
			this.chkMinusColor.Text = "マイナス値は赤色で表示する";
			this.chkMinusColor.UseVisualStyleBackColor = true;
			this.chkMinusColor.Click += new System.EventHandler(this.chkMinusColor_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(432, 124);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(186, 12);
			this.label4.TabIndex = 9;
			this.label4.Text = "※フォーカスが離れた際に表示されます";
			// 
			// groupTime
			// 
			this.groupTime.Controls.Add(this.radioMinusSymbol3);
			this.groupTime.Controls.Add(this.label6);
			this.groupTime.Controls.Add(this.radioMinusSymbol0);
			this.groupTime.Controls.Add(this.radioMinusSymbolM);
			this.groupTime.Controls.Add(this.chkMinusColor);
			this.groupTime.Controls.Add(this.label5);
			this.groupTime.Location = new System.Drawing.Point(359, 196);
			this.groupTime.Name = "groupTime";
			this.groupTime.Size = new System.Drawing.Size(336, 114);
			this.groupTime.TabIndex = 10;
			this.groupTime.TabStop = false;
			this.groupTime.Text = "マイナス値の設定";
			// 
			// radioMinusSymbol3
			// 
			this.radioMinusSymbol3.AutoSize = true;
			this.radioMinusSymbol3.Location = new System.Drawing.Point(128, 61);
			this.radioMinusSymbol3.Name = "radioMinusSymbol3";
			this.radioMinusSymbol3.Size = new System.Drawing.Size(95, 16);
			this.radioMinusSymbol3.TabIndex = 0;
			this.radioMinusSymbol3.TabStop = true;
			this.radioMinusSymbol3.Text = "\"▲\"三角記号";
			this.radioMinusSymbol3.UseVisualStyleBackColor = true;
			this.radioMinusSymbol3.Click += new System.EventHandler(this.radioMinusSymbol3_Click);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(13, 80);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(311, 27);
			this.label6.TabIndex = 9;
			this.label6.Text = "※マイナス記号なしは、\"マイナス値は赤色で表示する\"を選択した場合のみ選択可となります";
			// 
			// radioMinusSymbol0
			// 
			this.radioMinusSymbol0.AutoSize = true;
			this.radioMinusSymbol0.Location = new System.Drawing.Point(229, 60);
			this.radioMinusSymbol0.Name = "radioMinusSymbol0";
			this.radioMinusSymbol0.Size = new System.Drawing.Size(103, 16);
			this.radioMinusSymbol0.TabIndex = 0;
			this.radioMinusSymbol0.TabStop = true;
			this.radioMinusSymbol0.Text = "マイナス記号なし";
			this.radioMinusSymbol0.UseVisualStyleBackColor = true;
			this.radioMinusSymbol0.Click += new System.EventHandler(this.radioMinusSymbol0_Click);
			// 
			// radioMinusSymbolM
			// 
			this.radioMinusSymbolM.AutoSize = true;
			this.radioMinusSymbolM.Location = new System.Drawing.Point(19, 61);
			this.radioMinusSymbolM.Name = "radioMinusSymbolM";
			this.radioMinusSymbolM.Size = new System.Drawing.Size(102, 16);
			this.radioMinusSymbolM.TabIndex = 0;
			this.radioMinusSymbolM.TabStop = true;
			this.radioMinusSymbolM.Text = "\"-\"マイナス記号";
			this.radioMinusSymbolM.UseVisualStyleBackColor = true;
			this.radioMinusSymbolM.Click += new System.EventHandler(this.radioMinusSymbolM_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(6, 46);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(98, 12);
			this.label5.TabIndex = 1;
			this.label5.Text = "[マイナス記号選択]";
			// 
			// groupWareki
			// 
			this.groupWareki.Controls.Add(this.radioMoneyDispK);
			this.groupWareki.Controls.Add(this.radioMoneyDispM);
			this.groupWareki.Controls.Add(this.radioMoneyDisp0);
			this.groupWareki.Location = new System.Drawing.Point(12, 251);
			this.groupWareki.Name = "groupWareki";
			this.groupWareki.Size = new System.Drawing.Size(319, 58);
			this.groupWareki.TabIndex = 11;
			this.groupWareki.TabStop = false;
			this.groupWareki.Text = "エンマーク(金額入力)設定";
			// 
			// radioMoneyDispK
			// 
			this.radioMoneyDispK.AutoSize = true;
			this.radioMoneyDispK.Location = new System.Drawing.Point(113, 37);
			this.radioMoneyDispK.Name = "radioMoneyDispK";
			this.radioMoneyDispK.Size = new System.Drawing.Size(193, 16);
			this.radioMoneyDispK.TabIndex = 0;
			this.radioMoneyDispK.TabStop = true;
			this.radioMoneyDispK.Text = "エンマークあり  \"円\"を表示 (123円)";
			this.radioMoneyDispK.UseVisualStyleBackColor = true;
			this.radioMoneyDispK.Click += new System.EventHandler(this.radioMoneyDispK_Click);
			// 
			// radioMoneyDispM
			// 
			this.radioMoneyDispM.AutoSize = true;
			this.radioMoneyDispM.Location = new System.Drawing.Point(113, 17);
			this.radioMoneyDispM.Name = "radioMoneyDispM";
			this.radioMoneyDispM.Size = new System.Drawing.Size(181, 16);
			this.radioMoneyDispM.TabIndex = 0;
			this.radioMoneyDispM.TabStop = true;
			this.radioMoneyDispM.Text = "エンマークあり  \"\\\"を表示 (\\123)";
			this.radioMoneyDispM.UseVisualStyleBackColor = true;
			this.radioMoneyDispM.Click += new System.EventHandler(this.radioMoneyDispM_Click);
			// 
			// radioMoneyDisp0
			// 
			this.radioMoneyDisp0.AutoSize = true;
			this.radioMoneyDisp0.Location = new System.Drawing.Point(7, 17);
			this.radioMoneyDisp0.Name = "radioMoneyDisp0";
			this.radioMoneyDisp0.Size = new System.Drawing.Size(87, 16);
			this.radioMoneyDisp0.TabIndex = 0;
			this.radioMoneyDisp0.TabStop = true;
			this.radioMoneyDisp0.Text = "エンマークなし";
			this.radioMoneyDisp0.UseVisualStyleBackColor = true;
			this.radioMoneyDisp0.Click += new System.EventHandler(this.radioMoneyDisp0_Click);
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(540, 316);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 13;
			this.btnOk.Text = "設定";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(621, 316);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 12;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// chkEnterMove
			// 
			this.chkEnterMove.AutoSize = true;
			this.chkEnterMove.Location = new System.Drawing.Point(359, 62);
			this.chkEnterMove.Name = "chkEnterMove";
			this.chkEnterMove.Size = new System.Drawing.Size(174, 16);
			this.chkEnterMove.TabIndex = 15;
			this.chkEnterMove.Text = "エンターにてフォーカスを移動する";
			this.chkEnterMove.UseVisualStyleBackColor = true;
			this.chkEnterMove.Click += new System.EventHandler(this.chkEnterMove_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.radioBtnEvent);
			this.groupBox3.Controls.Add(this.radioBtnCalc);
			this.groupBox3.Controls.Add(this.radioBtnNon);
			this.groupBox3.Location = new System.Drawing.Point(359, 146);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(337, 41);
			this.groupBox3.TabIndex = 16;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "ボタン設定";
			// 
			// radioBtnEvent
			// 
			this.radioBtnEvent.AutoSize = true;
			this.radioBtnEvent.Location = new System.Drawing.Point(207, 16);
			this.radioBtnEvent.Name = "radioBtnEvent";
			this.radioBtnEvent.Size = new System.Drawing.Size(119, 16);
			this.radioBtnEvent.TabIndex = 0;
			this.radioBtnEvent.TabStop = true;
			this.radioBtnEvent.Text = "イベントボタンを表示";
			this.radioBtnEvent.UseVisualStyleBackColor = true;
			this.radioBtnEvent.Click += new System.EventHandler(this.radioBtnEvent_Click);
			// 
			// radioBtnCalc
			// 
			this.radioBtnCalc.AutoSize = true;
			this.radioBtnCalc.Location = new System.Drawing.Point(64, 16);
			this.radioBtnCalc.Name = "radioBtnCalc";
			this.radioBtnCalc.Size = new System.Drawing.Size(131, 16);
			this.radioBtnCalc.TabIndex = 0;
			this.radioBtnCalc.TabStop = true;
			this.radioBtnCalc.Text = "電卓表示ボタンを表示";
			this.radioBtnCalc.UseVisualStyleBackColor = true;
			this.radioBtnCalc.Click += new System.EventHandler(this.radioBtnCalc_Click);
			// 
			// radioBtnNon
			// 
			this.radioBtnNon.AutoSize = true;
			this.radioBtnNon.Location = new System.Drawing.Point(7, 16);
			this.radioBtnNon.Name = "radioBtnNon";
			this.radioBtnNon.Size = new System.Drawing.Size(44, 16);
			this.radioBtnNon.TabIndex = 0;
			this.radioBtnNon.TabStop = true;
			this.radioBtnNon.Text = "無し";
			this.radioBtnNon.UseVisualStyleBackColor = true;
			this.radioBtnNon.Click += new System.EventHandler(this.radioBtnNon_Click);
			// 
			// labelQ
			// 
			this.labelQ.AutoSize = true;
			this.labelQ.Location = new System.Drawing.Point(19, 326);
			this.labelQ.Name = "labelQ";
			this.labelQ.Size = new System.Drawing.Size(7, 12);
			this.labelQ.TabIndex = 17;
			this.labelQ.Text = ".";
			// 
			// FcNumberPropertyPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(715, 348);
			this.Controls.Add(this.labelQ);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.chkEnterMove);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.groupWareki);
			this.Controls.Add(this.groupTime);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.chkNullInfoDisp);
			this.Controls.Add(this.chkZeroDisp);
			this.Controls.Add(this.textNullInfo);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.chkRevers);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FcNumberPropertyPage";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FcNumber詳細設定";
			this.Load += new System.EventHandler(this.FcNumberPropertyPage_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupTime.ResumeLayout(false);
			this.groupTime.PerformLayout();
			this.groupWareki.ResumeLayout(false);
			this.groupWareki.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
