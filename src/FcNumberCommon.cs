/*
 * Keeps a tax rate in step with the XML settings file FcLibrary.xml, which sits in the folder of
 * the executing assembly. The constructor reads the file at once. When the file is absent,
 * xmlInitWrite first writes a default one, so both the reader and xmlInitCalcTaxWrite then have a
 * file to open. The rate that is read or written is held in m_nTaxRate. IsNumeric is a separate
 * static check on input text.
 */
namespace FcLibrary.Control
{
    using System;
    using System.ComponentModel.Design;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// FcNumberCommonクラスです
    /// </summary>
    public class FcNumberCommon
    {
        /// <summary>
        /// Stays 0 when no calctax rate is found, and becomes 0 when the rate text fails to parse.
        /// </summary>
        public decimal m_nTaxRate;

        public FcNumberCommon()
        {
            xmlInitRead();
        }

        /// <summary>
        /// Scans every element for calctax and parses its rate. Returns true in every case that
        /// does not throw.
        /// </summary>
        public bool xmlInitRead()
        {
            string strXmlFileName = "FcLibrary.xml";
            string strPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            strPath = strPath + "\\" + strXmlFileName;
            if (File.Exists(strPath) == false)
            {
                xmlInitWrite(strPath);
            }
            if (File.Exists(strPath) == true)
            {
                FileStream fs = new FileStream(strPath, FileMode.Open, FileAccess.Read);
                XmlTextReader xr = new XmlTextReader(fs);
                try
                {
                    xr.XmlResolver = null;
                    while (xr.Read())
                    {
                        xr.MoveToContent();
                        if (xr.NodeType == XmlNodeType.Element && xr.HasAttributes)
                        {
                            if (xr.Name == "calctax")
                            {
                                // Only attribute 0 is checked, so rate must be the first attribute
                                // on calctax or it is ignored.
                                xr.MoveToAttribute(0);
                                if (xr.Name == "rate")
                                {
                                    // Parses with the current culture. On failure TryParse sets
                                    // the out value to 0, so "5.0" gives 5.0 but "abc" gives 0.
                                    decimal.TryParse(xr.Value, out this.m_nTaxRate);
                                }
                            }
                            xr.MoveToElement();
                        }
                    }
                }
                finally
                {
                    // Closed also when a broken file throws, so the file is not left open.
                    fs.Close();
                    xr.Close();
                }
            }
            return true;
        }
        /// <summary>
        /// Overwrites any existing file, since append is false. The default holds the era group and
        /// a calctax rate of 5.0, encoded in Shift_JIS to match the declaration on the first line.
        /// </summary>
        public bool xmlInitWrite(string strPath)
        {
            // ストリームライター(WriteLine書き出し用関数クラス)
            StreamWriter objSW = new StreamWriter(strPath, false,
                Encoding.GetEncoding("Shift_JIS"));

            objSW.WriteLine("<?xml version=\"1.0\" encoding=\"shift_jis\" ?>");
            objSW.WriteLine("<configuration>");

            objSW.WriteLine("  <nengogroup>");
            objSW.WriteLine("    <nengo name = \"明治\" shortName = \"明\"  symbol = \"M\" startDate = \"1868-09-08\" idcode  = \"1\"/>");
            objSW.WriteLine("    <nengo name = \"大正\" shortName = \"大\"  symbol = \"T\" startDate = \"1912-07-30\" idcode  = \"2\"/>");
            objSW.WriteLine("    <nengo name = \"昭和\" shortName = \"昭\"  symbol = \"S\" startDate = \"1926-12-25\" idcode  = \"3\"/>");
            objSW.WriteLine("    <nengo name = \"平成\" shortName = \"平\"  symbol = \"H\" startDate = \"1989-01-08\" idcode  = \"4\"/>");
            objSW.WriteLine("    <nengo name = \"令和\" shortName = \"令\"  symbol = \"R\" startDate = \"2019-05-01\" idcode  = \"5\"/>");
            objSW.WriteLine("  </nengogroup>");

            objSW.WriteLine("  <calcgroup>");
            objSW.WriteLine("    <calctax rate= \"5.0\" />"); //消費税
            objSW.WriteLine("  </calcgroup>");

            objSW.WriteLine("</configuration>");
            objSW.Close();
            return true;
        }
        /// <summary>
        /// Loads the whole file, sets the first attribute of every calctax element found as a
        /// grandchild of the root, and saves. m_nTaxRate changes only when such an element exists,
        /// but the file is saved either way.
        /// </summary>
        public bool xmlInitCalcTaxWrite(decimal nRate)
        {
            string strXmlFileName = "FcLibrary.xml";
            string strPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            strPath = strPath + "\\" + strXmlFileName;
            if (File.Exists(strPath) == false)
            {
                xmlInitWrite(strPath);
            }
            if (File.Exists(strPath) == true)
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(strPath);

                XmlNode rootNode = doc.DocumentElement;
                foreach (XmlNode g in rootNode.ChildNodes)
                {
                    foreach (XmlNode elm in g.ChildNodes)
                    {
                        if (elm.Name == "calctax")
                        {
                            // Decimal keeps its scale, so 8m is written as "8" and 8.0m as "8.0".
                            // The current culture decides the decimal separator.
                            elm.Attributes.Item(0).Value = nRate.ToString();
                            this.m_nTaxRate = nRate;
                        }
                    }
                }
                doc.Save(strPath);
            }
            return true;
        }

        /// <summary>
        /// 入力値が数値か判定
        /// </summary>
        /// <param name="strInputData"></param>
        /// <returns></returns>
        public static bool IsNumeric(String strInputData)
        {
            // Decimal.Parse uses NumberStyles.Number, so " -5 " counts as numeric while "1e3" does
            // not. A null input, a bad format and an overflow all end in the catch and give false.
            try
            {
                Decimal.Parse(strInputData);
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
}
