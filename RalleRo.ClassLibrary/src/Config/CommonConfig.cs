using System;
using System.Collections.Generic;
using System.Linq;


namespace RalleRo.Config
{
    /// <summary>
    /// 系统配置
    /// </summary>
    public class CommonConfig
    {
        /// <summary>
        /// Set only by Load; every getter and setter here dereferences it, so Load must run before
        /// any setting is read.
        /// </summary>
        static XmlHelper xmlHelper;
        private CommonConfig()
        {

        }

        /// <summary>
        /// 配置文件加载
        /// </summary>
        public static void Load()
        {
            // The file lives under the startup folder in a per-application subfolder; XmlHelper
            // creates it with an empty root when it does not exist yet.
            xmlHelper = new XmlHelper(System.Windows.Forms.Application.StartupPath + "\\config\\" + GlobalVars.AppFolder + "\\CommonConfig.config");
        }
        #region"配置管理的字段"
        /// <summary>
        /// 缓存属性，防止web.config的IO操作影响性能
        /// </summary>
        private static Dictionary<string, string> CacheDictionary = new Dictionary<string, string>();
        /// <summary>
        /// 缓存属性，防止web 字典IO操作影响性能,缓存扣分减米数标准
        /// </summary>
        private static Dictionary<string, double> CacheDeductionCriteria = null;


        /// <summary>
        /// Each backing string starts empty and is filled on first read; because an empty value
        /// counts as not loaded, a setting stored as empty is read from the file again on every
        /// access.
        /// </summary>
        private static string _IsSupplements = string.Empty;
        private static string _ReceiveMethod = string.Empty;
        private static string _EnterIgnoreList = string.Empty;
        private static string _IsScan = string.Empty;
        private static string _DefaultUser = string.Empty;
        private static string _IsGiveMeter = string.Empty;
        private static string _IsScoreOrLength = string.Empty;
        private static string _FormatEnum = string.Empty;
        private static string _QRCodeSize = string.Empty;
        private static string _BarCodeSize = string.Empty;
        private static string _BarCodeWordSize = string.Empty;
        private static string _LogoWordSize = string.Empty;
        private static string _SocketAddress = string.Empty;
        private static string _SocketPort = string.Empty;
        private static string _InputDefectMethod = string.Empty;
        private static string _IsSh = string.Empty;
        #endregion

        [System.ComponentModel.Description("Server")]
        public static string Server
        {
            get { return CommonConfig.GetInstance("Server", "1", "服务器地址"); }
        }

        [ConfigAttribute(
             varValue = "1分-0.1;2分-0.2;3分-0.5;4分-1;pp-0.5;",
             varName = "DeductionCriteria",
             OperationDesc = "保存打卷时会根据疵点的扣分计算扣除的长度，打卷净长度=打卷长度-扣除长度；值中的【pp】表示拼匹。\r\n2.只有在只扣分的情况下使用：IsScoreOrLength配置为1。",
             Remark = "扣分减米数标准"
            )]
        public static Dictionary<string, double> DeductionCriteria
        {
            get
            {
                // Parsed once and kept for the process lifetime; later edits to the file are not
                // seen until restart.
                if (CacheDeductionCriteria == null)
                {
                    string _deduction = CommonConfig.GetInstance("DeductionCriteria", "1分-0.1;2分-0.2;3分-0.5;4分-1;pp-0.5;", "扣分减米数标准");
                    Dictionary<string, double> criteria = new Dictionary<string, double>();
                    // A value with no ';' at all yields an empty dictionary, so a single rule must
                    // still end with ';'.
                    if (_deduction.Contains(';'))
                    {
                        // The trailing ';' produces an empty last piece, which the '-' check below
                        // skips.
                        foreach (string r in _deduction.Split(';'))
                        {
                            if (r.Contains('-'))
                            {
                                // Example: "3分-0.5" gives key "3分" and 0.5. A negative amount such
                                // as "x--1" splits into three parts and parses the empty second
                                // part, which throws.
                                string[] rr = r.Split('-');
                                // Add throws on a repeated key, and double.Parse throws on a
                                // non-numeric amount; either leaves the cache unset, so the next
                                // read parses again.
                                criteria.Add(rr[0], double.Parse(rr[1]));
                            }
                        }
                    }
                    CacheDeductionCriteria = criteria;
                }
                return CacheDeductionCriteria;
            }
        }


