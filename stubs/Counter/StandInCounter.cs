// Stand-in for the length counter on the socket path (ReceiveClient): a TCP server on 127.0.0.1 that sends each client the running length as JSON readings.
using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace RalleRo.Counter
{
    public class StandInCounter
    {
        private readonly TcpListener listener;
        private readonly decimal metersPerSecond;
        private readonly int intervalMs;

        public StandInCounter(int port, decimal metersPerSecond, int intervalMs)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            this.metersPerSecond = metersPerSecond;
            this.intervalMs = intervalMs;
        }

        /// <summary>Arguments: port (6000, CommonConfig.SocketPort), meters per second (1), milliseconds between readings (500).</summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 6000;
            decimal speed = args.Length > 1 ? decimal.Parse(args[1], CultureInfo.InvariantCulture) : 1M;
            int interval = args.Length > 2 ? int.Parse(args[2]) : 500;
            new StandInCounter(port, speed, interval).Start();
            Console.WriteLine("counter on 127.0.0.1:" + port + ", " + speed + " m/s (Ctrl+C ends)");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                new Thread(() => Send(client)) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// One reading per send, as the counter reports it: {"event":"gasreport","instant_flow":length,"flow_unit":"m"};
        /// the length counts from the moment the client connected.
        /// </summary>
        private void Send(TcpClient client)
        {
            client.NoDelay = true;
            DateTime start = DateTime.Now;
            try
            {
                using (NetworkStream stream = client.GetStream())
                {
                    while (true)
                    {
                        decimal length = Math.Round((decimal)(DateTime.Now - start).TotalSeconds * metersPerSecond, 1);
                        byte[] reading = Encoding.UTF8.GetBytes("{\"event\":\"gasreport\",\"instant_flow\":" + length.ToString(CultureInfo.InvariantCulture) + ",\"flow_unit\":\"m\"}");
                        stream.Write(reading, 0, reading.Length);
                        Thread.Sleep(intervalMs);
                    }
                }
            }
            catch (Exception)
            {
                client.Close();
            }
        }
    }
}
