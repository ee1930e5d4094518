/*
 * Reads weights from a serial scale on a BackgroundWorker and hands each parsed reading to
 * subscribers through threadWeightEvent. linkInit builds and configures the port from
 * XmlCounterConfig, linkCom opens it, sends "6f" and starts the worker, and linkReset sends that
 * command again, reconfiguring and reopening the port first when it is closed. The worker loop
 * polls the port, decodes the buffered bytes into a decimal string, writes it into the shared
 * Model and raises the event with Model as sender. Cancel or linkComClose stops the loop, while
 * linkComCloseCancel only closes the port.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using log4net;
using RalleRo.Config;
using System.IO.Ports;
using System.ComponentModel;
using System.Windows.Forms;
using Sundear.Base.Utils;

namespace RalleRo.ClassLibrary.ComUtils
{
    public class WeightCom:IWeightComCls
    {
        #region 定义全局变量
        private ILog logger = LogManager.GetLogger("重量数据获取");
        /// <summary>
        /// This field is replaced, not reconfigured, by linkInit and by the failure path of
        /// linkCom; the worker reads it on every pass, so it always polls whichever port is
        /// current.
        /// </summary>
        private SerialPort com = new SerialPort();
        /// <summary>
        /// Started at most once at a time, since linkCom checks IsBusy, and stopped only through
        /// CancelAsync.
        /// </summary>
        private BackgroundWorker thread_init = new BackgroundWorker();
        #endregion

        public WeightCom() { }
        #region 串口相关接口方法

        private WeightModel _val;
        /// <summary>
        /// Created anew with type 1 on each linkCom call; the worker overwrites data and Unit on
        /// this one instance before every event, so a subscriber that keeps it sees the next
        /// reading replace the last.
        /// </summary>
        public WeightModel Model
        {
            get { return _val; }
            set { _val = value; }
        }

        private EventHandler threadWeightEventHandle;
        public event EventHandler threadWeightEvent
        {
            // Lock-free subscribe: combine with the delegate just read, store only if no other
            // thread changed the field meanwhile, otherwise retry with the newer value.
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
            // Same compare-and-swap retry as add, removing the handler instead of combining it.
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
            // Only sets CancellationPending; the loop checks it at the top of each pass, so a
            // sleep or read already under way finishes first.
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
                Model.type = 1;
                thread_init.WorkerSupportsCancellation = true;
                // Removing before adding keeps exactly one handler attached when linkCom runs more
                // than once.
                thread_init.DoWork -= new DoWorkEventHandler(thread_init_DoWork);
                thread_init.DoWork += new DoWorkEventHandler(thread_init_DoWork);
                // Opens with whatever settings the port object holds, so linkInit must run first
                // for the configured name, baud rate and framing to apply.
                com.Open();
                string str = "6f";
                if (com.IsOpen)
                {
                    com.Write(str);
                }
            }
            catch (Exception ex)
            {
                // When opening or writing fails, the port is swapped for a fresh closed one, so
                // the worker only idles and the next linkReset goes through linkInit again.
                com = new SerialPort();
                logger.Info("配置串口错误：" + ex.Message, ex);
                LogTool.WriteSysLog(ex.StackTrace);
            }
            // Runs even after a failed open; the worker then sleeps in 500 ms steps until a later
            // linkReset opens a port.
            if (!thread_init.IsBusy) thread_init.RunWorkerAsync();
        }

        public void linkInit()
        {
            // Always a new instance, configured from ComPortNameThree and ComBaudRateThree plus
            // the shared parity, data-bit and stop-bit entries, mapped to enums by ComCommon.
            com = new SerialPort();
            com.NewLine = "/r/n";
            com.DtrEnable = true;
            com.RtsEnable = true;
            com.PortName = XmlCounterConfig.ComPortNameThree;
            com.BaudRate = XmlCounterConfig.ComBaudRateThree;
            com.Encoding = Encoding.ASCII;
            com.Parity = ComCommon.GetEnumNameByParity(XmlCounterConfig.ComParity);
            com.DataBits = XmlCounterConfig.ComDataBits;
            com.StopBits = ComCommon.GetEnumNameByStopBits(XmlCounterConfig.ComStopBits);
        }

        /// <summary>
        /// With the port open this only sends "6f"; with it closed it runs linkInit and linkCom,
        /// which already writes "6f" on success, so a reopened port receives the command twice, and
        /// a port that stays closed is only logged.
        /// </summary>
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
        /// Closes the port but leaves the worker running; it keeps idling every 500 ms until Cancel
        /// is called.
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
            // Unlike linkComCloseCancel, this also asks the worker to stop.
            com.Dispose();
            com.Close();
            Cancel();
        }
        #endregion

        #region 串口相关方法

        /// <summary>
        /// Each pass waits ComTimeThree milliseconds, drains every byte buffered since the last
        /// pass and decodes them one of two ways: text containing the marker "Ì=;" is split on '|',
        /// anything else is byte-reversed and split on '='. Unless an exception ends the pass, each
        /// read raises the event once, even when nothing arrived, and then data is "".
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
                        int n1 = 0;
                        // Reads only what has already arrived, so a frame split across two passes
                        // is decoded as two separate halves.
                        n1 = com.BytesToRead;
                        byte[] buf1 = new byte[n1];
                        com.Read(buf1, 0, n1);
                        com.Write(string.Empty);
                        string[] strs;
                        // Latin-1 reads the stable marker's byte 0xCC as 'Ì' (ASCII made it '?')
                        string ddw = Encoding.GetEncoding(28591).GetString(buf1);
                        string msg = string.Empty;
                        int msgType = 0;
                        // Example: "Ì=;12.3|45.6|" takes this branch and later yields "45.6".
                        if (ddw.Contains("Ì=;"))
                        {//ABBA稳定的值 AA 指针归零指示；BB 指针到达最大领示
                            msg = ddw;
                            msgType = 1;
                        }
                        else
                        {
                            // Example: bytes spelling "05.21=05.21=" reverse to "=12.50=12.50",
                            // which splits into "", "12.50" and "12.50"; the empty first part
                            // makes the code below take "12.50".
                            Array.Reverse(buf1);
                            msg = Encoding.ASCII.GetString(buf1);
                            msgType = 2;
                        }
                        string assic = string.Empty;
                        if (msg.Length > 0)
                        {
                            if (msgType == 2)
                            {
                                string[] msgs = msg.Split(new char[] { '=' });
                                if (msgs.Count() > 0)
                                {
                                    msg = msgs[0];
                                    // The second part is used only when the text began with '='; a
                                    // non-empty first part is kept even if it is not numeric, and
                                    // the decimal conversion below then blanks it.
                                    if (msgs.Count() > 1 && msg == string.Empty)
                                    {
                                        msg = msgs[1];
                                        if (msg == string.Empty)
                                        {
                                            msg = "";
                                        }
                                    }
                                }
                                else
                                {
                                    msg = "";
                                }
                            }
                            else if (msgType == 1)
                            {
                                // Turning the marker into "ÌÌÌ" drops its ';' before the split;
                                // the second-to-last '|' part is taken, so "ÌÌÌ12.3|45.6|" gives
                                // three parts and yields "45.6".
                                strs = msg.Replace("Ì=;", "ÌÌÌ").Split('|');
                                if (strs.Count() > 1)
                                {
                                    msg = strs[strs.Count() - 2].Replace(";", string.Empty);
                                    // Unit is set only on this path; reversed-ASCII readings
                                    // report an empty Unit.
                                    assic = "Ì=;";
                                }
                                else
                                {
                                    msg = "";
                                }
                            }
                            else
                            {
                                msg = "";
                            }
                        }
                        else
                        {
                            msg = "";
                        }
                        try
                        {
                            // Validates and normalises the text: "0125" becomes "125", and empty
                            // or non-numeric text throws and becomes "", so subscribers get either
                            // a decimal string or "".
                            msg = Convert.ToDecimal(msg).ToString();
                        }
                        catch (Exception)
                        {
                            msg = "";
                        }
                        Model.data = msg;
                        Model.Unit = assic;
                        // Model is the sender and the event args are null, so handlers must cast
                        // sender to WeightModel to read the value.
                        threadWeightEventHandle(Model, null);
                    }
                    catch (Exception ex)
                    {
                        // A failure anywhere in the pass, including inside a handler, is logged,
                        // and the loop moves on to the next pass.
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
