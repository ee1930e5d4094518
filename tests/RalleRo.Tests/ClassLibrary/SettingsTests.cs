using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using RalleRo.ClassLibrary.ClientConfig;
using RalleRo.ClassLibrary.ComUtils;
using RalleRo.Config;
using Xunit;

namespace RalleRo.Tests.ClassLibrary
{
    public class SettingsTests
    {
        public SettingsTests()
        {
        }

        private static string ConfigFile(string name)
        {
            return Path.Combine(Application.StartupPath, "config", GlobalVars.AppFolder, name);
        }

        [Fact]
        public void CommonConfig_ReadsDefaults_WritesChangesToItsFile()
        {
            CommonConfig.Load();
            Assert.Equal(0.5, CommonConfig.DeductionCriteria["3分"]);
            Assert.Equal("3", CommonConfig.FormatEnum);
            Assert.Equal(new[] { "1", "100" }, CommonConfig.GDIRolling);
            Assert.Contains("PrintLabel", CommonConfig.PrintTemplets);
            Assert.False(CommonConfig.Register);

            string giveMeter = CommonConfig.IsGiveMeter;
            int printCount = CommonConfig.PrintCount;
            try
            {
                CommonConfig.IsGiveMeter = "2";
                CommonConfig.PrintCount = 3;
                Assert.Equal("2", CommonConfig.IsGiveMeter);
                Assert.Equal(3, CommonConfig.PrintCount);
                var file = new XmlHelper(ConfigFile("CommonConfig.config"));
                Assert.Equal("2", file.ReadNode("IsGiveMeter"));
                Assert.Equal("3", file.ReadNode("PrintCount"));
                CommonConfig.SetInstance("PrintCount", "4", "默认打印数量", 1);
                Assert.Equal(4, CommonConfig.PrintCount);
            }
            finally
            {
                CommonConfig.IsGiveMeter = giveMeter;
                CommonConfig.PrintCount = printCount;
            }
        }

        [Fact]
        public void CounterConfig_ReadsDefaults_SetInstanceWritesTheFile()
        {
            Assert.True(XmlCounterConfig.LoadXmlConfig());
            Assert.Equal("default", XmlCounterConfig.ComKey);
            Assert.Equal(9600, XmlCounterConfig.ComBaudRate);
            Assert.Equal("55 AA 02 00 00 01", XmlCounterConfig.ReadCommand);
            Assert.Equal("COM3", XmlCounterConfig.ComPortNameThree);
            try
            {
                XmlCounterConfig.SetInstance("ComPortNameThree", "ttyS1", "称重com口号", 1);
                Assert.Equal("ttyS1", new XmlHelper(XmlCounterConfig.MainExePath).ReadNode("ComPortNameThree"));
                Assert.Equal("ttyS1", XmlCounterConfig.ComPortNameThree);
                XmlCounterConfig.SetInstance("ComPortNameThree", null, null, 0);
                Assert.Null(new XmlHelper(XmlCounterConfig.MainExePath).GetXmlNodeInfo("ComPortNameThree"));
            }
            finally
            {
                XmlCounterConfig.SetInstance("ComPortNameThree", "COM3", "称重com口号", 1);
            }
        }

        [Fact]
        public void InitConfig_WritesAMissingKeysDefault_ReadsTheFileAfterLoad()
        {
            var file = new XmlHelper(ConfigFile("InitConfig.config"));
            file.DeleteNode("CalculateWeight");
            XmlInitConfig.Load();
            Assert.Equal("0", XmlInitConfig.CalculateWeight);
            Assert.Equal("0", new XmlHelper(ConfigFile("InitConfig.config")).ReadNode("CalculateWeight"));
            Assert.Equal(1, XmlInitConfig.CompanyNameID);
            Assert.Equal("127.0.0.1:8090", XmlInitConfig.Server);
            try
            {
                new XmlHelper(ConfigFile("InitConfig.config")).UpdateNode("SysUser", "002", "系统用户");
                XmlInitConfig.Load();
                Assert.Equal("002", XmlInitConfig.SysUser);
            }
            finally
            {
                new XmlHelper(ConfigFile("InitConfig.config")).UpdateNode("SysUser", "001", "系统用户");
                XmlInitConfig.Load();
            }
        }

