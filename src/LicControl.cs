/*
 * Decides whether a licensed control may run, and supplies small helpers for that decision.
 * RunCheck looks for a running development environment by process name or window title. If none is
 * found, the check passes at once. Otherwise it reads a value named after the control from a
 * current-user registry key and compares it with CreateHashData applied to the control name joined
 * with GetCpuID. GetCpuID queries WMI once and caches the result in a field that later calls
 * share.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;
using System.Text;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Management;

namespace FcLibrary.Control
{
    /// <summary>
    /// ライセンス制御のライブラリーです。
    /// </summary>
    internal class LicControl
	{

		// ----------------------------------------------------------------------------
        //  [コンストラクタ・デストラクタ]
		// ----------------------------------------------------------------------------
		/// <summary>
		/// 初期化を行います。
		/// </summary>
		public LicControl()
		{
		}

		// ----------------------------------------------------------------------------
		//  [プロパティ宣言]
		// ----------------------------------------------------------------------------
		private string m_strCpuID = "";

		//レジストリーのサブキー
		private string m_strRegKey = @"Software\fcLibrary\LicControl";

		// ----------------------------------------------------------------------------
		//  [アクセス関数]
		// ----------------------------------------------------------------------------

		// ---------------------------------------------------------------------------
		/// <summary>
		/// CPUのプロセッサーIDを取得します。
		/// </summary>
		/// <returns>成功:プロセッサーID, 失敗:空文字</returns>
		/// <remarks></remarks>
		public string GetCpuID()
		{
			//すでに取得できている場合はそのまま返す
			if(m_strCpuID != "")
			{
				// A cached ID is returned without querying WMI again; an empty cache, left by a
				// failed query, makes the next call retry.
				return m_strCpuID;
			}

			ManagementObjectSearcher objMngSearch = null;
			ManagementObjectCollection objMngCollection = null;
			string strCpuID = null;
			try
			{
				objMngSearch = new ManagementObjectSearcher("SELECT * FROM Win32_Processor");
				objMngCollection = objMngSearch.Get();
				// Each non-null ProcessorId overwrites the previous one, so with several
				// processors the last one reported wins. If no processor reports an ID, null is
				// cached, and because null is not the empty string, later calls return null
				// without querying again.
				foreach (ManagementObject objMng in objMngCollection)
				{
					if (objMng["ProcessorId"] != null)
					{
						strCpuID = objMng["ProcessorId"].ToString();
					}
				}
			}
			catch (Exception ex)
			{
				strCpuID = "";
			}
			objMngSearch.Dispose();

			m_strCpuID = strCpuID;
			return strCpuID;
		}

		// ---------------------------------------------------------------------------
		/// <summary>
		/// プロジェクトの作成時、プロジェクトの登録時に実行されるライセンスチェック
		/// </summary>
		public bool RunCheck(string strControlName)
		{
			int intRet = 0;
			bool blnCheck = false;
			string strRegData;
			bool blnFlg = false;
			Microsoft.Win32.RegistryKey regKey;

			string strTitle = "";
			Process[] objArrPro;

			// Any process whose lowercased name matches one of the three listed names marks the
			// environment as present. Processes whose name cannot be read are skipped by the empty
			// catch.
			objArrPro = Process.GetProcesses();
			foreach (Process objPro in objArrPro)
			{
				try
				{
					strTitle = objPro.ProcessName.ToLower();
					if (strTitle == "devenv" || strTitle == "msdev" || strTitle == "wdexpress")
					{
						blnFlg = true;
					}
				}
				catch (Exception ex)
				{
				}
			}

			//vbdotnet２００３で見つからない？場合
			if (!blnFlg)
			{
				// This runs only when no process name matched: a main window title containing both
				// "visual" and "studio", in any letter case, also counts.
				foreach (Process objPro in Process.GetProcesses())
				{
					if (objPro.MainWindowTitle.Length != 0)
					{
						strTitle = objPro.MainWindowTitle.ToLower();

						//ウィンドウタイトルから Visual Studio を探す
						if (strTitle.IndexOf("visual") != -1 && strTitle.IndexOf("studio") != -1)
						{
							blnFlg = true;
						}
					}
				}
			}

			// The loop body runs once and lets break skip the registry step. With no environment
			// found, the check passes and returns true.
			do
			{
				if (!blnFlg)
				{
					blnCheck = true;
					break;
				}

				//ここからレジストリー制御
				regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(m_strRegKey, false);
				// A missing key sets intRet to 1, which skips the comparison and leaves the result
				// false.
				if (regKey == null)
				{
					//キーがないとき
					intRet = 1;
				}
				else
				{
					regKey.Close();
				}

				if (intRet == 0)
				{
					//キーがあるとき
					regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(m_strRegKey, false);
					if (regKey != null)
					{
						//値の読み込み
						strRegData = (string)regKey.GetValue(strControlName, "");
						regKey.Close();

						//ＣＰＵ毎に認証する
						if (strControlName == "FCNUMBER")
						{
							// The stored value must equal the hex hash of the control name
							// followed by this machine's CPU ID, so a value made on another
							// processor fails. When an environment is found, a name other than the
							// four handled here returns false.
							if (strRegData == CreateHashData("FCNUMBER" + GetCpuID()))
							{
								blnCheck = true;
							}
						}
						else if (strControlName == "FCDATE")
						{
							if (strRegData == CreateHashData("FCDATE" + GetCpuID()))
							{
								blnCheck = true;
							}
						}
						else if (strControlName == "FCGRID")
						{
							if (strRegData == CreateHashData("FCGRID" + GetCpuID()))
							{
								blnCheck = true;
							}
						}
						else if (strControlName == "FCLISTVIEW")
						{
							if (strRegData == CreateHashData("FCLISTVIEW" + GetCpuID()))
							{
								blnCheck = true;
							}
						}
					}
				}
			} while (false);

			return blnCheck;

		}

		// ---------------------------------------------------------------------------
		/// <summary>
		/// モジュールのコンパイル条件(Debug or Release)を取得する(RunCheckより移動)
		/// </summary>
		public string IsDebugOrReleaseModuleChk(string strFilename)
		{
			string strRet = "";

			// The file is loaded by path. An assembly without DebuggableAttribute is reported as
			// Release, and one whose attribute disables the JIT optimizer is reported as Debug.
			Assembly target = Assembly.LoadFile(strFilename);
			object[] array = target.GetCustomAttributes(typeof(DebuggableAttribute), false);
			if (array.Length > 0)
			{
				System.Diagnostics.DebuggableAttribute dbgAttr
					 = array[0] as System.Diagnostics.DebuggableAttribute;
				if (dbgAttr != null)
				{
					bool blnTK;
					bool blnTR;
					DebuggableAttribute.DebuggingModes DebuggingFlags;

					//取得
					blnTK = dbgAttr.IsJITOptimizerDisabled;
					blnTR = dbgAttr.IsJITTrackingEnabled;
					DebuggingFlags = dbgAttr.DebuggingFlags;

					//判定
					strRet = (dbgAttr.IsJITOptimizerDisabled ? "Debug" : "Release");
				}
			}
			else
			{
				strRet = "Release";
			}

			return strRet;
		}

		// ---------------------------------------------------------------------------
		/// <summary>
		/// 文字列をInteger型に変換する
		/// </summary>
		/// <param name="strText">変換する文字列</param>
		/// <returns>成功:Integer型、失敗:0</returns>
		/// <remarks></remarks>
		public int ConvToInt(string strText)
		{
			int intRet = 0;

			try
			{
				// Text goes through ConvToDecimal first, so unparsable text becomes 0.
				// Convert.ToInt32 rounds to the nearest value with ties to even, so "12.6" gives
				// 13 and "2.5" gives 2; values outside the int range are caught and give 0.
				intRet = Convert.ToInt32(ConvToDecimal(strText));
			}
			catch (Exception ex)
			{
			}

			return intRet;
		}

		// ---------------------------------------------------------------------------
		/// <summary>
		/// 文字列をDecimal型に変換する
		/// </summary>
		/// <param name="strText">変換する文字列</param>
		/// <returns>成功:Decimal型、失敗:0</returns>
		/// <remarks></remarks>
		public decimal ConvToDecimal(string strText)
		{
			decimal decRet = 0;

			try
			{
				// Parsing uses the current culture. Text such as "abc" fails and leaves the result
				// at 0.
				decRet = Convert.ToDecimal(strText);
			}
			catch (Exception ex)
			{
			}

			return decRet;
		}
		//********************************************************************
		/// <summary>
		/// ハッシュ文字列生成
		/// </summary>
		/// <param name="strInputText">ハッシュ値を作る文字列</param>
		/// <returns>ハッシュ文字列</returns>
		/// <remarks></remarks>
		public string CreateHashData(string strInputText)
		{
			string sb;
			sb = "";

			//文字列をバイト型配列に変換
			byte[] textBytes = System.Text.Encoding.ASCII.GetBytes(strInputText);

			//SHA256CryptoServiceProviderオブジェクトを作成
			SHA256 sa = new System.Security.Cryptography.SHA256CryptoServiceProvider();

			//ハッシュ値を計算する
			byte[] bytes = sa.ComputeHash(textBytes);

			//byte型配列を16進数の文字列に変換
			for (int i = 0; i < bytes.Length; i++)
			{
				// Each byte becomes two uppercase hex digits, so 0x0A gives "0A" and the 32-byte
				// SHA-256 digest gives a 64-character string. ASCII encoding turns non-ASCII
				// characters into '?' before hashing.
				sb += string.Format("{0:X2}", bytes[i]);
			}

			return sb;
		}
	}
}
