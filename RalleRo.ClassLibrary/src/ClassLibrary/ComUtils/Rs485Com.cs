/*
 * Holds three IComCls meter readers that poll a device over a serial line from a BackgroundWorker
 * and publish each reading as the string Meter through threadMeterEvent, with Meter as sender.
 * Each follows the same order: linkInit configures a new port from the counter configuration,
 * linkCom opens it, makes an opening write and starts the loop, and linkReset sends the configured
 * reset command and then sets the poll command to the configured read command. The isResetting
 * flag pauses polling and reply parsing while a reset runs. The classes differ in what they send
 * each cycle and how they decode the reply.
 */
using log4net;
using System;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

namespace RalleRo.ClassLibrary.ComUtils
{
    /// <summary>
    /// Sends the configured hex command every cycle and decodes a 12-byte reply into a distance
    /// with a unit suffix.
    /// </summary>
    public class Rs485Com : IComCls
    {
        private ILog log = LogManager.GetLogger("Com");
        private string meter;            //米数
        private string unit;            //单位
        private SerialPort serialPort = new SerialPort();
        private StringBuilder receiveBuffer = new StringBuilder();
        private BackgroundWorker worker = new BackgroundWorker();
        private BackgroundWorker heartbeatWorker = new System.ComponentModel.BackgroundWorker();     // 使用Com类心跳
        private EventHandler meterEvent;
        /// <summary>
        /// Set by linkReset for its duration; the worker loop and do_com_receive check it so
        /// polling and reply parsing stay out of the reset exchange.
        /// </summary>
        private bool isResetting;             //是否在处理清零命令
        /// <summary>
        /// Space-separated hex bytes to send, such as "01 03 0A"; empty until the first linkReset
        /// sets it to ReadCommand.
        /// </summary>
        private string command = string.Empty;

        public string Meter { get { return meter; } set { meter = value; } }

        public string Unit { get { return unit; } set { unit = value; } }


        private static object lockObject = new object();
        /// <summary>
        /// Lock-free add and remove: each retries CompareExchange until it replaces the exact
        /// delegate it read, so concurrent subscriptions are not lost.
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

        /// <summary>
        /// Only requests cancellation; the loop notices within about one 100 ms cycle.
        /// </summary>
        public void Cancel()
        {
            worker.CancelAsync();
        }

        public void linkCom()
        {
            try
            {
                worker.WorkerSupportsCancellation = true;
                worker.DoWork -= new DoWorkEventHandler(Worker_DoWork);
                worker.DoWork += new DoWorkEventHandler(Worker_DoWork);

                // Meter starts at "0" each time the port is opened.
                Meter = "0";
                try
                {
                    // A failed open is only logged here, so open failures never reach the outer
                    // catch that swaps in a new port.
                    serialPort.Open();
                    String cmd = Unit + "1G" + System.Environment.NewLine;
                    if (serialPort.IsOpen) serialPort.Write(cmd);
                }
                catch (Exception ex)
                {
                    log.Info(ex);
                }
            }
            catch (Exception e)
            {
                serialPort = new SerialPort();
                log.Info("com连接失败：" + e.Message, e);
                LogTool.WriteSysLog(e.StackTrace);
            }
            // Waits 200 ms before starting the loop; a loop already running is left alone.
            Thread.Sleep(200);               //延时
            if (!worker.IsBusy) worker.RunWorkerAsync();                //启动多线程

        }
        //初始化协议参数
        public void linkInit()
        {
            // This Unit goes into linkCom's opening command "AA1G" plus a newline; the reply
            // parser derives its own unit and does not read this field.
            this.Unit = "AA";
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
        //发送重置命令
        public void linkReset()
        {
            try
            {
                // While set, the worker sends nothing and the reply read after SendCommand is
                // skipped, so the reset reply stays in the buffer for the next poll.
                isResetting = true;
                string iniCommand = Config.XmlCounterConfig.ResetCommand;
                command = iniCommand;
                if (serialPort.IsOpen)
                {
                    // With the port open, the reset command goes out through SendCommand, so it
                    // must be space-separated hex as well.
                    SendCommand();
                }
                else
                {
                    // A closed port is rebuilt and reopened first; linkCom also starts the worker
                    // if it is not running.
                    linkInit();
                    linkCom();
                    if (serialPort.IsOpen)
                    {
                        //初始化
                        SendCommand();
                        LogTool.WriteSysLog("Rs485Com 设置清零");
                    }
                    else
                    {
                        LogTool.WriteSysLog("Rs485Com Com打开失败");
                    }
                }
                isResetting = false;
                // From here on the worker polls with ReadCommand; before the first reset the
                // command is empty, so each poll throws while parsing and is logged.
                command = Config.XmlCounterConfig.ReadCommand;
            }
            catch (Exception e)
            {
                LogTool.WriteSysLog("Rs485Com 清零异常 ：" + e.StackTrace);
            }
        }

        public void linkComCloseCancel()
        {
            // Closes the port but keeps the worker alive; it idles because IsOpen is false.
            serialPort.Dispose();
            serialPort.Close();
        }

        public void linkComClose()
        {
            serialPort.Dispose();
            serialPort.Close();
            // Also requests the worker to stop; it exits at its next cancellation check.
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
                try
                {
                    // A 100 ms pause per cycle sets the polling rate; an exception from one poll
                    // is logged and the loop continues.
                    if (serialPort.IsOpen && !isResetting)                              //串口打开，且不是在操作清零
                    {
                        Thread.Sleep(100);
                        SendCommand();
                    }
                }
                catch (Exception ex)
                {
                    log.Info(ex);
                }
                Application.DoEvents();
            }
        }
        /// <summary>
        /// 发送数据
        /// </summary>

