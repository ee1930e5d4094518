/*
 * Reads a meter value from a serial device that sends space-separated ASCII text. linkInit builds
 * the port from the counter configuration, linkCom opens it, sends a start command and starts a
 * background loop, and linkReset sends a reset command, reinitialising the port first if it is
 * closed. The loop reads buffered text every 500 ms, keeps the last token accepted by
 * GlobalVars.isExists as Meter, and raises threadMeterEvent with Meter as sender and null
 * arguments. A handler must be subscribed before linkCom, because meterEvent is invoked directly.
 */
using log4net;
using System;
using System.IO.Ports;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

namespace RalleRo.ClassLibrary.ComUtils
{
    public class DefaultCom : IComCls
    {
        private ILog log = LogManager.GetLogger("Com");
        private string meter;
        private string unit;
        private SerialPort serialPort = new SerialPort();
        private StringBuilder receiveBuffer = new StringBuilder();
        private BackgroundWorker worker = new BackgroundWorker();
        private EventHandler meterEvent;

        public string Meter { get { return meter; } set { meter = value; } }

        public string Unit { get { return unit; } set { unit = value; } }

        /// <summary>
        /// The accessors update the delegate field lock-free: Combine or Remove builds a new
        /// delegate, and CompareExchange stores it only if no other thread changed the field
        /// meanwhile, retrying otherwise.
        /// </summary>
        public event EventHandler threadMeterEvent
        {
            add
            {
                var current = meterEvent;
                while (true)
                {
                    var previous = current;
                    var combined = (EventHandler)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref meterEvent, combined, previous);
                    if ((object)current == (object)previous)
                        break;
                }
            }
            remove
            {
                var current = meterEvent;
                while (true)
                {
                    var previous = current;
                    var remaining = (EventHandler)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref meterEvent, remaining, previous);
                    if ((object)current == (object)previous)
                        break;
                }
            }
        }

        public void Cancel()
        {
            // Only requests cancellation; the loop exits at its next check, within about one 500
            // ms sleep.
            worker.CancelAsync();
        }

        /// <summary>
        /// Opens the port that linkInit configured, so linkInit must run first, then writes Unit +
        /// "1G" + newline ("AA1G\r\n" by default). If the open fails, the port is replaced by an
        /// unopened one, but the worker still starts and idles. Called again (linkReset on a closed
        /// port), it keeps the one worker loop that is already running.
        /// </summary>
        public void linkCom()
        {
            try
            {
                worker.WorkerSupportsCancellation = true;
                // Removing before adding keeps exactly one handler when linkCom runs more than
                // once.
                worker.DoWork -= new DoWorkEventHandler(Worker_DoWork);
                worker.DoWork += new DoWorkEventHandler(Worker_DoWork);
                serialPort.Open();
                String cmd = Unit + "1G" + System.Environment.NewLine;
                if (serialPort.IsOpen) serialPort.Write(cmd);
            }
            catch (Exception e)
            {
                serialPort = new SerialPort();
                log.Info("com连接失败：" + e.Message, e);
                LogTool.WriteSysLog(e.StackTrace);
            }
            if (!worker.IsBusy) worker.RunWorkerAsync();
        }

        public void linkInit()
        {
            // Resets Meter to "0" and replaces the port, so changed configuration values take
            // effect on the next linkCom.
            this.Unit = "AA";
            this.Meter = "0";
            serialPort = new System.IO.Ports.SerialPort();
            serialPort.NewLine = System.Environment.NewLine;
            serialPort.DtrEnable = true;                                          //使能DTR信号
            serialPort.RtsEnable = true;                                          //使能RTS信号 
            serialPort.PortName = Config.XmlCounterConfig.ComPortName;            //串口名
            serialPort.BaudRate = Config.XmlCounterConfig.ComBaudRate;            //波特率
            serialPort.Encoding = System.Text.Encoding.ASCII;
            serialPort.Parity = ComCommon.GetEnumNameByParity(Config.XmlCounterConfig.ComParity);            //校验位
            serialPort.DataBits = Config.XmlCounterConfig.ComDataBits;            //数据位
            serialPort.StopBits = ComCommon.GetEnumNameByStopBits(Config.XmlCounterConfig.ComStopBits);      //停止位
        }
        public void linkReset()
        {
            try
            {
                String cmd = "2T" + System.Environment.NewLine;
                // On a closed port the full init-and-open sequence runs before the reset command
                // is written.
                if (serialPort.IsOpen)
                {
                    serialPort.Write(cmd);
                    LogTool.WriteSysLog("DefaultCom 设置清零");
                }
                else
                {
                    linkInit();
                    linkCom();
                    if (serialPort.IsOpen)
                    {
                        serialPort.Write(cmd);
                        LogTool.WriteSysLog("DefaultCom 设置清零");
                    }
                    else
                    {
                        LogTool.WriteSysLog("DefaultCom Com打开失败");
                    }
                }
            }
            catch (Exception e)
            {
                LogTool.WriteSysLog("DefaultCom 清零异常 ：" + e.StackTrace);
            }
        }
        public void linkComCloseCancel()
        {
            // Closes the port but leaves the worker running; it keeps sleeping and raising the
            // event with the last Meter.
            serialPort.Dispose();
            serialPort.Close();
        }
        public void linkComClose()
        {
            // Unlike linkComCloseCancel, this also asks the worker loop to stop.
            serialPort.Dispose();
            serialPort.Close();
            Cancel();
        }

        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {

            while (true)
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }

                if (serialPort.IsOpen)
                {
                    int i = 0;
                    string[] arySplits;
                    int bytes = 0;
                    bytes = serialPort.BytesToRead;                            //1. 获取串口缓冲区字节
                    byte[] buffer = new byte[bytes];                   //2. 缓冲区大小
                    serialPort.Read(buffer, 0, bytes);                        //3. 将串口中的数据读到缓冲区
                    // The buffer holds only the current read, so a token split across two reads is
                    // not joined.
                    receiveBuffer.Remove(0, receiveBuffer.Length);
                    string receiveStr = string.Empty;
                    receiveStr = System.Text.Encoding.ASCII.GetString(buffer);
                    Console.WriteLine(receiveStr);
                    receiveBuffer.Append(receiveStr);
                    if (receiveBuffer.Length > 0)
                    {
                        string rcvString = string.Empty;
                        arySplits = receiveBuffer.ToString().Trim().Split(' ');
                        // Scans from the end so the newest reading wins: if isExists accepts
                        // "1.20" and "1.35", the text "1.20 x 1.35" gives "1.35".
                        for (i = arySplits.Length - 1; i >= 0; i--)
                        {
                            if (i >= 0 && GlobalVars.isExists(arySplits[i]))
                            {
                                rcvString = arySplits[i];
                                break;
                            };

                        }
                        // When no token matches, Meter keeps its previous value.
                        if (rcvString.Length >= 1)
                        {
                            this.Meter = rcvString;
                            meterEvent(Meter, null);
                        }
                    }
                    Thread.Sleep(500);
                }
                else
                {
                    Thread.Sleep(500);
                }
                // Runs on every cycle, open port or not, so subscribers see the current Meter
                // about twice a second even without new data; after a match the event fires twice
                // in that cycle.
                meterEvent(Meter, null);
                Application.DoEvents();
            }

        }
    }


}
