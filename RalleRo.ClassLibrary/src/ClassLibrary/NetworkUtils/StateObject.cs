using System.Net.Sockets;
using System.Text;

namespace RalleRo.ClassLibrary.NetworkUtils
{
    /// <summary>
    /// 异步接收状态
    /// </summary>
    public class StateObject
    {
        public Socket workSocket = null;
        public const int BufferSize = 1024;
        public byte[] buffer = new byte[BufferSize];
        public StringBuilder sb = new StringBuilder();
    }
}
