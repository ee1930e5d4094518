/*
 * Reads and writes settings in an XML file at MainExePath plus MyPathGlobal.FolderInternet, whose
 * root holds configItem elements, each with name, value and comment children. All methods share
 * one static XmlDocument: the load methods fill it and cache the ServerUrl value, and SaveValue
 * edits whatever it currently holds, so a load must come before any save. The file is left
 * read-only after each save.
 */
using System;
using System.Xml;
using System.IO;
using System.Windows.Forms;


namespace RalleRo.ClassLibrary.ClientConfig
{
    public class XmlInternetConfig
    {
        private static string mPath;	//程序路径
        private static string mServerUrl;   //服务器URL
        public const string m_ServerUrl = "ServerUrl";
        private static XmlDocument mxDoc = new XmlDocument();
        private XmlInternetConfig()
        {
        }

        static XmlInternetConfig()
        {
            mPath = string.Empty;
            mServerUrl = string.Empty;
            
            string sPathObj = System.Windows.Forms.Application.StartupPath;
            // The folder path ends with a backslash because file names are appended to it by plain
            // concatenation.
            string sPath = sPathObj + @"\" + GlobalVars.AppFolder + @"\";
            if (!sPath.EndsWith(@"\"))
            {
                sPath += @"\";
            }
            mPath = sPath;
		}

        /// <summary>
        /// 设置路径
        /// </summary>
        /// <param name="path"></param>
        public static void SetMainExePath(string path)
        {
            // The value is used as a prefix by plain concatenation, so it must end with a path
            // separator.
            mPath = path;
        }

        /// <summary>
        /// 加载客户端配置
        /// </summary>
        public static bool LoadXmlConfig()
        {
            try
            {
                mxDoc.Load(mPath + MyPathGlobal.FolderInternet);
                // Every child of the root is cast to XmlElement and must have a name child, or the
                // cast or lookup throws and the method returns false; if several items are named
                // ServerUrl, the last one wins.
                foreach (XmlElement emp in mxDoc.DocumentElement)
                {
                    if (emp["name"].InnerText.Trim() == "ServerUrl")
                    {
                        mServerUrl = emp["value"].InnerText.Trim();
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 加载服务器路径
        /// </summary>
        public static void LoadServer()
        {
            // An empty or missing value leaves the cached URL unchanged; a load failure throws to
            // the caller because LoadValue has no catch.
            string str = LoadValue("ServerUrl");
            if (str.Length > 0)
            {
                mServerUrl = str;
            }
        }
        // 加载属性
        private static string LoadValue(string configName)
        {
            // Reloads the file on every call and returns the first match, or an empty string when
            // no item has that name.
            mxDoc.Load(mPath + MyPathGlobal.FolderInternet);
            foreach (XmlElement emp in mxDoc.DocumentElement)
            {
                if (emp["name"].InnerText.Trim() == configName)
                {
                    return emp["value"].InnerText.Trim();
                }
            }
            return string.Empty;
        }

        // 保存配置信息属性
        private static void SaveValue(string configName, string configValue)
        {
            bool findflag = true;
            // Needs mxDoc already loaded; otherwise DocumentElement is null and the loop throws.
            foreach (XmlElement emp in mxDoc.DocumentElement)
            {
                if (emp["name"].InnerText.Trim() == configName)
                {
                    emp["value"].InnerText = configValue;
                    findflag = false;
                    break;
                }
            }
            if (findflag)
            {
                // AddNewSetting reloads the file first, which loses nothing here because this
                // branch is reached only when nothing was changed in memory.
                AddNewSetting(configName, configValue);
            }
            FileInfo oFileInfo = new FileInfo(mPath + MyPathGlobal.FolderInternet);
            // The read-only attribute is cleared so Save can write, then set again afterwards.
            oFileInfo.Attributes = FileAttributes.Normal;
            mxDoc.Save(mPath + MyPathGlobal.FolderInternet);
            oFileInfo.Attributes = FileAttributes.ReadOnly;

        }

        private static void AddNewSetting(string configName, string configValue)
        {
            mxDoc.Load(mPath + MyPathGlobal.FolderInternet);
            XmlElement childnode;
            XmlElement childname;
            XmlElement childvalue;
            XmlElement childcomment;
            childnode = mxDoc.CreateElement("configItem");

            childname = mxDoc.CreateElement("name");
            childname.InnerText = configName;
            childnode.AppendChild(childname);

            childvalue = mxDoc.CreateElement("value");
            childvalue.InnerText = configValue;
            childnode.AppendChild(childvalue);

            childcomment = mxDoc.CreateElement("comment");
            childcomment.InnerText = String.Empty;
            childnode.AppendChild(childcomment);

            mxDoc.DocumentElement.AppendChild(childnode);
        }



        ///<summary>
        ///主程序路径
        ///</summary>
        public static string MainExePath
        {
            get { return mPath; }
        }



        /// <summary>
        /// 配置文件名
        /// </summary>
        public static string ConfigFileName
        {
            get { return MyPathGlobal.FolderInternet; }
        }

        /// <summary>
        /// 服务器URL
        /// </summary>
        public static string ServerUrl
        {
            get { return mServerUrl; }
            // Writes to the file only; the getter keeps returning the previously loaded value
            // until LoadXmlConfig or LoadServer runs again.
            set { SaveValue("ServerUrl", value.ToString()); }
        }

    }
}
