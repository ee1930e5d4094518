using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using RalleRo.Core;

namespace RalleRo.Config
{
    /// <summary>
    /// xml数据读、写、删、改操作
    /// </summary>
    public class XmlHelper
    {
         private string xmlPath = string.Empty;
         private XmlDocument xmldoc = new XmlDocument();
        public XmlHelper(string path)
        {
            xmlPath = path;
            if (File.Exists(path))
            {
                // Load throws on malformed XML; the caller must handle that.
                xmldoc.Load(path);
            }
            else
            {
                XmlDeclaration xmldecl;
                xmldecl = xmldoc.CreateXmlDeclaration("1.0", "UTF-8", null);
                xmldoc.AppendChild(xmldecl);
                //创建根节点
                XmlElement root = xmldoc.CreateElement("CommonConfig");
                xmldoc.AppendChild(root);
                //保存

                xmldoc.Save(path);
                // Reloading after each save keeps the in-memory document matching the file.
                xmldoc.Load(path);
            }
        }




        /// <summary>
        /// 根据Keyworkd找到相应的节点
        /// </summary>
        /// <param name="Keyworkd"></param>
        /// <returns></returns>
        public XmlNode GetXmlNodeInfo(string Keyworkd)
        {

            return SelectSingleNode("varName", Keyworkd);
        }

        private XmlNode SelectSingleNode(string NodeVar, string NodeVal)
        {
            // The key is placed directly inside a double-quoted XPath literal, so a key containing
            // '"' breaks the query.
            XmlNodeList nodeList = xmldoc.DocumentElement.SelectNodes("/CommonConfig/Param[" + NodeVar + "=\"" + NodeVal + "\"]");
            if (nodeList == null || nodeList.Count <= 0)
            {
                return null;
            }
            return nodeList[0];
        }


        /// <summary>
        /// 根据关键字读取值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public string ReadNode(string varName, string val = "")
        {
            XmlNode node = GetXmlNodeInfo(varName);
            string valNode = string.Empty;
            if (null != node)
            {
                // A non-empty val makes this a write: it replaces the stored value, saves, and
                // returns empty instead of the value.
                if (!string.IsNullOrEmpty(val) && val.Length > 0)
                {
                    node.SelectSingleNode("varValue").InnerText = val;
                    xmldoc.Save(xmlPath);
                    xmldoc.Load(xmlPath);
                }
                else
                {
                    XmlNode nodeVar = node.SelectSingleNode("varValue");
                    // A Param without varValue reads as empty, which callers treat as missing.
                    valNode = nodeVar != null ? nodeVar.InnerText : string.Empty;
                }
            }
            return valNode;
        }

        /// <summary>
        /// 增加;如果新增的节点存在则不处理
        /// </summary>
        /// <param name="varName">建</param>
        /// <param name="varValue">值</param>
        public void WriteNode(string varName, string varValue,string Remark)
        {

            // Existing keys are left untouched, so a default never overwrites a stored value.
            if (GetXmlNodeInfo(varName) == null)
            {
                XmlElement root = xmldoc.DocumentElement;
                XmlElement param = xmldoc.CreateElement("Param");
                param.AppendChild(AddXmlElement(xmldoc, "varName", varName));
                param.AppendChild(AddXmlElement(xmldoc, "varValue", varValue));
                param.AppendChild(AddXmlElement(xmldoc, "Remark", Remark));  
                root.AppendChild(param);
                xmldoc.Save(xmlPath);
                xmldoc.Load(xmlPath);
            }
        }

        private XmlElement AddXmlElement(XmlDocument xmldoc, string name, string val)
        {
            XmlElement ele = xmldoc.CreateElement(name);
            ele.InnerText = val;
            return ele;
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="varName"></param>
        /// <param name="varValue"></param>
        public void UpdateNode(string varName, string varValue,string Remark)
        {
            XmlNode node = GetXmlNodeInfo(varName);
            if (null != node)
            {
                XmlNode param = node;
                // RemoveAll also drops attributes and any other children, leaving only the three
                // rebuilt elements.
                param.RemoveAll();
                param.AppendChild(AddXmlElement(xmldoc, "varName", varName));
                param.AppendChild(AddXmlElement(xmldoc, "varValue", varValue));
                param.AppendChild(AddXmlElement(xmldoc, "Remark", Remark));
                xmldoc.Save(xmlPath);
                xmldoc.Load(xmlPath);
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="varName"></param>
        public void DeleteNode(string varName)
        {
            XmlNode node = GetXmlNodeInfo(varName);
            if (null != node)
            {
                node.ParentNode.RemoveChild(node);
                xmldoc.Save(xmlPath);
                xmldoc.Load(xmlPath);
            }
        }
        /// <summary>
        /// 获取全部数据
        /// </summary>
        /// <returns></returns>
        public List<AccountParameter> getAllXmlElement(string ParamType,int AccountID)
        {
            List<AccountParameter> list = new List<AccountParameter>();
            foreach (XmlElement param in xmldoc.DocumentElement)
            {
                // Every child of the root must have varName, varValue and Remark elements, or the
                // indexer returns null and this throws.
                if (param["varName"].InnerText.Trim().ToLower()!="issh" && param["varName"].InnerText.Trim().ToLower()!="register")
                {
                    AccountParameter model = new AccountParameter();
                    model.AccountID = AccountID;
                    model.ParamType =ParamType;
                    model.ParamKey = param["varName"].InnerText.Trim();
                    model.ParamValue = param["varValue"].InnerText .Trim();
                    model.ParamRemark = param["Remark"].InnerText.Trim();
                    model.InsertTime = DateTime.Now.ToString();
                    model.LastChanged = DateTime.Now.ToString();
                    list.Add(model);
                }
            }
            return list;
        }
    }
}