        [ConfigAttribute(
              varValue = "false",
              varName = "Supplements",
              OperationDesc = "只有使用本地获取卷号时起作用",
              Remark = "是否卷号拾遗：是否使用填补卷号，即删除打卷，新打卷卷号要占用删除的卷号"
           )]
        public static bool IsSupplements
        {
            get
            {
                if (string.IsNullOrEmpty(_IsSupplements))
                {
                    _IsSupplements = CommonConfig.GetInstance("Supplements", "false", "是否卷号拾遗");
                }
                // Only the exact lowercase text "true" enables this; "True" or "1" read as false.
                return (_IsSupplements == "true");
            }
        }

        [ConfigAttribute(
             varValue = "2",
             varName = "ReceiveMethod",
             OperationDesc = "无",
             Remark = " 接收数据方式1：计米器  2：自模拟  3：识别"
            )]
        public static string ReceiveMethod
        {
            get
            {
                if (string.IsNullOrEmpty(_ReceiveMethod))
                {
                    _ReceiveMethod = CommonConfig.GetInstance("ReceiveMethod", "2", "接收数据方式");
                }
                return _ReceiveMethod;
            }
        }
 
        [ConfigAttribute(
             varValue = "",
             varName = "EnterIgnoreList",
             OperationDesc = "在结束打卷时是否弹出提示框(提示框内容“保存成功！请按【确定】键返回操作界面”)：\r\n包含“[EndEnter]”时不弹框，反之弹出提示框。",
             Remark = "确认忽略列表"
            )]
        public static string EnterIgnoreList
        {
            get
            {
                if (string.IsNullOrEmpty(_EnterIgnoreList))
                {
                    _EnterIgnoreList = CommonConfig.GetInstance("EnterIgnoreList", string.Empty, "确认忽略列表");
                }
                return _EnterIgnoreList;
            }
        }


        [ConfigAttribute(
            varValue = "false",
             varName = "IsScan",
             OperationDesc = "扫码打卷为true;启动时直接进入等待扫码的页面，扫码二维码后进入打卷页面。",
             Remark = "是否扫码打卷"
            )]
        public static bool IsScan
        {
            get
            {
                if (string.IsNullOrEmpty(_IsScan))
                {
                    _IsScan = CommonConfig.GetInstance("IsScan", "false", "是否扫码扫卷");
                }
                return (_IsScan == "true");
                
            }
        }

        [ConfigAttribute(
             varValue = "001",
             varName = "DefaultUser",
             OperationDesc = "扫码打卷时的默认登录账号，只有在IsScan=true时有效。",
             Remark = "扫码打卷默认账号"
            )]
        public static string DefaultUser
        {
            get
            {
                if (string.IsNullOrEmpty(_DefaultUser))
                {
                    _DefaultUser = CommonConfig.GetInstance("DefaultUser", "001", "默认用户");
                }
                return _DefaultUser;
            }
        }

        [ConfigAttribute(
             varValue = "1",
             varName = "IsGiveMeter",
             OperationDesc = "无",
             Remark = "是否需要赠送米数1-送米 2-加米 -1-不加不送"
            )]
        public static string IsGiveMeter
        {
            get
            {
                if (string.IsNullOrEmpty(_IsGiveMeter))
                {
                    _IsGiveMeter = CommonConfig.GetInstance("IsGiveMeter", "1", "送米设置");
                }
                return _IsGiveMeter;
            }
            set
            {
                // ReadNode with a non-empty value overwrites varValue in the file; an empty value
                // writes nothing and only reads.
                xmlHelper.ReadNode("IsGiveMeter", value.ToString());
                _IsGiveMeter = value.ToString();
            }
        }

