/*
 * Fetches and caches a login ticket from the configured server. GetToken() returns the cached
 * static Token, and while it is null or empty it calls GetToken(UserName) with the configured
 * system user. That call posts CompanyID and UserName as a form to the server's token endpoint and
 * reads Code, Msg and Ticket from the JSON reply. Code and Msg of the last reply stay in the
 * static fields code and msg, and any failure yields an empty ticket.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using RalleRo.Config;
using log4net;

namespace RalleRo.ClassLibrary
{
    /// <summary>
    /// 授权
    /// </summary>
    public class Authentication
    {
        public static string Token;
        private Authentication()
        { }
        private static ILog log = LogManager.GetLogger(typeof(Authentication));
        public static int code = 0;
        public static string msg = string.Empty;


        public static string GetToken()
        {
            // An empty result is not cached, so the next call sends the request again.
            if (string.IsNullOrEmpty(Token))
            {
                Token = GetToken(XmlInitConfig.SysUser);
            }
            return Token;
        }
        public static string GetToken(string UserName)
        {
            JObject jsonobj;
            string Ticket = string.Empty;
            try
            {
                string Authorization = string.Format("http://{0}/AlbeTro/Api/Base/Token", XmlInitConfig.Server);
                // With a CompanyNameID of zero or less no request is sent and the empty ticket is
                // returned.
                if (XmlInitConfig.CompanyNameID > 0)
                {
                    using (HttpClient httpClient = new HttpClient(new HttpClientHandler() { AutomaticDecompression = DecompressionMethods.GZip }))
                    {
                        FormUrlEncodedContent content = new FormUrlEncodedContent(new Dictionary<string, string> { { "CompanyID", XmlInitConfig.CompanyNameID.ToString() }, { "UserName", UserName } });
                        // Blocks on the async call; a non-success status throws from
                        // EnsureSuccessStatusCode, and a reply without a Ticket key throws on
                        // ToString, both ending in the catch with an empty ticket.
                        HttpResponseMessage response = httpClient.PostAsync(Authorization, content).Result;
                        response.EnsureSuccessStatusCode();
                        string Result = response.Content.ReadAsStringAsync().Result;
                        jsonobj = JObject.Parse(Result);
                        if (jsonobj != null)
                        {
                            code = JsonConvert.DeserializeObject<int>(jsonobj["Code"].ToString());
                            msg = jsonobj["Msg"].ToString();
                            Ticket = jsonobj["Ticket"].ToString();
                        }
                        LogTool.WriteSysLog("Token:" + code + " " + msg);
                    }
                }
                else
                    LogTool.WriteSysLog("初始化配置失败");
            }
            catch (Exception)
            {
                Ticket = string.Empty;
                LogTool.WriteSysLog("初始化配置失败");
            }

            return Ticket;
        }
    }
}
