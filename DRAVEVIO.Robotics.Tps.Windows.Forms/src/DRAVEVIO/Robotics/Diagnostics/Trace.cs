namespace DRAVEVIO.Robotics.Diagnostics
{
    /// <summary>
    /// Writes the library's diagnostic lines to the trace listeners of System.Diagnostics.
    /// </summary>
    internal static class Trace
    {
        public static void Write(string message)
        {
            System.Diagnostics.Trace.WriteLine(message);
        }
    }
}
