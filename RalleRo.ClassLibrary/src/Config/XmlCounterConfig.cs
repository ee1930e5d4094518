using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
namespace RalleRo.Config
{
    /// <summary>
    /// 计米器常用XML配置操作类
    /// </summary>
    public  class XmlCounterConfig
    {
        #region"配置管理的字段"
        /// <summary>
        /// 缓存属性，防止web.config的IO操作影响性能
        /// </summary>
        private static Dictionary<string, string> CacheDictionary = new Dictionary<string, string>();

        /// <summary>
        /// Set by the static constructor, so the path is fixed before LoadXmlConfig runs.
        /// </summary>
        private static string mainExePath;
       
        private static XmlHelper xmlHelper;



        #region"和通讯有关的变量"

        public const string m_ComPortName = "ComPortName";

        /// <summary>
        /// 串口号（串口名称）
        /// </summary>
        private static string _ComPortName = "";
        public const string m_ComPortNameThree = "ComPortNameThree";

        /// <summary>
        /// 串口号（串口名称）
        /// </summary>
        private static string _ComPortNameThree = "";
        public const string m_ComBaudRate = "ComBaudRate";

        /// <summary>
        /// 波特率
        /// </summary>
        private static int _ComBaudRate = 0;

        public const string m_ComBaudRateThree = "ComBaudRateThree";

        /// <summary>
        /// 波特率
        /// </summary>
        private static int _ComBaudRateThree = 0;
        public const string m_ComTimeThree = "ComTimeThree";

        /// <summary>
        /// 称重延迟时间
        /// </summary>
        private static int _ComTimeThree = 500;

        public const string m_ComParity = "ComParity";

        /// <summary>
        /// 校验位
        /// </summary>
        private static int _ComParity = 0;



        public const string m_ComStopBits = "ComStopBits";

        /// <summary>
        /// 停止位
        /// </summary>
        private static int _ComStopBits = 0;


        public const string m_ComDataBits = "ComDataBits";

        /// <summary>
        /// 数据位, 可取值8，7，6，5。据我所知，应该取值8，这样才便于读所有的数据。
        /// </summary>
        private static int _ComDataBits = 8;
        #endregion

        /// <summary>
        /// This document is never used; all reads and writes go through xmlHelper.
        /// </summary>
        static XmlDocument xmldoc = new XmlDocument();
        #endregion
        private XmlCounterConfig()
        {
        }

        /// <summary>
        /// GlobalVars.AppFolder is read here on first use of the class, so it must be set before
        /// then.
        /// </summary>
        static XmlCounterConfig()
        {
            mainExePath = Application.StartupPath + "\\config\\" + GlobalVars.AppFolder + "\\CounterConfig.config";
        }

        /// <summary>
        /// 配置管理的初始化方法
        /// </summary>
        /// <returns></returns>
        public static bool LoadXmlConfig()
        {
            try
            {
                // An unreadable or malformed file makes this return false and leaves xmlHelper
                // null, so any later getter throws.
                xmlHelper = new XmlHelper(mainExePath);
                return true;
            }
            catch (System.Exception )
            {             
                return false;
            }
        }

        /// <summary>
        /// 获取主执行文件的路径
        /// </summary>
        public static string MainExePath
        {
            get { return mainExePath; }
        }

        /// <summary>
        /// 获取配置文件的名称
        /// </summary>
        public static string ConfigFileName
        {
            // Must match the file name used in mainExePath.
            get { return "CounterConfig.config"; }
        }

        /// <summary>
        /// 计米器com口
        /// </summary>
        /// <returns></returns>
        [ConfigAttribute(
            varValue = "COM1",
            varName = "ComPortName",
            OperationDesc = "无",
            Remark = "计米器COM口"
        )]
        public static string ComPortName
        {
            get
            {
                return DictionaryOrGetInstance("ComPortName", "COM1", "计米器COM口");
            }
        }

        [ConfigAttribute(
           varValue = "COM3",
           varName = "ComPortNameThree",
           OperationDesc = "无",
           Remark = "称重 COM口"
       )]
        public static string ComPortNameThree
        {
            get
            {
                return DictionaryOrGetInstance("ComPortNameThree", "COM3", "称重com口号");
            }
        }
        /// <summary>
        /// 计米波特率
        /// </summary>
        /// <returns></returns>
        [ConfigAttribute(
            varValue = "9600",
             varName = "ComBaudRate",
             OperationDesc = "无",
             Remark = "波特率"
        )]
        public static int ComBaudRate
        {
            get
            {
                // Convert.ToInt32 throws on non-numeric text; a value cached here stays until
                // SetInstance changes the key or the program restarts.
                return Convert.ToInt32(DictionaryOrGetInstance("ComBaudRate", "9600", "波特率"));
            }
        }
        [ConfigAttribute(
           varValue = "9600",
            varName = "ComBaudRateThree",
            OperationDesc = "无",
            Remark = "波特率"
       )]
        public static int ComBaudRateThree
        {
            get
            {
                return Convert.ToInt32(DictionaryOrGetInstance("ComBaudRateThree", "9600", "波特率"));
            }
        }

        [ConfigAttribute(
          varValue = "500",
           varName = "ComTimeThree",
           OperationDesc = "无",
           Remark = "称重延迟时间ms"
      )]
        public static int ComTimeThree
        {
            get
            {
                // The remark written with a new ComTimeThree entry is the baud-rate text, not the
                // delay.
                return Convert.ToInt32(DictionaryOrGetInstance("ComTimeThree", "500", "波特率"));
            }
        }



