using log4net;
using Newtonsoft.Json.Linq;
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using RalleRo.Config;

namespace RalleRo.ClassLibrary.NetworkUtils
{
    public class ReceiveClient
    {
        Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        ILog logger = LogManager.GetLogger(string.Empty);
        public ReceiveClient()
        {
        }
        private static string resultStr = string.Empty;

        private int reconnectTime;

        private string meter = string.Empty;
        public string Meter
        {
            get
            {
                return meter;
            }
        }
        private void setMeter(string meter)
        {
            this.meter = meter;
        }
        public event EventHandler ReceiveEvent;
        //同步获取
        private static ManualResetEvent allDone = new ManualResetEvent(false);

        public void Connect()
        {
            IPEndPoint ipEndPoint = new IPEndPoint(
                IPAddress.Parse(CommonConfig.SocketAddress), int.Parse(CommonConfig.SocketPort));
            try
            {
                socket.Connect(ipEndPoint);
                if (socket.Connected)
                {
                    
                    Thread thread = new Thread(ReceiveReadings);
                    thread.IsBackground = true;
                    thread.Start();
                }
                else if (reconnectTime <= 30)
                {
                    Thread.Sleep(1000);
                    Connect();
                    reconnectTime++;
                    logger.Info("重新尝试连接");
                }
            }
            catch(Exception ex)
            {
                logger.Info(ex);
            }
        }


        private void ReceiveReadings()
        {
            while (true)
            {
                try
                {
                    byte[] buff = new byte[1048576];
                    int bufLen = socket.Receive(buff);

                    string receiveStr = Encoding.UTF8.GetString(buff, 0, bufLen);
                    // Readings that arrive together are read as the last one, as recvSocket does.
                    receiveStr = receiveStr.Substring(Math.Max(0, receiveStr.LastIndexOf('{')));

                    JObject jsonObj = JObject.Parse(receiveStr);
                    if (jsonObj != null)
                    {
                        if (jsonObj != null)
                        {
                            string instant_flow = jsonObj["instant_flow"].ToString();
                            string flow_unit = jsonObj["flow_unit"].ToString();
                            string event_type = jsonObj["event"].ToString();
                            if (event_type == "gasreport")
                            {
                                double inst_flow = Convert.ToDouble(instant_flow);
                                setMeter(inst_flow + flow_unit + " ");
                                ReceiveEvent(Meter, null);
                            }
                        }
                    }
                    logger.Info("Meter:" + receiveStr);
                }
                catch (Exception e)
                {
                    Connect();
                    logger.Info(e);
                    break;
                }
            }
        }
        private void Receive()
        {
            try
            {
                for (; ; )
                {
                    StateObject obj = new StateObject();
                    //开始异步接受
                    obj.workSocket = socket;
                    socket.BeginReceive(obj.buffer, 0, StateObject.BufferSize, SocketFlags.None,
                                        new AsyncCallback(recvSocket), obj);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        private void recvSocket(IAsyncResult ar)
        {
            try
            {
                StateObject obj = (StateObject)ar.AsyncState;
                Socket client = obj.workSocket;

                int read = client.EndReceive(ar);
                if (read > 0)
                {
                    string rev = Encoding.ASCII.GetString(obj.buffer, 0, read);
                    rev = rev.Substring(rev.LastIndexOf('{'));
                    logger.Info(rev);
                    JObject jsonObj = JObject.Parse(rev);
                    if (jsonObj != null)
                    {
                        if (jsonObj != null)
                        {
                            string instant_flow = jsonObj["instant_flow"].ToString();
                            string flow_unit = jsonObj["flow_unit"].ToString();
                            string event_type = jsonObj["event"].ToString();
                            if (event_type == "gasreport")
                            {
                                double inst_flow = Convert.ToDouble(instant_flow);
                                setMeter(inst_flow + flow_unit + " ");
                            }
                        }
                    }
                    client.BeginReceive(obj.buffer, 0, StateObject.BufferSize, SocketFlags.None,
                                        new AsyncCallback(recvSocket), obj);
                }
                else
                {
                    if (obj.sb.Length > 1)
                    {
                        resultStr = obj.sb.ToString();
                    }
                    // signal the sign thread to continue...
                    allDone.Set();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }
    }
}
