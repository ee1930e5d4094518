/*
 * Turns the integer codes stored in the serial settings into SerialPort enum values for the port
 * classes.
 */
using System.IO.Ports;

namespace RalleRo.ClassLibrary.ComUtils
{
    public class ComCommon
    {
        public ComCommon()
        {
        }

        /// <summary>
        /// 奇偶校验
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>

        public static Parity GetEnumNameByParity(int num)
        {
            // 0 to 4 map to None, Odd, Even, Mark and Space in that order; any other number falls
            // back to None.
            Parity p = Parity.None;
            if (num == 0)
            {
                p = Parity.None;
            }
            if (num == 1)
            {
                p = Parity.Odd;
            }
            if (num == 2)
            {
                p = Parity.Even;
            }
            if (num == 3)
            {
                p = Parity.Mark;
            }
            if (num == 4)
            {
                p = Parity.Space;
            }
            return p;
        }

        /// <summary>
        /// 停止位
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public static StopBits GetEnumNameByStopBits(int num)
        {
            // 0 to 3 map to None, One, Two and OnePointFive, so 3 means 1.5 stop bits, not three;
            // any other number falls back to None.
            StopBits p = StopBits.None;
            if (num == 0)
            {
                p = StopBits.None;
            }
            if (num == 1)
            {
                p = StopBits.One;
            }
            if (num == 2)
            {
                p = StopBits.Two;
            }
            if (num == 3)
            {
                p = StopBits.OnePointFive;
            }
            return p;
        }

    }
}
