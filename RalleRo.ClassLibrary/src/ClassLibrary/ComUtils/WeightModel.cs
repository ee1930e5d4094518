/*
 * Carries one reading from the serial readers as their event sender: data is a decimal string or
 * "", Unit a label or "", and type is 1 or 2 depending on the reader.
 */
namespace RalleRo.ClassLibrary.ComUtils
{
    public class WeightModel
    {
        private string _data;
        private string _Unit;
        private int _type;

        public WeightModel() { }
        public string data
        {
            get { return _data; }
            set { _data = value; }
        }

        public string Unit
        {
            get { return _Unit; }
            set { _Unit = value; }
        }

        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
    }
}
