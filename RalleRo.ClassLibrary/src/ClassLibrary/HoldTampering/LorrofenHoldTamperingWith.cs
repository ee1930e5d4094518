using System;
using System.Management;
using System.Net.NetworkInformation;
using System.Net.Http;
using Newtonsoft.Json.Linq;

namespace RalleRo.ClassLibrary.HoldTampering
{
    /// <summary>
    /// 系统设备信息类，用于定义设备相关指纹
    /// </summary>
    public class LorrofenHoldTamperingWith
    {
        private static LorrofenHoldTamperingWith instance = null;


        /// <summary>
        /// 硬件相关信息
        /// </summary>
        //MAC地址
        private string _MAC;
        //CPUID
        private string _CPUID;
        //秘钥
        private string _SecretKey;
        //硬盘ID
        private string _DiskId;
        //Windows主机类型
        private string _WinType;
        //Windows用户群
        private string _WinUser;
        //Windows机器编号
        private string _MachineNo;
        /// <summary>
        /// 构造属性
        /// </summary>
        private LorrofenHoldTamperingWith()
        {
        }

        private static object Static_obj = new object();

        public string MAC
        {
            get { return _MAC; }
            set { _MAC = value; }
        }
        public string CPUID
        {
            get { return _CPUID; }
            set { _CPUID = value; }
        }
        public string SecretKey
        {
            get { return _SecretKey; }
            set { _SecretKey = value; }
        }
        public string DiskId
        {
            get { return _DiskId; }
            set { _DiskId = value; }
        }
        public string WinType
        {
            get { return _WinType; }
            set { _WinType = value; }
        }
        public string WinUser
        {
            get { return _WinUser; }
            set { _WinUser = value; }
        }
        public string MachineNo
        {
            get { return _MachineNo; }
            set { _MachineNo = value; }
        }

        /// <summary>
        /// 获取全局唯一YunbuHoldTamperingWith对象，用于注册使用
        /// 
        /// </summary>
        public static LorrofenHoldTamperingWith Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (Static_obj)
                    {
                        if (instance == null)
                        {
                            instance = new LorrofenHoldTamperingWith();
                            instance.CPUID = GetCPUInfo();
                            instance.MAC = setMacAddress();
                            instance.DiskId = GetDiskId();
                            instance.WinType = GetWinType();
                            instance.WinUser = GetWinUser();
                            instance.SecretKey = DBase64Encrypt.Encrypt(instance.MAC);
                        }
                    }
                }
                return instance;
            }
        }
        /// <summary>
        /// 返回MAC地址 
        /// </summary>
        /// <returns></returns>
        private static string setMacAddress()
        {
            ManagementObjectSearcher mos = new ManagementObjectSearcher("Select * From Win32_NetworkAdapterConfiguration");
            string addrass = string.Empty;
            try
            {
                foreach (ManagementObject mo in mos.Get())
                {
                    if (Convert.ToBoolean(mo["IPEnabled"]) == true)
                    {
                        addrass = mo["MacAddress"].ToString();

                    }
                }
            }
            catch (Exception e)
            {
                LogTool.WriteSysLog(e.StackTrace);
                addrass = "UnknownMac";
            }
            return addrass;
        }
        /// <summary>
        /// 硬盘编号
        /// </summary>
        /// <returns></returns>
        private static string GetDiskId()
        {
            try
            {
                string HDid = string.Empty;
                ManagementClass cimobject1 = new ManagementClass("Win32_DiskDrive");
                foreach (ManagementObject mo in cimobject1.GetInstances())
                {
                    HDid = (string)((ManagementObject)mo).Properties["Model"].Value;
                }
                return HDid;
            }
            catch
            {
                return "Unknown";
            }
        }
        /// <summary>
        /// 操作系统
        /// </summary>
        /// <returns></returns>
        private static string GetWinUser()
        {
            try
            {
                string user = string.Empty;
                ManagementClass mc = new ManagementClass("Win32_OperatingSystem");
                foreach (ManagementObject mo in mc.GetInstances())
                {
                    user = mo["Caption"].ToString();
                }
                return user;
            }
            catch
            {
                return "Unknown";
            }
        }
        /// <summary>
        /// 电脑机器
        /// </summary>
        /// <returns></returns>
        private static string GetWinType()
        {
            try
            {
                string Type = string.Empty;
                ManagementClass mc = new ManagementClass("Win32_OperatingSystem");
                foreach (ManagementObject mo in mc.GetInstances())
                {
                    Type = mo["CSDVersion"].ToString();
                }
                return Type;
            }
            catch
            {
                return "Unknown";
            }
        }

        /// <summary>
        /// 获取cpu序列号
        /// </summary>
        private static string GetCPUInfo()
        {
            try
            {
                string cpu = string.Empty;
                ManagementClass cimobject = new ManagementClass("Win32_Processor");
                foreach (ManagementObject mo in cimobject.GetInstances())
                {
                    cpu = mo[@"ProcessorId"].ToString().Trim().Substring(0, 8);
                }
                return cpu;
            }
            catch (Exception)
            {
                return "UnknownCpu";
            }
        }
    }
}
