using System.Data.OleDb;

namespace RalleRo.Core.TypeDefine
{
    //this will be used to EXACTLY generate params for OleDb execuate command.
    public struct DBTypeContents
    {
        /// <summary>
        /// The OLE DB type used when a parameter is built from this description.
        /// </summary>
        public OleDbType type;
        /// <summary>
        /// The parameter size, for types that have a length.
        /// </summary>
        public int length;
        /// <summary>
        /// Whether the parameter may be sent as a database NULL.
        /// </summary>
        public bool canNull;
    }
}