        [ConfigAttribute(
             varValue = "1",
             varName = "IsScoreOrLength",
             OperationDesc = "无",
             Remark = "配置扣分类型 1扣分  -1扣米数 2扣分+疵点长度录入"
            )]
        public static string IsScoreOrLength
        {
            get
            {
                if (string.IsNullOrEmpty(_IsScoreOrLength))
                {
                    _IsScoreOrLength = CommonConfig.GetInstance("IsScoreOrLength", "1", "扣分设置");
                }
                return _IsScoreOrLength;
            }
        }


        [ConfigAttribute(
        varValue = "3",
        varName = "FormatEnum",
        OperationDesc = "数据取米数格式：保留小数是格式为2-x,x表示保留的小数位数。\r\n保留小数以0或5结尾：格式为4-x,x表示保留的小数位数",
        Remark = "数据取米数格式3-舍小数取整  2-保留小数  1-保留整数、小数四舍五入 4-1保留小数以0或5结尾： [0,0.5）保留为0.0 ,[0.5,1)保留为0.5"
       )]
        public static string FormatEnum
        {
            get
            {
                if (string.IsNullOrEmpty(_FormatEnum))
                {
                    // The ApplicationUtils value is used as the default written to the file when
                    // the key is missing.
                    _FormatEnum = RalleRo.Core.ApplicationUtils.FormatEnum;
                    _FormatEnum = CommonConfig.GetInstance("FormatEnum", _FormatEnum, "数据取米数格式");
                }
                return _FormatEnum;
            }
        }

        [ConfigAttribute(
       varValue = "896000,896000",
       varName = "QRCodeSize",
       OperationDesc = "无",
       Remark = "标签二维码大小设置"
         )]
        public static string QRCodeSize
        {
            get
            {
                if (string.IsNullOrEmpty(_QRCodeSize))
                {
                    _QRCodeSize = RalleRo.Core.ApplicationUtils.QRCodeSize;
                    // Any failure while reading or writing the file leaves the ApplicationUtils
                    // value in place instead of throwing to the label code.
                    try
                    {
                        _QRCodeSize = CommonConfig.GetInstance("QRCodeSize", _QRCodeSize, "一维码大小");
                    }
                    catch (System.Exception)
                    {

                    }
                }
                return _QRCodeSize;
            }
        }

        [ConfigAttribute(
        varValue = "135,80",
        varName = "BarCodeSize",
        OperationDesc = "无",
        Remark = "标签条形码大小设置"
     )]
        public static string BarCodeSize
        {
            get
            {
                if (string.IsNullOrEmpty(_BarCodeSize))
                {
                    _BarCodeSize = RalleRo.Core.ApplicationUtils.BarCodeSize;
                    try
                    {
                        _BarCodeSize = CommonConfig.GetInstance("BarCodeSize", _BarCodeSize, "一维码大小");
                    }
                    catch (System.Exception)
                    {

                    }
                }
                return _BarCodeSize;
            }
        }

        [ConfigAttribute(
        varValue = "1302000,506000",
        varName = "BarCodeWordSize",
        OperationDesc = "无",
        Remark = "BarCodeWordSize条形码在word模板中的大小"
     )]
        public static string BarCodeWordSize
        {
            get
            {
                if (string.IsNullOrEmpty(_BarCodeWordSize))
                {
                    _BarCodeWordSize = RalleRo.Core.ApplicationUtils.BarCodeWordSize;
                    try
                    {
                        _BarCodeWordSize = CommonConfig.GetInstance("BarCodeWordSize", _BarCodeWordSize, "BarCodeWordSize");
                    }
                    catch (System.Exception)
                    {

                    }
                }
                return _BarCodeWordSize;
            }
        }

