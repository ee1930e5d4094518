using System;
using System.Collections.Generic;
using System.Text;
using RalleRo.Config;
using log4net;
using System.IO.Ports;
using System.ComponentModel;
using System.Windows.Forms;
using Sundear.Base.Utils;

namespace RalleRo.ClassLibrary.ComUtils
{
    public class Rs485Santen : IComCls
    {
        private ILog logger = LogManager.GetLogger("实例化对象成功");
        private IContainer components = new Container();
        private SerialPort com = new SerialPort();
        private StringBuilder comBuilder = new StringBuilder();
        private BackgroundWorker thread_init = new BackgroundWorker();
        private BackgroundWorker thread_read = new BackgroundWorker();


        public Rs485Santen() { }

        // 重量
        private string _param;
        public string Meter
        {
            get { return _param; }
            set { _param = value; }
        }

        private string _unit;
        public string Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }

        private bool IsComOpen;
        private string strRead = string.Empty;
        private EventHandler threadMeterEventHandle;
        public event EventHandler threadMeterEvent
        {
            add
            {
                EventHandler handler2;
                EventHandler threadMeterEventHandle = this.threadMeterEventHandle;
                do
                {
                    handler2 = threadMeterEventHandle;
                    EventHandler handler3 = (EventHandler)Delegate.Combine(handler2, value);
                    threadMeterEventHandle = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.threadMeterEventHandle, handler3, handler2);
                }
                while (threadMeterEventHandle != handler2);
            }
            remove
            {
                EventHandler handler2;
                EventHandler threadMeterEventHandle = this.threadMeterEventHandle;
                do
                {
                    handler2 = threadMeterEventHandle;
                    EventHandler handler3 = (EventHandler)Delegate.Remove(handler2, value);
                    threadMeterEventHandle = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.threadMeterEventHandle, handler3, handler2);
                }
                while (threadMeterEventHandle != handler2);
            }
        }

        /// <summary>
        /// 取消 com接口多线程取值
        /// </summary>
        public void Cancel()
        {
            this.thread_init.CancelAsync();
            this.thread_read.CancelAsync();
        }

        public void linkCom()
        {
            try
            {
                // 打开串口
                com.Open();
                string str = Unit + "6f";
                if (com.IsOpen)
                {
                    com.Write(str);
                    thread_read.WorkerSupportsCancellation = true;
                    thread_init.WorkerSupportsCancellation = true;
                    thread_init.DoWork += new DoWorkEventHandler(thread_init_DoWork);
                    thread_read.DoWork += new DoWorkEventHandler(read_DoWork);
                    thread_init.RunWorkerAsync();
                    thread_read.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                com = new SerialPort();
                logger.Info("简易天平设置错误：" + ex.Message, ex);
                LogTool.WriteSysLog(ex.StackTrace);
            }
        }
        public void linkInit()
        {
            Unit = "0g";
            com = new SerialPort(components);
            com.DtrEnable = true;
            com.RtsEnable = true;
            com.PortName = XmlCounterConfig.ComPortName;
            com.BaudRate = XmlCounterConfig.ComBaudRate;
            com.Encoding = Encoding.GetEncoding("GB2312");
            com.Parity = ((Parity)Enum.Parse(typeof(Parity), XmlCounterConfig.ComParity.ToString()));
            com.DataBits = XmlCounterConfig.ComDataBits;
            com.ReadTimeout = 500;
            com.WriteTimeout = 500;
            com.ReceivedBytesThreshold = 4096;
            com.StopBits = (StopBits)Enum.Parse(typeof(StopBits), XmlCounterConfig.ComStopBits.ToString());
        }

        /// <summary>
        /// 给柜台发送复位指令
        /// </summary>
        public void linkReset()
        {
            try
            {
                // 发送复位指令
                string resetMsg = XmlCounterConfig.ResetCommand;
                strRead = resetMsg;
                if (com.IsOpen)
                {
                    IsComOpen = true;

                    thread_init_DoWork();

                    LogTool.WriteSysLog("发送给复位指令");

                    IsComOpen = false;

                    // 重新发送读取重量的指令
                    strRead = XmlCounterConfig.ReadCommand;
                }
                else
                {
                    linkInit();
                    linkCom();
                    if (com.IsOpen)
                    {
                        com.Write(resetMsg);
                        LogTool.WriteSysLog("重新发送复位指令");
                    }
                    else
                    {
                        LogTool.WriteSysLog("重量设备没有工作");
                    }
                }
            }
            catch (Exception ex)
            {
                LogTool.WriteSysLog("重量设备发送指令错误:" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 关闭串口
        /// </summary>
        public void linkComCloseCancel()
        {
            com.Dispose();
            com.Close();
        }

        /// <summary>
        /// 关闭串口
        /// </summary>
        public void linkComClose()
        {
            com.Dispose();
            com.Close();
            // 取消异步读取串口
            Cancel();
            if (components != null)
            {
                components.Dispose();
            }
        }

        private void thread_init_DoWork(object sender, DoWorkEventArgs e)
        {
            for (; ; )
            {
                if (thread_init.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                try
                {
                    if (com.IsOpen)
                    {
                        thread_init_DoWork();
                    }
                }
                catch (Exception ex) { logger.Info(ex); }
            }
        }

        private void thread_init_DoWork()
        {
            System.Threading.Thread.Sleep(100);
            string[] kk = strRead.Split(' ');
            byte[] mm = new byte[kk.Length];
            int j = 0;
            foreach (string s in kk)
            {
                mm[j] += Convert.ToByte(s, 16);
                j++;
            }
            com.Write(mm, 0, mm.Length);
            System.Windows.Forms.Application.DoEvents();
        }


        private void read_DoWork(object sender, DoWorkEventArgs e)
        {
            while (true)
            {
                if (thread_read.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                if (com.IsOpen)
                {
                    char[] www = new char[com.BytesToRead];
                    com.Read(www, 0, www.Length);

                    if (www.Length != 0)
                    {
                        byte[] buffer = Encoding.ASCII.GetBytes(www);
                        string buff = string.Empty;
                        string value = string.Empty;
                        string text = string.Empty;
                        string tmpStr;
                        foreach (byte b in buffer)
                        {
                            value = "0" + string.Format("{0:X}", (int)b);
                            value = value.Substring(value.Length - 2, 2);
                            buff += value;
                        }
                        if (buff.Length == 18)
                        {
                            if (buff.StartsWith("7B"))
                            {
                                string xiaoshudian = buff.Substring(8, 2);
                                string unit = "0g";
                                if (xiaoshudian.EndsWith("80"))
                                {
                                    unit = "0g";
                                }
                                tmpStr = buff.Substring(8, 6);
                                logger.Info(buff);
                                if (GlobalVars.IsNumber(tmpStr))
                                {
                                    double tmpmember = Convert.ToDouble(int.Parse(tmpStr)) / 100;
                                    Meter = tmpmember.ToString();

                                    text = Convert.ToString(tmpmember) + unit + ":";
                                    threadMeterEventHandle(text, null);

                                }
                            }
                        }
                    }
                    System.Threading.Thread.Sleep(100);
                    System.Windows.Forms.Application.DoEvents();
                }
            }
        }
    }
}
