using log4net;
using System;
using System.IO;
using System.Diagnostics;
using System.Net;
using System.Text.RegularExpressions;
using System.Net.Sockets;
using RalleRo.Config;
using System.Net.Http;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using RalleRo.ClassLibrary.HoldTampering;
using System.Threading.Tasks;
namespace RalleRo.ClassLibrary
{
    public class LogTool
    {
        public LogTool()
        { }

        public static void WriteSysLog(string Content)
        {
             Task.Run(new Action(delegate {
                _WriteSysLog(Content);
            }));           
        }
        public static void _WriteSysLog(string Content)
        {
            ILog logger = LogManager.GetLogger("SysLog");//这里的参数name需要和配置文件中保持一致.//
            bool connStatus = NetworkTool.GetConnStatus();
            if (connStatus)
            {
                string requestUrl = "http://" + XmlInitConfig.Server + "/AlbeTro/Api/LogHelper";
                HttpClientHandler handler = new HttpClientHandler { AutomaticDecompression = System.Net.DecompressionMethods.GZip };
                try
                {
                    using (var httpClient = new HttpClient(handler))
                    {
                        IPHostEntry ipHost = Dns.GetHostEntry(Dns.GetHostName());
                        httpClient.DefaultRequestHeaders.Add("Authorization", Authentication.Token);
                        Dictionary<string, string> parameters = new Dictionary<string, string>();
                        parameters.Add("syslog",Content);
                        parameters.Add("logtype", "1");
                        parameters.Add("ms_pid", "su_pid:" + HoldTampering.LorrofenHoldTamperingWith.Instance.CPUID);
                        parameters.Add("IP", ipHost.AddressList[0].ToString());
                        parameters.Add("Caption", XmlInitConfig.CompanyNameID + "-" + XmlInitConfig.CompanyName_CN + "-" + XmlInitConfig.SysUser);
                        parameters.Add("WindNo", XmlInitConfig.WindingMachine_No);
                        parameters.Add("PersonNo", "");

                        FormUrlEncodedContent postContent = new FormUrlEncodedContent(parameters);
                        var response = httpClient.PostAsync(requestUrl, postContent).Result;
                        //确保HTTP成功状态值
                        response.EnsureSuccessStatusCode();

                        //读取响应的内容
                        string content = response.Content.ReadAsStringAsync().Result;
                    }
                    logger.Info("Info： "+Content);
                }
                catch (Exception ex)
                {
                    logger.Info(Content,ex);
                }
            }
            else
            {
                logger.Info(Content);
            }
        }

        /// <summary>
        /// 获取IP
        /// </summary>
        /// <returns></returns>
        public static String GetLocalIP()
        {
            Match match = Regex.Match(RunApp("route", "print", true), @"0.0.0.0\s+0.0.0.0\s+(\d+.\d+.\d+.\d+)\s+(\d+.\d+.\d+.\d+)");
            if (match.Success)
            {
                return match.Groups[2].Value;
            }
            try
            {
                TcpClient c = new TcpClient();
                c.Connect(XmlInitConfig.NetworkAddress.Split(';')[0], 80);
                String localIP = ((IPEndPoint)c.Client.LocalEndPoint).Address.ToString();
                c.Close();
                return localIP;
            }
            catch (Exception)
            {
                return null;
            }
        }
        public static string RunApp(string filename, string arguments, bool recordLog)
        {
            try
            {
                if (recordLog)
                {
                    Trace.WriteLine(filename + " " + arguments);
                }
                Process proc = new Process();
                proc.StartInfo.FileName = filename;
                proc.StartInfo.CreateNoWindow = true;
                proc.StartInfo.Arguments = arguments;
                proc.StartInfo.RedirectStandardOutput = true;
                proc.StartInfo.UseShellExecute = false;
                proc.Start();
                using (StreamReader sr = new StreamReader(proc.StandardOutput.BaseStream, System.Text.Encoding.Default))
                {
                    System.Threading.Thread.Sleep(100);
                    if (!proc.HasExited)
                    {
                        proc.Kill();
                    }
                    string txt = sr.ReadToEnd();
                    sr.Close();
                    if (recordLog)
                    {
                        Trace.WriteLine(txt);
                    }
                    return txt;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                return ex.Message;
            }
        }
    }
}