        [ConfigAttribute(
      varValue = "3500000,563258",
      varName = "LogoWordSize",
      OperationDesc = "无",
      Remark = "LogoWordSize图标在word模板中的大小"
   )]
        public static string LogoWordSize
        {
            get
            {
                if (string.IsNullOrEmpty(_LogoWordSize))
                {
                    _LogoWordSize = RalleRo.Core.ApplicationUtils.LogoWordSize;
                    try
                    {
                        _LogoWordSize = CommonConfig.GetInstance("LogoWordSize", _LogoWordSize, "LogoWordSize");
                    }
                    catch (System.Exception)
                    {

                    }
                }
                return _LogoWordSize;
            }
        }


        [ConfigAttribute(
          varValue = "127.0.0.1",
          varName = "SocketAddress",
          OperationDesc = "接收识别码表数据:当IsTestNoCom=3时有效。",
          Remark = "socket地址"
       )]
        public static string SocketAddress
        {
            get
            {
                if (string.IsNullOrEmpty(_SocketAddress))
                {
                    _SocketAddress = CommonConfig.GetInstance("SocketAddress", "127.0.0.1", "socket地址");
                }
                return _SocketAddress;
            }
        }


        [ConfigAttribute(
         varValue = "6000",
         varName = "SocketPort",
         OperationDesc = "接收识别码表数据:当IsTestNoCom=3时有效。",
         Remark = "socket 端口"
      )]
        public static string SocketPort
        {
            get
            {
                if (string.IsNullOrEmpty(_SocketPort))
                {
                    _SocketPort = CommonConfig.GetInstance("SocketPort", "6000", "socket 端口");
                }
                return _SocketPort;
            }
        }

        /// <summary>
        /// 疵点录入方式：取值！自己选择  1、下拉选择  2、下拉选择+添加
        /// </summary>
        public static string InputDefectMethod
        {
            get
            {
                if (string.IsNullOrEmpty(_InputDefectMethod))
                {
                    // This default is what gets written to the file when the key is absent.
                    _InputDefectMethod = "1";
                    _InputDefectMethod = CommonConfig.GetInstance("InputDefectMethod", _InputDefectMethod, "疵点输入方式：1、下拉选择  2、下拉选择+添加");
                }
                return _InputDefectMethod;
            }
        }


        [ConfigAttribute(
        varValue = "",
        varName = "LabelPrinter",
        OperationDesc = "无",
        Remark = "码单打印机名称"
     )]
        public static string LabelPrinter
        {
            get
            {
                // Values read through DictionaryOrGetInstance are cached on first read unless
                // empty; an empty printer name is fetched from the file every time.
                return DictionaryOrGetInstance("LabelPrinter", string.Empty, "码单打印机");
            }
        }

        [ConfigAttribute(
     varValue = "0",
     varName = "IsSh",
     OperationDesc = "无",
     Remark = "是否舜华系客户   0不是（数据来源订单）  1是（数据来源加工厂入库）"
  )]
        public static string IsSh
        {
            get
            {
                if (string.IsNullOrEmpty(_IsSh))
                {
                    _IsSh = RalleRo.Core.ApplicationUtils.IsSh;
                    _IsSh = CommonConfig.GetInstance("IsSh", _IsSh, "是否舜华系客户");
                }
                return _IsSh;
            }
        }


        [ConfigAttribute(
     varValue = "2",
     varName = "PrintCount",
     OperationDesc = "无",
     Remark = "默认打印数量"
  )]
        public static int PrintCount
        {
            get
            {
                // Convert.ToInt32 throws on non-numeric text in the file.
                return Convert.ToInt32(DictionaryOrGetInstance("PrintCount", "2", "默认打印数量"));
            }
            set
            {
                // Writes the new count to the file and, if it was already cached, to the cache, so
                // the next get returns it.
                xmlHelper.ReadNode("PrintCount", value.ToString());
                DictionaryAdd("PrintCount", value.ToString());
            }
        }

