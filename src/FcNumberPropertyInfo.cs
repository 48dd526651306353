/*
 * Carries the settings of the FcNumber control to and from its property dialog. The constructor
 * fills in the defaults, and m_InfoFlg tells the caller whether to apply the values.
 */
namespace FcLibrary.Control
{
    /// <summary>
    /// FcNumber JYPEプロパティ用内部情報
    /// </summary>
    public class FcNumberPropertyInfo
    {
        public bool m_eRevers;
        public bool m_eZeroDispFlg;
        public FcNumber.eMinusColor m_eMinusColor;
        public bool m_eNullInfoDispFlg;
        public bool m_eCalcBtnFlg;
        public bool m_eEventBtnFlg;
        public string m_strNullInfo;
        public FcNumber.eMoneyDisp m_eMoneyDispFlg;
        public FcNumber.eMinusSymbol m_eMinusSymbol;
        public string m_strFormat;
        public bool m_bEnterMove;
        /// <summary>
        /// Starts as false. PropertyPage writes the values back to the control only when the dialog
        /// has set this flag to true.
        /// </summary>
        public bool m_InfoFlg;

        public FcNumberPropertyInfo()
        {
            m_eRevers = false;
            m_eZeroDispFlg = true;
            m_eNullInfoDispFlg = false;
            m_eCalcBtnFlg = false;
            m_eEventBtnFlg = false;
            m_strNullInfo = "入力してください。";
            m_eMoneyDispFlg = FcNumber.eMoneyDisp.None;
            m_eMinusColor = FcNumber.eMinusColor.Black;
            m_eMinusSymbol = FcNumber.eMinusSymbol.Sign;
            m_strFormat = string.Empty;
            m_bEnterMove = false;
            m_InfoFlg = false;
        }
    }
}
