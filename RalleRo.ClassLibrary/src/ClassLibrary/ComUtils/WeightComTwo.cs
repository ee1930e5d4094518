/*
 * Reads binary weight frames from a serial scale on a BackgroundWorker and reports them through
 * threadWeightEvent, marking readings with Model.type 2. linkInit configures the port, linkCom
 * opens it, sends "6f" and starts the worker, linkReset resends the command and reopens a closed
 * port, and linkComClose closes it and cancels the worker. Each pass turns the received bytes into
 * hex text, decodes only the last six bytes as a frame beginning with 02, and converts its status,
 * value and unit bytes into a signed decimal string and a unit label, written into the shared
 * Model before the event is raised.
 */
using System;
using System.Collections.Generic;
using System.Text;
using log4net;
using RalleRo.Config;
using System.IO.Ports;
using System.ComponentModel;
using System.Windows.Forms;
using Sundear.Base.Utils;

namespace RalleRo.ClassLibrary.ComUtils
{
    public class WeightComTwo : IWeightComCls
    {
        #region 定义全局变量
        private ILog logger = LogManager.GetLogger("重量数据获取");
        private SerialPort com = new SerialPort();
        private BackgroundWorker thread_init = new BackgroundWorker();
        #endregion

        public WeightComTwo() { }

        #region 串口相关接口方法
        private WeightModel _val;
        /// <summary>
        /// One instance per linkCom call; data and Unit are overwritten on it before every event.
        /// </summary>
        public WeightModel Model
        {
            get { return _val; }
            set { _val = value; }
        }

        private EventHandler threadWeightEventHandle;
        public event EventHandler threadWeightEvent
        {
            // Compare-and-swap loop: retries until the combined delegate is stored over the exact
            // value it was built from.
            add
            {
                EventHandler previous;
                EventHandler current = this.threadWeightEventHandle;
                do
                {
                    previous = current;
                    EventHandler combined = (EventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.threadWeightEventHandle, combined, previous);
                }
                while (current != previous);
            }
            remove
            {
                EventHandler previous;
                EventHandler current = this.threadWeightEventHandle;
                do
                {
                    previous = current;
                    EventHandler remaining = (EventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.threadWeightEventHandle, remaining, previous);
                }
                while (current != previous);
            }
        }

        /// <summary>
        /// 取消COM口异步读取问题
        /// </summary>
        public void Cancel()
        {
            // The loop notices the request only at the start of its next pass.
            this.thread_init.CancelAsync();
        }

        /// <summary>
        /// 打开串口并启动读取线程
        /// </summary>
        public void linkCom()
        {
            try
            {
                Model = new WeightModel();
                Model.type = 2;
                thread_init.WorkerSupportsCancellation = true;
                // Removing first keeps a single DoWork handler across repeated linkCom calls.
                thread_init.DoWork -= new DoWorkEventHandler(thread_init_DoWork);
                thread_init.DoWork += new DoWorkEventHandler(thread_init_DoWork);
                com.Open();
                string str = "6f";
                if (com.IsOpen)
                {
                    com.Write(str);
                }
            }
            catch (Exception ex)
            {
                // On failure the closed replacement port makes the worker idle and sends the next
                // linkReset through linkInit.
                com = new SerialPort();
                logger.Info("配置串口错误：" + ex.Message, ex);
                LogTool.WriteSysLog(ex.StackTrace);
            }
            // Started even when opening failed, so the worker is ready once linkReset opens a
            // port.
            if (!thread_init.IsBusy) thread_init.RunWorkerAsync();
        }

        public void linkInit()
        {
            com = new SerialPort();
            com.NewLine = "/r/n";
            com.DtrEnable = true;
            com.RtsEnable = true;
            // Uses the same ComPortNameThree and ComBaudRateThree entries as WeightCom, so both
            // readers take identical port settings.
            com.PortName = XmlCounterConfig.ComPortNameThree;
            com.BaudRate = XmlCounterConfig.ComBaudRateThree;
            com.Encoding = Encoding.ASCII;
            com.Parity = ComCommon.GetEnumNameByParity(XmlCounterConfig.ComParity);
            com.DataBits = XmlCounterConfig.ComDataBits;
            com.StopBits = ComCommon.GetEnumNameByStopBits(XmlCounterConfig.ComStopBits);
        }