        [ConfigAttribute(
               varValue = "1",
               varName = "IsDelayUpload",
               OperationDesc = "结束打卷时是否立即上传打卷数据：0立即上传;\r\n其他值 a.在打卷页面点击【选择产品】返回产品列表时上传 \r\nb.在产品列表页时点击【同步数据】按钮时上传。",
               Remark = "0：立即上传数据 1：延迟上传"
            )]
        public static string IsDelayUpload
        {
            get
            {
                return DictionaryOrGetInstance("IsDelayUpload", "1", "0立即上传数据/1延时上传");
            }
        }

        [ConfigAttribute(
                    varValue = "1",
                    varName = "IsImmediatelyPrint",
                    OperationDesc = "无",
                    Remark = "0：立即打印（结束打卷默认打印） 1：选择打印"
                 )]
        public static string IsImmediatelyPrint
        {
            get
            {
                return DictionaryOrGetInstance("IsImmediatelyPrint", "1", "0立即打印/1选择打印");
            }
        }


        [ConfigAttribute(
                     varValue = "0",
                     varName = "SwitchInternalRollNo",
                     OperationDesc = "无",
                     Remark = "0：本地生成卷号  1：通过网络获取卷号"
                  )]
        public static bool SwitchInternalRollNo
        {
            get
            {
                return DictionaryOrGetInstance("SwitchInternalRollNo", "0", "是否使用内部卷号：0本地生成卷号/1通过网络获取卷号") == "1";
            }
        }

        [ConfigAttribute(
                  varValue = "",
                  varName = "OrderFieldsHiden",
                  OperationDesc = "订单产品页面、打印列表、返工列表的字段隐藏(值中请输入下列英文)：BatchNo缸号，RollNo匹号，OrderNumber订单编号，\r\nOrderDate订单日期，SyncedName同步状态，CheckTypeName检验类型，CustomerName客户，ProductName货品名称，LengthUnitName长度，\r\nColor颜色，widthUnitName门幅，SyleNo款号，RollingDefectNo流水编号，UpMessage同步失败信息，FinishProductsGrade成品等级，\r\nRollingDefectNo序号,(OrderNum订单编号:产品表)，ProductNumber货品编号，Count数量，Unit单位，（Width门幅：产品表）",
                  Remark = "订单产品字段隐藏列表[隐藏字段,]"
               )]
        public static string OrderFieldsHiden
        {
            get
            {
                return DictionaryOrGetInstance("OrderFieldsHiden", string.Empty, "订单产品字段隐藏列表[隐藏字段,]");
            }
        }

        [ConfigAttribute(
                  varValue = "1",
                  varName = "IsImmediatelyNext",
                  OperationDesc = "无",
                  Remark = "0：立即开始下一卷 1：手动选择"
               )]
        public static string IsImmediatelyNext
        {
            get
            {
                return DictionaryOrGetInstance("IsImmediatelyNext", "1", "立即下一匹/手动选择下一匹");
            }
        }


        [ConfigAttribute(
                  varValue = "0",
                  varName = "IsSplitDefect",
                  OperationDesc = "当疵点长度超过2米后是否需要拆分疵点显示",
                  Remark = "是否拆分疵点数目：0不拆分；1拆分"
               )]
        public static bool IsSplitDefect
        {
            get
            {
                return DictionaryOrGetInstance("IsSplitDefect", "0", "是否拆分疵点数目") == "1";
            }
        }



        [ConfigAttribute(
                  varValue = "",
                  varName = "Formula100CodeScore",
                  OperationDesc = "无",
                  Remark = "百码评分(疵点率)公式：P总扣分(疵点总数)；L总长度（单位为米）；W门幅（单位为英寸）"
               )]
        public static string Formula100CodeScore
        {
            get
            {
                return DictionaryOrGetInstance("Formula100CodeScore", string.Empty, "百码评分公式");
            }
        }



