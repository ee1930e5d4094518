using System;
using System.Runtime.ExceptionServices;
using DRAVEVIO.Robotics.Diagnostics;

namespace DRAVEVIO.Robotics.Tps.Resources
{
    /// <summary>
    /// Where the library's caught exceptions go. GenerateException and the handled kinds write the exception to the
    /// trace and the caller goes on with its fallback (null, -1, false, nothing drawn); ReThrowException passes a
    /// GeneralException on to the caller unchanged.
    /// </summary>
    internal static class ExceptionHandler
    {
        public static void GenerateException(object source, string method, Exception ex)
        {
            Write("[Error]", source, method, ex);
        }

        public static void HandleException(object source, string method, Exception ex)
        {
            Write("[Handled]", source, method, ex);
        }

        public static void TraceHandledSystemExceptions(object source, string method, Exception ex)
        {
            Write("[Handled]", source, method, ex);
        }

        public static void ReThrowException(object source, string method, GeneralException ex)
        {
            ExceptionDispatchInfo.Capture(ex).Throw();
        }

        /// <summary>
        /// The source is the object that caught the exception, or the name of its file in static code.
        /// </summary>
        private static void Write(string kind, object source, string method, Exception ex)
        {
            Trace.Write(kind + " " + ((source as string) ?? source.GetType().FullName) + "." + method + ": " + ex);
        }
    }
}
