using System;
using System.Net;
using System.Net.Http;
using System.Net.NetworkInformation;
using log4net;
using Newtonsoft.Json.Linq;
using RalleRo.Config;

namespace RalleRo.ClassLibrary
{
   public class NetworkTool
    {
        public NetworkTool()
        {
        }
        private static ILog logger = log4net.LogManager.GetLogger("SysLog");//这里的参数name需要和配置文件中保持一致

        private static bool NetConnStatus = true;
        private static string NetworkAddress { get { return XmlInitConfig.NetworkAddress; } }
        private static bool ApiConnStatus = false;
        /// <summary>
        /// 检查客户端API连接状态
        /// </summary>
        /// <returns></returns>
        public static bool TestApiConnection()
        {
            try
            {
                string url= "http://" + XmlInitConfig.Server + "/AlbeTro/api/Test";

                HttpClientHandler handler = new HttpClientHandler { AutomaticDecompression = System.Net.DecompressionMethods.GZip };
                try
                {
                    if (!ApiConnStatus)
                    {
                        using (var httpClient = new HttpClient(handler))
                        {
                            httpClient.DefaultRequestHeaders.Add("Authorization", Authentication.Token);
                            var response = httpClient.GetAsync(url).Result;

                            //确保HTTP成功状态值
                            response.EnsureSuccessStatusCode();
                            JObject jObject;
                            jObject = JObject.Parse(response.Content.ReadAsStringAsync().Result);
                            if (jObject != null)
                            {
                                ApiConnStatus = jObject["Status"].ToString() == "0";
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    ApiConnStatus = false;
                    logger.Info(ex.Message, ex);
                }
            }
            catch (Exception ex1)
            {
                ApiConnStatus = false;
                logger.Info(ex1.Message, ex1);
            }
            return ApiConnStatus;
        }
        /// <summary>  
        /// 获取当前网络在线状态  
        /// </summary>  
        /// <returns></returns>  
        public static bool GetConnStatus()
        {
            string[] addressArr = NetworkAddress.Split(';');

            int tryCount = 0;
            NetConnStatus = CheckConnectivity(addressArr, out tryCount);

            return NetConnStatus;
        }

        /// <summary>
        /// 判断给定网址列表是否可以访问
        /// </summary>
        /// <param name="websiteAddressList">网址列表</param>
        /// <param name="TryCount">无法访问的网址数</param>
        /// <returns>如果网络通坦返回true，否则为false</returns>
        private static bool CheckConnectivity(string[] websiteAddressList, out int TryCount)
        {
            bool reault = true;
            Ping p = new Ping();
            TryCount = 0;
            try
            {
                for (int i = 0; i < websiteAddressList.Length; i++)
                {
                    if (!string.IsNullOrEmpty(websiteAddressList[i]))
                    {
                        PingReply rep = p.Send(websiteAddressList[i]);
                        if (rep.Status != IPStatus.Success)
                        {
                            reault = false;
                            TryCount++;
                            logger.Info("连接[" + websiteAddressList[i] + "]异常" + "," + rep.Status.ToString());
                        }
                    }
                }

            }
            catch
            {
                reault = false;
                TryCount = websiteAddressList.Length;
            }
            return reault;
        }
    }
}