        /// <summary>
        /// 校验位
        /// </summary>
        /// <returns></returns>
        [ConfigAttribute(
          varValue = "0",
            varName = "ComParity",
            OperationDesc = "无",
            Remark = "校验位,（0表示无，1奇数，2偶数，3将奇偶校验位保留为 1，4将奇偶校验位保留为 0。）"
       )]
        public static int ComParity
        {
            get
            {
                // Stored as a number 0 to 4 as listed in the remark; the caller maps it to the
                // port setting.
                return Convert.ToInt32(DictionaryOrGetInstance("ComParity", "0", "校验位"));
            }
        }


        /// <summary>
        /// 停止位
        /// </summary>
        /// <returns></returns>
        [ConfigAttribute(
         varValue = "1",
           varName = "ComStopBits",
           OperationDesc = "无",
           Remark = "停止位(1一个停止位，2二个停止位，3 1.5个停止位)"
      )]
        public static int ComStopBits
        {
            get
            {
                // The remark gives 3 for 1.5 stop bits, so this is a code to map, not a literal
                // count.
                return Convert.ToInt32(DictionaryOrGetInstance("ComStopBits", "1", "停止位"));
            }
        }


        /// <summary>
        /// 数据位
        /// </summary>
        /// <returns></returns>
        [ConfigAttribute(
              varValue = "8",
              varName = "ComDataBits",
              OperationDesc = "无",
              Remark = "标准长度"
     )]
        public static int ComDataBits
        {
            get
            {
                return Convert.ToInt32(DictionaryOrGetInstance("ComDataBits", "8", "标准长度"));
            }
        }

        [ConfigAttribute(
           varValue = "55 AA 0A 0B 00 14",
             varName = "ResetCommand",
             OperationDesc = "无",
             Remark = "清零命令"
    )]
        public static string ResetCommand
        {
            get
            {
                // Stored as space-separated hex byte text; the caller converts it to bytes.
                return DictionaryOrGetInstance("ResetCommand", "55 AA 0A 0B 00 14", "清零命令");
            }
        }
        [ConfigAttribute(
        varValue = "55 AA 02 00 00 01",
          varName = "ReadCommand",
          OperationDesc = "无",
          Remark = "端口读取命令"
 )]
        public static string ReadCommand
        {
            get
            {
                return DictionaryOrGetInstance("ReadCommand", "55 AA 02 00 00 01", "端口读取命令");
            }
        }

        [ConfigAttribute(
       varValue = "default",
         varName = "ComKey",
         OperationDesc = "无",
         Remark = "计米器com口类型：default ， rs485"
)]
        public static string ComKey
        {
            get
            {
                return DictionaryOrGetInstance("ComKey", "default", "计米器com口类型");
            }
        }
        [ConfigAttribute(
      varValue = "default",
        varName = "WeightComKey",
        OperationDesc = "无",
        Remark = "称重com口类型：default  NEWCOM"
)]
        public static string WeightComKey
        {
            get
            {
                return DictionaryOrGetInstance("WeightComKey", "default", "称重com口类型");
            }
        }

   
        /// <summary>
        /// 通过字典添加、修改
        /// </summary>
        /// <param name="varName"></param>
        /// <param name="varValue"></param>
        private static string DictionaryOrGetInstance(string varName, string defalutValue,string remark)
        {
            string value = defalutValue;
            // Same cache rules as in CommonConfig: a first read fills the cache, empty values are
            // never cached.
            if (CacheDictionary.Keys.Contains(varName))
            {
                CacheDictionary.TryGetValue(varName, out value);
            }
            else
            {
                value = GetInstance(varName, defalutValue, remark);
                if (!string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(varName))
                {
                    CacheDictionary.Add(varName, value);
                }
            }
            return value;
        }

        /// <summary>
        /// 修改缓存字典中的值
        /// </summary>
        /// <param name="varName"></param>
        /// <param name="varValue"></param>
        private static void DictionaryAdd(string varName, string varValue)
        {
            if (CacheDictionary.Keys.Contains(varName))
            {
                CacheDictionary[varName] = varValue;
            }
        }
        /// <summary>
        /// 获取应有方式
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultvalue"></param>
        /// <param name="remark"></param>
        /// <returns></returns>
        private static string GetInstance(string key, string defaultvalue, string remark)
        {
            // An empty stored value is treated as missing and the default is returned.
            string value = xmlHelper.ReadNode(key, string.Empty);
            if (string.IsNullOrEmpty(value))
            {
                value = defaultvalue;
                xmlHelper.WriteNode(key, defaultvalue, remark);
            }
            return value;
        }

        /// <summary>
        /// 修改和删除时调用，默认是修改方式
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultvalue"></param>
        /// <param name="remark"></param>
        /// <param name="status"></param>
        public static void SetInstance(string key, string defaultvalue, string remark, int status)
        {
            // Unlike CommonConfig.SetInstance, this updates even when the value is unchanged,
            // which rewrites the remark. The cached value goes, so the next read takes the file's.
            CacheDictionary.Remove(key);
            string value = xmlHelper.ReadNode(key, string.Empty);
            if (string.IsNullOrEmpty(value)) //是否为null
            {
                if (status == 1)
                {
                    //添加
                    xmlHelper.WriteNode(key, defaultvalue, remark);
                }
                return;
            }
            if (status == 1)
            {
                //修改
                xmlHelper.UpdateNode(key, defaultvalue, remark);
                return;
            }
            //删除
            xmlHelper.DeleteNode(key);
        }

    }
}