        public void linkReset()
        {
            try
            {
                string str = "6f";
                if (com.IsOpen)
                {
                    com.Write(str);
                    LogTool.WriteSysLog("重量设备发送开始测量指令（piaoyi）");
                }
                else
                {
                    linkInit();
                    // linkCom writes "6f" itself on success, so a reopened port receives the
                    // command twice.
                    linkCom();
                    if (com.IsOpen)
                    {
                        com.Write(str);
                        LogTool.WriteSysLog("重量设备发送开始测量指令（piaoyi）");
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
        /// Leaves the worker running; it idles in 500 ms steps while the port is closed.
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
            Cancel();
        }
        #endregion

        #region 串口相关方法

        /// <summary>
        /// Each pass sleeps ComTimeThree milliseconds, drains the buffer, decodes the newest
        /// six-byte frame and raises the event once, with data "" when no valid frame was found.
        /// </summary>
        private void thread_init_DoWork(object sender, DoWorkEventArgs e)
        {
            for (; ; )
            {
                if (thread_init.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                if (com.IsOpen)
                {
                    try
                    {
                        System.Threading.Thread.Sleep(XmlCounterConfig.ComTimeThree);
                        int n = 0;
                        n = com.BytesToRead;
                        byte[] buf = new byte[n];
                        com.Read(buf, 0, n);
                        com.Write(string.Empty);
                        string strBytes = string.Empty;
                        string str2 = string.Empty;
                        string getdata = "";
                        // Each byte becomes two uppercase hex digits, so n bytes give 2n
                        // characters and one six-byte frame gives 12.
                        foreach (byte b in buf)
                        {
                            string value = string.Format("{0:X2}", b);
                            strBytes += value;
                        }
                        getdata = "";
                        // Only the last six bytes count; shorter input leaves str2 empty, so the
                        // reading becomes "".
                        if (strBytes.Length >= 12)
                        {
                            str2 = strBytes.Trim().Substring(strBytes.Length - 12);
                        }
                        string assic = string.Empty;
                        // Frame layout by hex position: 0-1 the 02 start byte, 2-3 status, 4-9
                        // three value bytes least significant first, 10-11 unit.
                        if (str2.Length == 12 && str2.StartsWith("02"))
                        {

                            string temp1 = str2.Trim().Substring(2, 2);
                            // Puts the value bytes most significant first and reads the hex text
                            // as decimal digits, so bytes 56 34 12 give "123456"; a byte holding
                            // A-F makes Convert.ToInt32 throw, and the pass ends in the outer
                            // catch with no event.
                            string temp2 = str2.Trim().Substring(8, 2) + str2.Trim().Substring(6, 2) + str2.Trim().Substring(4, 2);
                            string temp3 = str2.Trim().Substring(10, 2);
                            // The status byte becomes a binary string, left-padded below to
                            // exactly eight characters.
                            string restrict = Convert.ToString(Convert.ToInt32(temp1, 16), 2);
                            if (restrict.Length < 8)
                            {
                                restrict = "00000000".Substring(0, 8 - restrict.Length) + restrict;
                            }
                            // Example: status 23 is 00100011; characters 5-7 are 011, giving 3 - 1
                            // = 2 decimal places, and character 2 is 1, giving a minus sign, so
                            // 123456 becomes -1234.56. Low bits 000 give -1 and multiply by 10
                            // instead.
                            int divdecimal = Convert.ToInt32(restrict.Substring(5, 3), 2) - 1; //小数个数
                            getdata = (Convert.ToInt32(restrict.Substring(2, 1), 2) == 1 ? "-" : string.Empty) + (Convert.ToInt32(temp2) / Math.Pow(10, divdecimal)).ToString();
                            // Only a unit byte of 00 has the binary form "0" and gets "0kg"; every
                            // other value gets "0g".
                            assic = Convert.ToString(Convert.ToInt32(temp3, 16), 2) == "0" ? "0kg" : "0g";
                        }
                        else
                        {
                            getdata = "";
                        }
                        try
                        {
                            // Any text that does not parse as a decimal, including "", is reported
                            // as "".
                            getdata = Convert.ToDecimal(getdata).ToString();
                        }
                        catch (Exception)
                        {
                            getdata = "";
                        }
                        Model.data = getdata;
                        Model.Unit = assic;
                        // Model is the sender and the args are null; handlers read the reading by
                        // casting sender.
                        threadWeightEventHandle(Model, null);
                    }
                    catch (Exception ex)
                    {
                        // Errors, including those thrown by handlers, are logged and polling
                        // continues.
                        logger.Info("数据读取异常：" + ex);
                    }
                }
                else
                {
                    // The port is closed, so the loop pauses instead of spinning.
                    System.Threading.Thread.Sleep(500);
                }
                System.Windows.Forms.Application.DoEvents();
            }

        }
        #endregion

    }
}
