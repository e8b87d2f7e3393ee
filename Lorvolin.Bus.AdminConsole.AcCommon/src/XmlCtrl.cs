/*
 * Extends XmlDocument into a small settings store kept in one file whose root element is xml_data.
 * Load opens the file, creating an empty one first if needed, and remembers its path. The getters
 * read the text of an element found by a slash-separated path under xml_data. The setters create
 * any missing elements on the path, write text or an attribute, and save the whole document
 * straight back to the remembered path. Failures return false and set LastErrorCode and
 * LastErrorText, which keep the latest failure until another one overwrites them.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
	/// <summary>
	/// Summary description for XmlCtrl.
	/// </summary>
	public class XmlCtrl : XmlDocument
	{
#region <<<<<<<<<< Enum Declaration >>>>>>>>>>
        /// <summary>
        /// Ok is 0 and the rest count up from it; success never resets the stored code to Ok.
        /// </summary>
        public enum RetCode {
            Ok = 0,
            Error,
            ErrorNodeTypeNotText,
            ErrorCannotAccess,
        }
#endregion
        private int         m_nLastErrCode;
        private string      m_strLastErrText;
        /// <summary>
        /// Null until a Load succeeds; Save refuses to run while it is null.
        /// </summary>
        private string      m_strOpenedXmlFile;

#region <<<<<<<<<< Property (Public) >>>>>>>>>>
        public int    LastErrorCode { get { return m_nLastErrCode;  } }
        public string LastErrorText { get { return m_strLastErrText; } }
#endregion
#region <<<<<<<<<< Method (Constructor/Destructor) >>>>>>>>>>
        public XmlCtrl() : base()
        {
            m_strLastErrText = string.Empty;
            m_strOpenedXmlFile = null;
        }

        #endregion
        #region <<<<<<<<<< Method (Public) >>>>>>>>>>
		#region XML File Open/Save Method
        //============================================================
        // XMLファイルをロードする
        //------------------------------------------------------------
        // パラメータ
        //  strXmlFileName: XMLファイルのフルパス
        //  戻値：     成功時true
        // 注）
        //  ファイルがない場合は空のXMLファイルを作成する
        //============================================================
        public bool Load(string strXmlFileName)
        {
            try
            {
                if( false == File.Exists( strXmlFileName))
                {
                    // FileMode.CreateNew throws IOException if the file appears between the Exists
                    // check and this call, and the catch below turns that into a false return.
                    // Encoding.Unicode writes UTF-16 with a byte-order mark, which matches the
                    // declared encoding.
                    StreamWriter fileWriter = new StreamWriter( new FileStream( strXmlFileName, FileMode.CreateNew),
                        System.Text.Encoding.Unicode);
                    string xmlText = null;
                    // write tag
                    xmlText = "<?xml version=\"1.0\" encoding=\"UTF-16\"?>\n";
                    fileWriter.Write(xmlText);
                    xmlText = "<xml_data>\n";  
                    fileWriter.Write(xmlText);
                    xmlText = "</xml_data>\n";
                    fileWriter.Write(xmlText);
                    fileWriter.Close();
                }

                // A malformed file throws XmlException here, and the method returns false.
                base.Load(strXmlFileName);
            }
            catch( XmlException e)
            {
                m_nLastErrCode = (int)RetCode.Error;
                m_strLastErrText = e.Message;
                return false;
            }
            catch(Exception e)
            {
                m_nLastErrCode = (int)RetCode.Error;
                m_strLastErrText = e.Message;
                return false;
            }

            // The path is stored only after a successful load, so a failed Load leaves any earlier
            // path in place and Save keeps writing to it.
            m_strOpenedXmlFile = strXmlFileName;

            return true;
        }

        //============================================================
        // XMLファイルに保存する
        //------------------------------------------------------------
        // パラメータ
        //  なし
        //  戻値：     成功時true
        // 注）
        //  自分自身のXMLをセーブする
        //============================================================
        public bool Save()
        {
            // With no prior successful Load there is no path, and false is returned without
            // touching the error fields.
            if(null == m_strOpenedXmlFile) return false;

            // ファイルをセーブ
            try
            {
                base.Save(m_strOpenedXmlFile);
            }
            catch (XmlException e)
            {
                m_nLastErrCode = (int)RetCode.Error;
                m_strLastErrText = e.Message;
                return false;
            }
            catch (Exception e)
            {
                m_nLastErrCode = (int)RetCode.Error;
                m_strLastErrText = e.Message;
                return false;
            }

            return true;
        }

        #endregion
        #region XML File I/O Method
		/// <summary>
		/// /xml_data/の配下の要素を取得する
		/// </summary>
		/// <param name="strElementPath">XMLパス</param>
		/// <param name="strValue">データ</param>
		/// <returns>成功時true</returns>
		public bool GetXmlText(string strElementPath, ref string strValue)
		{
			XmlNode node;
			// The leading // matches an xml_data element at any depth, and the path is inserted
			// unescaped, so it may span levels such as "net/port"; a path that is not valid XPath
			// makes SelectSingleNode throw, and that exception is not caught here.
			node = this.SelectSingleNode("//" + "xml_data" + "/" + strElementPath);
            if(null == node)
            {
                m_nLastErrCode = (int)RetCode.ErrorCannotAccess;
                m_strLastErrText = "Not exist node.";
                return false;
            }

			XmlNode childNode;
			childNode = node.FirstChild;
			// Only a text node as the first child counts: an empty element, a CDATA section or a
			// child element fails, and strValue keeps whatever the caller passed in.
			if(null != childNode && XmlNodeType.Text == childNode.NodeType)
			{
				strValue = childNode.Value;
			}
            else
            {
                m_nLastErrCode = (int)RetCode.ErrorNodeTypeNotText;
                m_strLastErrText = "Element type is not Text.";
                return false;
            }
			return true;
        }
        /// <summary>
        /// /xml_data/の配下の要素を取得する(ない項目は空の文字列を返す)
        /// </summary>
        /// <param name="strElementPath">XMLパス</param>
        /// <param name="strValue">データ</param>
        /// <returns>成功時true</returns>
        public bool GetXmlText2(string strElementPath, ref string strValue)
        {
            XmlNode node;
            node = this.SelectSingleNode("//" + "xml_data" + "/" + strElementPath);
            if (null == node)
            {
                m_nLastErrCode = (int)RetCode.ErrorCannotAccess;
                m_strLastErrText = "Not exist node.";
                return false;
            }

            XmlNode childNode;
            childNode = node.FirstChild;
            // Unlike GetXmlText, an element with no children reads as an empty string and
            // succeeds.
            if(null == childNode)
            {
                strValue = "";
                return true;
            }
            if (XmlNodeType.Text == childNode.NodeType)
            {
                strValue = childNode.Value;
            }
            else
            {
                m_nLastErrCode = (int)RetCode.ErrorNodeTypeNotText;
                m_strLastErrText = "Element type is not Text.";
                return false;
            }
            return true;
        }
		/// <summary>
		/// /xml_data/の配下の要素を書きこむ
		/// </summary>
		/// <param name="strElementPath">XMLパス</param>
		/// <param name="strValue">データ</param>
		/// <returns>成功時true</returns>
		public bool SetXmlText(string strElementPath, string strValue)
		{
            int             i;
			XmlNode		    node, node_parent;
            string          strPath, strPath_parent;
            string[]        split_path;

			node = this.SelectSingleNode("//" + "xml_data" + "/" + strElementPath);
			if(null != node)
			{
				// Setting InnerText replaces all children of the element with a single text node.
				node.InnerText = strValue;
			}
            else
            {
                // Missing elements are created one segment at a time: for "net/port" under an
                // empty xml_data, net is created first and then port inside it. Each segment must
                // be a valid element name, and an xml_data element must already exist, which Load
                // guarantees for files it creates.
                split_path = strElementPath.Split('/');
                strPath = "//xml_data";
                for(i = 0; i < split_path.Length; i++)
                {
                    strPath_parent = strPath;
                    strPath = strPath + "/" + split_path[i];

			        node = this.SelectSingleNode(strPath);
			        if(null == node)
			        {
                        XmlElement  newElement = CreateElement(split_path[i]);
                        node_parent = this.SelectSingleNode(strPath_parent);
                        // The new element goes right after the parent's first child, or first when
                        // the parent has no children, because InsertAfter with a null reference
                        // node inserts at the start.
                        node_parent.InsertAfter( newElement, node_parent.FirstChild);
                    }
                }
			    // The full path is selected again because the loop keeps no reference to the
			    // deepest node it created.
			    node = this.SelectSingleNode("//" + "xml_data" + "/" + strElementPath);
			    node.InnerText = strValue;
            }

            // The result of Save is not checked, so true means the document changed in memory; a
            // failed write shows only through LastErrorCode and LastErrorText.
            Save();

            return true;
        }
		/// <summary>
		/// xml_data/ 配下の要素属性を書き込む
		/// </summary>
		/// <param name="strElementPath"></param>
		/// <param name="strAtt"></param>
		/// <param name="strValue"></param>
		/// <returns></returns>
		public bool SetXmlAtt(string strElementPath, string strAtt, string strValue)
		{
			// The cast requires the path to select an element; any other node type would throw
			// InvalidCastException.
			if(null != SelectSingleNode("//" + "xml_data" + "/" + strElementPath))
			{
				((XmlElement)SelectSingleNode("//" + "xml_data" + "/" + strElementPath)).SetAttribute(strAtt, strValue);
			}
            else
            {
                int             i;
                XmlNode		    node, node_parent;
                string          strPath, strPath_parent;
                string[]        split_path;

                split_path = strElementPath.Split('/');
                strPath = "//xml_data";
                for(i = 0; i < split_path.Length; i++)
                {
                    strPath_parent = strPath;
                    strPath = strPath + "/" + split_path[i];

			        node = this.SelectSingleNode(strPath);
			        if(null == node)
			        {
                        XmlElement  newElement = CreateElement(split_path[i]);
                        node_parent = this.SelectSingleNode(strPath_parent);
                        node_parent.InsertAfter( newElement, node_parent.FirstChild);
                    }
                }
                // This uses the same creation walk as SetXmlText, so the same name rules,
                // insertion order and unchecked save apply.
                node = this.SelectSingleNode("//" + "xml_data" + "/" + strElementPath);
                ((XmlElement)node).SetAttribute(strAtt, strValue);
            }
            
            Save();
			return true;
		}
		#endregion
        #endregion
	}
}