        [Fact]
        public void InternetConfig_SavesServerUrl_ReadOnlyFile_ReadBackOnLoad()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ralleroNet" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, GlobalVars.AppFolder, MyPathGlobal.FolderInternet), dir + MyPathGlobal.FolderInternet);
            try
            {
                XmlInternetConfig.SetMainExePath(dir);
                Assert.True(XmlInternetConfig.LoadXmlConfig());
                Assert.Equal("http://127.0.0.1:8090/AlbeTro/Api/", XmlInternetConfig.ServerUrl);

                XmlInternetConfig.ServerUrl = "http://127.0.0.1:9/AlbeTro/Api/";
                Assert.True((File.GetAttributes(dir + MyPathGlobal.FolderInternet) & FileAttributes.ReadOnly) != 0);
                XmlInternetConfig.LoadServer();
                Assert.Equal("http://127.0.0.1:9/AlbeTro/Api/", XmlInternetConfig.ServerUrl);
            }
            finally
            {
                File.SetAttributes(dir + MyPathGlobal.FolderInternet, FileAttributes.Normal);
                Directory.Delete(dir, true);
                XmlInternetConfig.SetMainExePath(Application.StartupPath + @"\" + GlobalVars.AppFolder + @"\");
            }
        }

        [Fact]
        public void ComFactory_PicksTheCounterAndScaleClassByKey()
        {
            XmlCounterConfig.LoadXmlConfig();
            var cache = (Dictionary<string, string>)typeof(XmlCounterConfig).GetField("CacheDictionary", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Assert.IsType<DefaultCom>(ComFactory.GetCom());
            Assert.IsType<WeightCom>(ComFactory.GetWeightCom());
            try
            {
                var counters = new Dictionary<string, Type> { { "rs485", typeof(Rs485Com) }, { "RS485-2", typeof(Rs485Santen) }, { "rs485-3", typeof(SundearCom) } };
                foreach (var pair in counters)
                {
                    cache["ComKey"] = pair.Key;
                    Assert.IsType(pair.Value, ComFactory.GetCom());
                }
                cache["ComKey"] = "none";
                Assert.Null(ComFactory.GetCom());
                cache["WeightComKey"] = "rs-wvset";
                Assert.IsType<WeightComTwo>(ComFactory.GetWeightCom());
            }
            finally
            {
                cache["ComKey"] = "default";
                cache["WeightComKey"] = "default";
            }
        }

        [Fact]
        public void Counters_ConnectAgainWhileTheirWorkerRuns()
        {
            // COM1 is no port here; linkReset on the closed port calls linkInit and linkCom again
            XmlCounterConfig.LoadXmlConfig();
            foreach (IComCls com in new IComCls[] { new DefaultCom(), new Rs485Com(), new Rs485Santen(), new SundearCom() })
            {
                com.threadMeterEvent += delegate { };
                com.linkInit();
                com.linkCom();
                try
                {
                    com.linkInit();
                    com.linkCom();
                }
                finally { com.linkComClose(); }
            }
        }

        [Theory]
        [InlineData("3", 12.7, 12)]
        [InlineData("1", 12.5, 13)]
        [InlineData("2-1", 12.35, 12.4)]
        [InlineData("4-1", 12.7, 12.5)]
        [InlineData("4-1", 12.49, 12.0)]
        public void TranDouble_RoundsAsFormatEnumSays(string format, double value, double expected)
        {
            CommonConfig.Load();
            FieldInfo field = typeof(CommonConfig).GetField("_FormatEnum", BindingFlags.NonPublic | BindingFlags.Static);
            object saved = field.GetValue(null);
            field.SetValue(null, format);
            try
            {
                Assert.Equal(expected, GlobalVars.TranDouble(value), 6);
            }
            finally
            {
                field.SetValue(null, saved);
            }
        }

        [Fact]
        public void GlobalVars_NumbersAndUnits()
        {
            Assert.True(GlobalVars.IsNumber("12.5"));
            Assert.False(GlobalVars.IsNumber("12.5AA"));
            Assert.False(GlobalVars.isExists(""));
            Assert.Equal("米", GlobalVars.GetUnit("m"));
            Assert.Equal("码", GlobalVars.GetUnit("Y"));
            Assert.Equal("英寸", GlobalVars.GetWidthUnit("in"));
            Assert.Equal("kg", GlobalVars.GetUnit("kg"));
        }
    }
}
