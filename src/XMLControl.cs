/*
 * Keeps folder settings in Default.xml in the startup folder. The file holds a root whose child
 * groups contain one element per setting, named by its key. CreateXML writes a default group,
 * LoadXML reads the first non-empty match across groups, and UpdateXML edits or adds a setting and
 * saves only on change. LoadXML and UpdateXML both load the file and expect a root element, so
 * CreateXML must run first whenever HasXML is false.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace FileTool
{
    /// <summary>
    /// XML控制类
    /// </summary>
	public class XMLControl
	{
        /// <summary>
        /// Both static fields are set once, when the type is first used, so the path is fixed for
        /// the life of the process.
        /// </summary>
        private static string strPath = Application.StartupPath;
        private static string strFileName = strPath + @"\Default.xml"; //文件名
        /// <summary>
		/// 判断是否存在输出配置信息
		/// </summary>
		/// <returns></returns>
        public static bool HasXML()
        {
            return File.Exists(strFileName);
        }

		/// <summary>
		/// 创建XML文档
		/// </summary>
		public static void CreateXML()
		{
			XmlDocument xmldoc=new XmlDocument(); //创建一个空的xmldoc
			xmldoc.LoadXml("<root></root>");
			xmldoc.Save(strFileName);
			XmlNode xn=xmldoc.SelectSingleNode("root");
			XmlElement xl1=xmldoc.CreateElement("保存配置");
			XmlElement xl2;
			xl2=xmldoc.CreateElement("原始文件");
			xl2.InnerText="D:\\工作\\系统文件\\e68web";
			xl1.AppendChild(xl2);
			xl2=xmldoc.CreateElement("新改文件");
			xl2.InnerText="D:\\Work\\QUALERA.Web\\Web";
			xl1.AppendChild(xl2);
			xl2=xmldoc.CreateElement("保存路径");
            xl2.InnerText = "D:\\Work\\database\\2016年最新版本自动";
			xl1.AppendChild(xl2);
			xl2=xmldoc.CreateElement("不含文件夹");
            // Several values are kept in one string separated by '|'; LoadXML returns the string
            // without splitting it.
            xl2.InnerText = "App_Data|ext|aspnet_client|Service References|SalesManage|ademo|App_Themes|lhgdialog|LogFiles|qq|Debug|config|ItemManage|ueditor|Highcharts-2.2.1|Properties|OA|Slickflow|HomePage|DXTempFolder|zh-Hans";
			xl1.AppendChild(xl2);
			xl2=xmldoc.CreateElement("不含扩展名");
			xl2.InnerText="cs|pdb|db|config|licx|user|csproj|orig";
			xl1.AppendChild(xl2);

			xn.AppendChild(xl1);
			// The second save overwrites the bare root written earlier with the full default
			// content.
			xmldoc.Save(strFileName);
		}

		/// <summary>
		/// 加载XML配置信息
		/// </summary>
        /// <param name="strName">配置项</param>
		public static string LoadXML(string strName)
		{
			string strRet="";
			XmlDocument xmldoc=new XmlDocument();
			xmldoc.XmlResolver = null;
			xmldoc.Load(strFileName);
			// Searches every group. A match with empty text does not stop the search, and a key
			// found nowhere returns "".
			XmlNodeList xnl=xmldoc.SelectSingleNode("root").ChildNodes;
			foreach(XmlNode xn1 in xnl)
			{
				// Every child of root, and of each group, must be an element, because each node is
				// cast to XmlElement.
				XmlElement xe1=(XmlElement)xn1;
				XmlNodeList xnl1=xe1.ChildNodes;
				foreach(XmlNode xn2 in xnl1)
				{
					XmlElement xe2=(XmlElement)xn2;
					if(xn2.Name==strName)
					{
						strRet=xe2.InnerText;
						break;
					}
				}
				if(!string.IsNullOrEmpty(strRet))break;
			}
			return strRet;
		}

		/// <summary>
		/// 更新XML文档
		/// </summary>
        /// <param name="strName">配置项</param>
        /// <param name="strText">配置文本</param>
		public static void UpdateXML(string strName,string strText)
		{
			bool blRetExist=false;
            bool blChanged = false;
			XmlDocument xmldoc=new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load(strFileName);
            XmlNodeList xnl = xmldoc.SelectSingleNode("root").ChildNodes;
            // The outer loop does not stop at a match, so a key present in several groups is
            // updated in each of them.
            foreach (XmlNode xn1 in xnl)
			{
                XmlElement xe1 = (XmlElement)xn1;
                XmlNodeList xnl1 = xe1.ChildNodes;
				foreach(XmlNode xn2 in xnl1)
				{
					XmlElement xe2=(XmlElement)xn2;
					if(xn2.Name==strName)
					{
                        // Writing the same value again marks nothing as changed, so the file is
                        // not saved.
                        if (xe2.InnerText != strText)
                        {
                            xe2.InnerText = strText;
                            blChanged = true;
                        }
						blRetExist=true;
						break;
					}
				}
			}
			// An unknown key is appended to the first 其他 group, and that group is added at the end
			// of root when none exists.
			if(!blRetExist)//其他
			{
                XmlNode xn = xmldoc.SelectSingleNode("root");
                xnl = xmldoc.SelectSingleNode("root").ChildNodes;
                foreach (XmlNode xn1 in xnl)
                {
                    if (xn1.Name == "其他")
                    {
                        XmlElement xle = (XmlElement)xn1;
                        XmlElement ele = xmldoc.CreateElement(strName);
                        // A new element starts empty, so adding a key with an empty value leaves
                        // blChanged false and nothing is saved.
                        if (ele.InnerText != strText)
                        {
                            ele.InnerText = strText;
                            blChanged = true;
                        }
                        xle.AppendChild(ele);
                        blRetExist = true;
                        break;
                    }
                }
			    if(!blRetExist)
			    {
                    XmlElement xle = xmldoc.CreateElement("其他");
				    XmlElement ele=xmldoc.CreateElement(strName);
                    if (ele.InnerText != strText)
                    {
                        ele.InnerText = strText;
                        blChanged = true;
                    }
				    xle.AppendChild(ele);
				    xn.AppendChild(xle);
			    }			
			}
            if (blChanged) xmldoc.Save(strFileName);
		}
	}
}
