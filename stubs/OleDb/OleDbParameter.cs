// Stand-in for System.Data.OleDb.OleDbParameter (Mono has no OLE DB): a value, bound by position (the name is not used).
namespace System.Data.OleDb
{
    internal sealed class OleDbParameter
    {
        public OleDbParameter(string name, object value)
        {
            Value = value;
        }

        public object Value { get; set; }
    }
}
