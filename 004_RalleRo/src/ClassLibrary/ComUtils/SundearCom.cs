using System;
using System.Collections.Generic;
using System.Text;
using log4net;
using System.IO.Ports;
using RalleRo.Config;
using System.ComponentModel;
using System.Windows.Forms;
using Sundear.Base.Utils;

namespace RalleRo.ClassLibrary.ComUtils
{
    /// <summary>
    /// 创达天平接口
    /// </summary>
    public class SundearCom : IComCls
    {
        #region 变量
        private ILog logger = LogManager.GetLogger("串口对象");
        private SerialPort com = new SerialPort();
        private StringBuilder comBuilder = new StringBuilder();
        private BackgroundWorker thread_init = new BackgroundWorker();
        private BackgroundWorker thread_read = new BackgroundWorker();
        #endregion

        public SundearCom() { }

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

        private string strRead = string.Empty;
        private EventHandler threadMeterEventHandle;// 串口事件
        bool _mutex = false;
        
        private static object _lockScaleObj = new object();

        #region com服务相关接口方法
        public event EventHandler threadMeterEvent//线程事件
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
        /// 取消com口异步读取资料
        /// </summary>
        public void Cancel()
        {
            this.thread_init.CancelAsync();
        }

        /// <summary>
        /// 打开串口并启动读取线程
        /// </summary>
        public void linkCom()
        {
            try
            {
                thread_init.WorkerSupportsCancellation = true;
                thread_init.DoWork += new DoWorkEventHandler(thread_init_DoWork);
                Meter = "0000.00";
                string str = Unit + "6f";
                if (!com.IsOpen) com.Open();
                com.Write(str);
                System.Threading.Thread.Sleep(200);

                try
                {
                    thread_init.RunWorkerAsync();
                }
                catch (Exception ex)
                {
                    logger.Info(ex);
                }
            }
            catch (Exception ex)
            {
                com = new SerialPort();
                logger.Info("创达天平设置错误：" + ex.Message, ex);
            }
        }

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
            Cancel();
        }

        public void linkInit()
        {
            Unit = "0g";
            if (com != null)
            {
                com.Dispose();
                com.Close();
            }
            com = new SerialPort();
            com.NewLine = "/r/n";
            com.DtrEnable = true;
            com.RtsEnable = true;
            com.PortName = XmlCounterConfig.ComPortName;
            com.BaudRate = XmlCounterConfig.ComBaudRate;
            com.Encoding = Encoding.ASCII;
            com.Parity = ComCommon.GetEnumNameByParity(XmlCounterConfig.ComParity);
            com.DataBits = XmlCounterConfig.ComDataBits;
            com.StopBits = ComCommon.GetEnumNameByStopBits(XmlCounterConfig.ComStopBits);
        }

        public void linkReset()
        {
            try
            {
                _mutex = true;
                // 发送复位指令
                string resetMsg = "00 00 00 00 00 00 31";
                strRead = resetMsg;
                if (com.IsOpen)
                {
                    thread_init_DoWork(strRead);
                }
                else
                {
                    linkInit();
                    linkCom();
                    if (com.IsOpen)
                    {
                        thread_init_DoWork(strRead);
                    }
                    else
                    {
                        LogTool.WriteSysLog("重量设备没有工作");
                    }
                }
                _mutex = false;
            }
            catch (Exception ex)
            {
                logger.Info("重量设备发送指令错误:" + ex.Message, ex);
            }
        }
        #endregion

        #region 串口相关方法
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
                    if (com.IsOpen && !_mutex)
                    {
                        System.Threading.Thread.Sleep(100);
                        thread_init_DoWork(string.Empty);
                    }
                }
                catch (Exception) { }
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// 发送指令并读取串口数据
        /// </summary>
        private void thread_init_DoWork(string strSend)
        {
            if (strSend != string.Empty)
            {
                string[] kk = strSend.Split(' ');
                byte[] mm = new byte[kk.Length];
                int j = 0;
                foreach (string s in kk)
                {
                    mm[j] += Convert.ToByte(s, 16);
                    j++;
                }
                com.Write(mm, 0, mm.Length);
            }
            readfunc();
        }

        private void readfunc()
        {
            if (com.IsOpen && !_mutex)
            {
                try
                {
                    byte[] result = new byte[com.BytesToRead];
                    com.Read(result, 0, result.Length);
                    if (result.Length != 0)
                    {
                        byte[] buffer = result;
                        string strBytes = string.Empty;
                        string valueLec = string.Empty;
                        string text = string.Empty;
                        string resuluttemp = string.Empty;
                        foreach (byte b in buffer)
                        {
                            string value = string.Format("{0:X2} ", (int)b);
                            strBytes += value;
                        }
                        if (strBytes.Length >= 36)
                        {
                            resuluttemp = strBytes.Trim().Substring(strBytes.Length - 36);
                        }
                        if (resuluttemp.Length == 36 && resuluttemp.StartsWith("7B"))
                        {
                            int basenum = 100;
                            valueLec = (Convert.ToDouble(
                                int.Parse(resuluttemp.Substring(8, 8), System.Globalization.NumberStyles.AllowHexSpecifier))
                                / Convert.ToDouble(basenum)).ToString("0.00");
                            string stateValue = Convert.ToString(
                                int.Parse(
                                resuluttemp.Substring(28, 2), System.Globalization.NumberStyles.AllowHexSpecifier), 2).ToString().Substring(0, 1)
                                == "1" ? "0g" : "0kg";
                            var maopi = Convert.ToDouble(int.Parse(resuluttemp.Substring(16, 4), System.Globalization.NumberStyles.AllowHexSpecifier)) / 10;
                            var songheng = Convert.ToDouble(int.Parse(resuluttemp.Substring(20, 8), System.Globalization.NumberStyles.AllowHexSpecifier)) / Convert.ToDouble(basenum);

                            if (valueLec.Length >= 1)
                            {
                                Meter = valueLec + stateValue + ":";
                                threadMeterEventHandle(Meter, null);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.Info(ex);
                }
            }
            else
            {
                logger.Info("创达串口暂停工作喽！");
            }
            System.Windows.Forms.Application.DoEvents();
        }
        #endregion

        #region 单位的切换
        public void MtoY()
        {
            try
            {
                Unit = Unit == "0g" ? "0kg" : "0g";
                string str = Unit + "6f";
                if (!com.IsOpen) com.Open();
                com.Write(str);
            }
            catch (Exception)
            {
            }
        }
        #endregion

    }
}
