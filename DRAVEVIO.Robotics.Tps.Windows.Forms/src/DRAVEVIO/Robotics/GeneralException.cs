using System;

namespace DRAVEVIO.Robotics
{
    /// <summary>
    /// An error raised on purpose by TPS code; the library passes it on to its caller (ExceptionHandler.ReThrowException)
    /// where it only traces other exceptions.
    /// </summary>
    public class GeneralException : Exception
    {
        public GeneralException(string message) : base(message)
        {
        }
    }
}