        private void SendCommand()
        {
            // Each space-separated token is parsed as one base-16 byte, so "01 03 0A" gives {0x01,
            // 0x03, 0x0A}; the += adds to a zero element and acts as a plain assignment.
            string[] hexBytes = command.Split(' ');
            byte[] bytes = new byte[hexBytes.Length];
            int index = 0;
            foreach (string hexByte in hexBytes)
            {
                bytes[index] += Convert.ToByte(hexByte, 16);
                index++;
            }
            serialPort.Write(bytes, 0, bytes.Length);
            // The reply is read right after the write, so only bytes already buffered are seen; a
            // reply still in transit is picked up on the next cycle.
            do_com_receive();
        }
        /// <summary>
        ///接收响应 
        /// </summary>
        private void do_com_receive()
        {
            if (serialPort.IsOpen && !isResetting)
            {
                try
                {

                    // Takes everything buffered at once; with nothing waiting the array is empty
                    // and Meter is left as it was.
                    byte[] buffer = new byte[serialPort.BytesToRead];
                    serialPort.Read(buffer, 0, buffer.Length);
                    if (buffer.Length != 0)
                    {
                        byte[] data = buffer;
                        string a = string.Empty;
                        foreach (byte item in data)
                        {
                            // Each byte becomes two hex digits, so n bytes give 2n characters:
                            // {0x02, 0xFF} gives "02FF".
                            string str = String.Format("{0:X2}", item);
                            a = a + str;
                        }

                        string rd = string.Empty;
                        string rcv = string.Empty;
                        rcv = string.Empty;
                        // Only the last 24 hex characters, the last 12 bytes, are decoded, so
                        // older data ahead of them in the same read is ignored; a shorter read
                        // leaves rd empty and Meter unchanged.
                        if (a.Length >= 24)
                        {
                            rd = a.Trim().Substring(a.Length - 24);
                        }


                        if (rd.Length == 24)
                        {
                            if (rd.StartsWith("02FF"))
                            {
                                // Hex characters 8 and 9 (byte 4) choose unit and divisor: "80"
                                // gives AA, "81" gives BB, anything else AA; "FF" divides by 100,
                                // any other value by 10.
                                String position = rd.Substring(8, 2);
                                String unit = position.StartsWith("80") ? "AA" : (position.StartsWith("81") ? "BB" : "AA");
                                //测量距离
                                int length = position.EndsWith("FF") ? 100 : 10;
                                // Characters 10 to 15 (bytes 5 to 7) form a hexadecimal integer:
                                // for rd "02FF000080" + "0004D2" + "00000000", 0x0004D2 is 1234,
                                // position "80" gives divisor 10 and unit AA, so Meter becomes
                                // "123.4AA1G".
                                rd = System.Convert.ToString(System.Convert.ToDouble(Int32.Parse(rd.Substring(10, 6), System.Globalization.NumberStyles.AllowHexSpecifier)) / System.Convert.ToDouble(length)) + unit + "1G";

                                Meter = rd;

                            }


                        }
                    }

                }
                catch (Exception ex)
                {
                    log.Info(ex);
                }
            }
            // Raised after every send, whether or not a new value was decoded, so subscribers get
            // the current Meter about every 100 ms; a handler must already be subscribed, since
            // the delegate is invoked directly.
            meterEvent(Meter, null);
            Application.DoEvents();
        }

    }