        [ConfigAttribute(
               varValue = "PrintLabel",
               varName = "PrintTemplets",
               OperationDesc = "无",
               Remark = "标签模板名称:多个模板已英文逗号“,”隔开"
            )]
        public static List<string> PrintTemplets
        {
            get
            {
                // Example: "PrintLabel,Other" gives two names; a trailing comma adds an empty
                // entry.
                return DictionaryOrGetInstance("PrintTemplets", "PrintLabel", "码单模板名称：多个模板已英文逗号“,”隔开").Split(',').ToList();
            }
        }



        [ConfigAttribute(
                      varValue = "0",
                      varName = "MarginTop",
                      OperationDesc = "无",
                      Remark = "划码单上边距微调"
                   )]
        public static int MarginTop
        {
            get
            {
                string strMarginTop = DictionaryOrGetInstance("MarginTop", "0", "顶部间距微调,像素");
                int MarginTop = 0;
                // Non-numeric text falls back to 0 instead of throwing.
                int.TryParse(strMarginTop, out MarginTop);
                return MarginTop;
            }
        }



        /// <summary>
        /// 通过字典添加、修改
        /// </summary>
        /// <param name="varName"></param>
        /// <param name="varValue"></param>
        private static string DictionaryOrGetInstance(string varName, string defalutValue, string remark)
        {
            // Returns the cached value when present; otherwise reads the file, writing the default
            // with its remark when the key is missing.
            string value = defalutValue;
            if (CacheDictionary.Keys.Contains(varName))
            {
                CacheDictionary.TryGetValue(varName, out value);
            }
            else
            {
                value = CommonConfig.GetInstance(varName, defalutValue, remark);
                // Empty values are not cached, so they are looked up in the file again on each
                // call.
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
            // Only replaces an entry already cached; a key never read before stays uncached and is
            // loaded from the file on its next read.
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
        public static string GetInstance(string key, string defaultvalue, string remark)
        {
            // An empty stored value is treated like a missing key; WriteNode then adds nothing
            // because the node exists, so the default is returned without changing the file.
            string str = xmlHelper.ReadNode(key, string.Empty);
            if (string.IsNullOrEmpty(str))
            {
                str = defaultvalue;
                xmlHelper.WriteNode(key, defaultvalue, remark);
            }
            return str;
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
            // status 1 adds or updates the key; any other status deletes it, but a key whose
            // stored value is empty is left in the file. The cached value goes, so the next read
            // takes the file's.
            CacheDictionary.Remove(key);
            string str = xmlHelper.ReadNode(key, string.Empty);
            if (string.IsNullOrEmpty(str)) //是否为null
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
                #region""修改
                // Rewriting is skipped when the value is unchanged, which also keeps the stored
                // remark.
                if (defaultvalue != str)  //数据不是原来的
                {
                    //修改

                    xmlHelper.UpdateNode(key, defaultvalue, remark);
                }
                #endregion
            }
            else
            {
                //删除
                xmlHelper.DeleteNode(key);
            }
        }



        [ConfigAttribute(
               varValue = "0",
               varName = "PerchingType",
               OperationDesc = "无",
               Remark = "0：不需要选择检验类型  1：需要选择检验类型 2：有返工类型"
            )]
        public static string PerchingType
        {
            get
            {
                return DictionaryOrGetInstance("PerchingType", "0", "是否需要选择检验类型");
            }
        }


        [ConfigAttribute(
                varValue = "1",
                varName = "Register",
                OperationDesc = "无",
                Remark = "是否需要注册"
            )]
        public static bool Register
        {
            get
            {
                string str = DictionaryOrGetInstance("Register", "1", string.Empty);
                // Only a match with Constant.REGISRER counts as registered; any other text,
                // including the default "1" unless it equals that constant, returns false.
                if (str ==RalleRo.Core.Constant.REGISRER)
                {
                    return true;
                }
                return false;
            }
        }



        /// <summary>
        /// 获取公共配置列表
        /// </summary>
        /// <returns></returns>
        public static List<RalleRo.Core.AccountParameter> AllCommonConfig()
        {
            string paramtype = "CommonConfig";
            int accountid = XmlInitConfig.CompanyNameID;
            // Lists every stored entry except IsSh and Register, tagged with this account id.
            return xmlHelper.getAllXmlElement(paramtype,accountid);
        }


        [ConfigAttribute(
        varValue = "0",
        varName = "IsDownOrderProductRolling",
        OperationDesc = "无",
        Remark = "是否下载其他终端的打卷数据：1为下载，其他为不下载"
    )]
        public static bool IsDownOrderProductRolling
        {
            get
            {
                string str = DictionaryOrGetInstance("IsDownOrderProductRolling", "0", "是否下载其他终端的打卷数据");
                return str == "1";
            }
        }

        [ConfigAttribute(
       varValue = "1",
       varName = "IsOrderSearch",
       OperationDesc = "无",
       Remark = "订单产品列表筛选：1为是通过订单号筛选，0为通过缸号筛选"
   )]
        public static string IsOrderSearch
        {
            get
            {
                string str = DictionaryOrGetInstance("IsOrderSearch", "1", "订单产品列表筛选");
                return str;
            }
        }
      
        [ConfigAttribute(
       varValue = "false",
       varName = "CanUpdateRollNo",
       OperationDesc = "1.配置目的：提供对正常打卷信息的卷号修改的功能\r\n2.使用条件:在配置issh=1时有效\r\n3.功能场景:打卷列表页选择已经上传的打卷信息，点击【缸号】键",
       Remark = "是否可以修改卷号（正常打卷信息）：true可以修改，false不可以修改"
       )]
        public static bool CanUpdateRollNo
        {
            get
            {
                string str = DictionaryOrGetInstance("CanUpdateRollNo", "false", "是否可以修改卷号（正常打卷信息）");
                return str == "true";
            }
        }
      
        [ConfigAttribute(
       varValue = "false",
       varName = "IsSetBuyLength",
       OperationDesc = "1.配置目的：在开始打卷之前输入改卷布的标签长度",
       Remark = "设置是否输入回购标签长度：true 输入 ，false不输入"
       )]
        public static bool IsSetBuyLength
        {
            get
            {
                string str = DictionaryOrGetInstance("IsSetBuyLength", "false", "设置是否输入回购标签长度");
                if (str == "true")
                    return true;
                else
                    return false;
            }
        }

        [ConfigAttribute(
               varValue = "500",
               varName = "WarningLength",
               OperationDesc = "无",
               Remark = "结束打卷时的预警米数"
         )]
        public static string WarningLength
        {
            get
            {
                return DictionaryOrGetInstance("WarningLength", "500", "结束打卷时的预警米数");

            }
        }


        [ConfigAttribute(
                   varValue = "1-100",
                   varName = "GDIRolling",
                   OperationDesc = "1.配置目的：打卷页面显示疵点绘制的图列\r\n2.如何配置：配置的值只有0或者1-x;其中x为标尺显示的长度，最好是10的倍数",
                   Remark = "显示疵点位置关系类型（1-100,0）"
            )]
        public static String[] GDIRolling
        {
            get
            {
                // A value such as "1-100" yields "1" and "100"; "0" yields one element.
                return DictionaryOrGetInstance("GDIRolling", "1-100", "显示疵点位置关系类型").Split('-');
            }
        }

        [ConfigAttribute(
                   varValue = "",
                   varName = "ExportFolder",
                   OperationDesc = "导出、导入卷与订单所用的文件夹；为空时用第一个可移动盘（U盘）",
                   Remark = "导出文件夹（空：U盘）"
            )]
        public static string ExportFolder
        {
            get
            {
                return DictionaryOrGetInstance("ExportFolder", string.Empty, "导出文件夹（空：U盘）");
            }
        }
    }
}