    /// <summary>
    ///工作台或台车3的Rs485 
    /// </summary>
    public class Rs485Santen : IComCls
    {
        private ILog log = LogManager.GetLogger("Com");
        private string meter;            //米数
        private string unit;            //单位
        private SerialPort serialPort = new SerialPort();
        private StringBuilder receiveBuffer = new StringBuilder();
        private BackgroundWorker worker = new BackgroundWorker();
        private BackgroundWorker heartbeatWorker = new System.ComponentModel.BackgroundWorker();     // 使用Com类心跳
        private EventHandler meterEvent;
        private bool isResetting;             //是否在处理清零命令
        private string command = string.Empty;

        public string Meter { get { return meter; } set { meter = value; } }

        public string Unit { get { return unit; } set { unit = value; } }


        private static object lockObject = new object();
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
            worker.CancelAsync();
        }

        /// <summary>
        /// Same open-and-start sequence as Rs485Com.linkCom, but the opening write is the same
        /// one-byte 0x20 poll that SendCommand uses, not Unit plus "1G".
        /// </summary>
        public void linkCom()
        {
            try
            {
                worker.WorkerSupportsCancellation = true;
                worker.DoWork -= new DoWorkEventHandler(Worker_DoWork);
                worker.DoWork += new DoWorkEventHandler(Worker_DoWork);

                Meter = "0";
                try
                {
                    serialPort.Open();

                    if (serialPort.IsOpen)
                    {
                        string str = System.Text.Encoding.ASCII.GetString(new byte[] { (byte)0x20 });
                        serialPort.Write(str);
                    }

                }

                catch (Exception ex)
                {
                    log.Info(ex);
                }
            }
            catch (Exception e)
            {
                serialPort = new SerialPort();
                log.Info("com连接失败：" + e.Message, e);
                LogTool.WriteSysLog(e.StackTrace);
            }
            Thread.Sleep(200);               //延时
            if (!worker.IsBusy) worker.RunWorkerAsync();                //启动多线程

        }
        //  发送命令
        public void linkInit()
        {
            // Unit is set but never sent by this class.
            this.Unit = "93"; //SANTEN原点返回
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
        //发送重置命令
        public void linkReset()
        {
            try
            {
                isResetting = true;
                string iniCommand = Config.XmlCounterConfig.ResetCommand;
                command = iniCommand;
                if (serialPort.IsOpen)
                {
                    // With the port open, SendCommand sends the fixed poll byte, so the configured
                    // ResetCommand is not written on this path.
                    SendCommand();
                }
                else
                {
                    linkInit();
                    linkCom();
                    if (serialPort.IsOpen)
                    {
                        //初始化
                        serialPort.Write(iniCommand);
                        LogTool.WriteSysLog("Rs485Com 设置清零");
                    }
                    else
                    {
                        LogTool.WriteSysLog("Rs485Com Com打开失败");
                    }
                }
                isResetting = false;
                // command is stored, but SendCommand in this class never reads it.
                command = Config.XmlCounterConfig.ReadCommand;
            }
            catch (Exception e)
            {
                LogTool.WriteSysLog("Rs485Com 清零异常 ：" + e.StackTrace);
            }
        }

        public void linkComCloseCancel()
        {
            serialPort.Dispose();
            serialPort.Close();
        }

        public void linkComClose()
        {
            serialPort.Dispose();
            serialPort.Close();
            Cancel();
        }
        // 发送命令
        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {

            while (true)
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }
                try
                {
                    if (serialPort.IsOpen && !isResetting)                              //串口打开，且不是在操作清零
                    {
                        Thread.Sleep(100);
                        SendCommand();
                    }
                }
                catch (Exception ex)
                {
                    log.Info(ex);
                }
                Application.DoEvents();
            }
        }
        private void SendCommand()
        {
            // Every poll is the same single byte, whatever command holds.
            byte[] bytes = new byte[] { (byte)0x20};
            serialPort.Write(bytes, 0, bytes.Length);
            System.Console.WriteLine("Start{0}:", bytes[0].ToString());
            do_com_receive();
        }
        /// <summary>
        ///接收响应 
        /// </summary>
        private void do_com_receive()
        {
            // Skipped while isResetting is set, but the event at the end still fires.
            if (serialPort.IsOpen && !isResetting)
            {
                try
                {

                    byte[] buffer = new byte[serialPort.BytesToRead];
                    serialPort.Read(buffer, 0, buffer.Length);
                    if (buffer.Length != 0)
                    {
                        byte[] data = buffer;
                        string a = string.Empty;
                        double b = 0; // 距离值
                        foreach (byte item in data)
                        {
                            // Bytes are written as decimal numbers with no separator, so {1, 45}
                            // becomes "145" and a lone byte 45 gives "45".
                            string str = String.Format("{0}", item);
                            a = a + str;
                        }
                        // A reply that is exactly the one byte 45 returns at once, skipping the
                        // event at the end of the method.
                        if (a == "45")
                        {
                            return;
                        }
                        else
                        {
                            // Takes characters 3 to 6 of the decimal string; a reply shorter than
                            // seven characters throws here and is logged, leaving Meter unchanged.
                            string result = a.Replace(" ", "").ToString().Trim().Substring(3, 4); // 取中间3001 标识有制品
                            if (a.Contains("28") || result == "3001")   // 57:1006没有数据，28:3008制品不有
                            {
                                // These replies report "(0)" instead of a value.
                                Meter = "(0)";
                                meterEvent(Meter, null);
                            }
                            else
                            {

                                // Each byte becomes a short so the arithmetic below works on plain
                                // numbers; Take(data.Length) keeps all of them.
                                short[] bAry = data.Take(data.Length).Select(n => Convert.ToInt16(n)).ToArray();
                                int digits = 0;
                                // Bytes 7 and 8 give tens and units; bytes 9 to 11 give thousands,
                                // hundreds and tens unless the byte is 88 or 89, which instead
                                // sets one or two decimal places; a reply under 12 bytes throws
                                // and is logged.
                                b += bAry[7] * 10 + bAry[8];
                                for (int i = 9; i <= 11; i++) // 10,11,12 position
                                {
                                    if (bAry[i] >= 88) //决定小数点在哪里
                                    {
                                        if (bAry[i] == 88) digits = 1;
                                        if (bAry[i] == 89) digits = 2;
                                    }
                                    else
                                    {
                                        if (i == 9)
                                        {
                                            b += bAry[i] * 1000;
                                        }
                                        if (i == 10)
                                        {
                                            b += bAry[i] * 100;
                                        }
                                        if (i == 11)
                                        {
                                            b += bAry[i] * 10;
                                        }
                                    }
                                }
                                // Example: bytes 7 to 11 = 3, 4, 5, 88, 2 give 34 + 5000 + 20 =
                                // 5054 with one decimal place, so Meter is "(505.4)"; a byte of 90
                                // or more adds nothing and sets no decimal place.
                                b /= Math.Pow(10, digits);
                                Meter = "(" + b.ToString() + ")";
                                System.Console.WriteLine("{0}B", Meter);
                                // The event fires here and again at the end of the method, so a
                                // decoded value reaches subscribers twice per poll.
                                meterEvent(Meter, null);
                                b = 0;
                            }


                        }
                    }

                }
                catch (Exception ex)
                {
                    log.Info(ex);
                }
            }
            // Runs after every poll except the early return above, including when nothing was
            // read.
            meterEvent(Meter, null);            //触发事件
        }

    }

    // Sundear RS485 RTA-05A
    public class SundearCom : IComCls
    {
        private ILog log = LogManager.GetLogger("Com");
        private string meter;            //米数
        private string unit;            //单位
        private SerialPort serialPort = new SerialPort();
        private StringBuilder receiveBuffer = new StringBuilder();
        private BackgroundWorker worker = new BackgroundWorker();
        private BackgroundWorker heartbeatWorker = new System.ComponentModel.BackgroundWorker();     // 使用Com类心跳
        private EventHandler meterEvent;
        private bool isResetting;             //是否在处理清零命令
        private string command = string.Empty;

        public string Meter { get { return meter; } set { meter = value; } }

        public string Unit { get { return unit; } set { unit = value; } }


        private static object lockObject = new object();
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
            worker.CancelAsync();
        }

        public void linkCom()
        {
            try
            {
                worker.WorkerSupportsCancellation = true;
                worker.DoWork -= new DoWorkEventHandler(Worker_DoWork);
                worker.DoWork += new DoWorkEventHandler(Worker_DoWork);

                Meter = "0";
                try
                {
                    serialPort.Open();
                    String cmd = Unit + "1G" + System.Environment.NewLine;
                    if (serialPort.IsOpen) serialPort.Write(cmd);
                }
                catch (Exception ex)
                {
                    log.Info(ex);
                }
            }
            catch (Exception e)
            {
                serialPort = new SerialPort();
                log.Info("com连接失败：" + e.Message, e);
                LogTool.WriteSysLog(e.StackTrace);
            }
            Thread.Sleep(200);               //延时
            if (!worker.IsBusy) worker.RunWorkerAsync();                //启动多线程

        }
        //初始化协议参数
        public void linkInit()
        {
            this.Unit = "AA";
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

        /// <summary>
        /// Same sequence as Rs485Com.linkReset: the reset command is sent while isResetting is set,
        /// then ReadCommand becomes the poll command.
        /// </summary>
        public void linkReset()
        {
            try
            {
                isResetting = true;
                string iniCommand = Config.XmlCounterConfig.ResetCommand;
                command = iniCommand;
                if (serialPort.IsOpen)
                {
                    // As in Rs485Com, the reset command must be space-separated hex, and its reply
                    // is not read while isResetting is set.
                    SendCommand();
                }
                else
                {
                    linkInit();
                    linkCom();
                    if (serialPort.IsOpen)
                    {
                        //初始化
                        SendCommand();
                        LogTool.WriteSysLog("SundearCom 设置清零");
                    }
                    else
                    {
                        LogTool.WriteSysLog("SundearCom Com打开失败");
                    }
                }
                isResetting = false;
                command = Config.XmlCounterConfig.ReadCommand;
            }
            catch (Exception e)
            {
                LogTool.WriteSysLog("Rs485Com 清零异常 ：" + e.StackTrace);
            }
        }

        public void linkComCloseCancel()
        {
            serialPort.Dispose();
            serialPort.Close();
        }

        public void linkComClose()
        {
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
                try
                {
                    if (serialPort.IsOpen && !isResetting)                              //串口打开，且不是在操作清零
                    {
                        // 300 ms between polls, slower than the other two readers.
                        Thread.Sleep(300);
                        SendCommand();
                    }
                }
                catch (Exception ex)
                {
                    log.Info(ex);
                }
                Application.DoEvents();
            }
        }

        // 1 发送数据
        private void SendCommand()
        {
            // Same hex parsing as Rs485Com: "01 03" becomes {0x01, 0x03}, and an empty command
            // throws before anything is written.
            string[] commandParts = command.Split(' ');
            int index = 0;
            byte[] bytes = new byte[commandParts.Length];
            foreach (string hexByte in commandParts)
            {
                bytes[index] += Convert.ToByte(hexByte, 16);
                index++;
            }
            
            serialPort.Write(bytes, 0, bytes.Length);
            do_com_receive();
        }

        // 2 接收响应    
        private void do_com_receive()
        {
            if (serialPort.IsOpen && !isResetting)
            {
                try
                {
                    byte[] buffer = new byte[serialPort.BytesToRead];
                    serialPort.Read(buffer, 0, buffer.Length);
                    if (buffer.Length != 0)
                    {
                        // Decodes with Encoding.Default, the system's current code page, rather
                        // than ASCII; for the reply "01+001.23" plus a carriage return, Meter
                        // becomes "+001.23".
                        string b = System.Text.Encoding.Default.GetString(buffer);
                        // Needs at least 9 characters. The seven characters after the first two
                        // become Meter. A shorter reply keeps the old Meter but still raises the
                        // event.
                        if (b.Length > 8) this.Meter = b.Substring(2, 7);
                        System.Console.WriteLine("测量成功{0}=={1}len={2}", b, Meter, b.Length);
                        meterEvent(Meter, null);
                    }
                    else
                    {
                        // No event is raised when nothing was buffered, unlike the other two
                        // readers.
                        System.Console.WriteLine("测量失败1=={0}", Meter);
                    }
                }
                catch (Exception ex)
                {
                    log.Info(ex);
                }
            }
        }
    }
}
