/*
 * Exposes the unit labels for roll parameters as static strings, each fetched from StringTable by
 * a fixed key.
 */
using System.Linq;

namespace RalleRo.ClassLibrary.SyncUtils.Models
{
    /// <summary>
    /// 卷布参数单位
    /// </summary>
    public static class RollArgumentUnit
    {
        /// <summary>
        /// 长度（Length）--(单位：厘米)
        /// </summary>
        public static string ArgumentCM
        {
            // No field caches the text, so every read calls Lookup again.
            get { return StringTable.Lookup(-1593536392); }
            // The setter is empty, so assigned values are dropped and the getter's result never
            // depends on them.
            set { }
        }

        /// <summary>
        /// 门幅（Width）--(单位：厘米)
        /// </summary>
        public static string ArgumentMM
        {
            get { return StringTable.Lookup(-1593536397); }
            set { }
        }
        /// <summary>
        /// 缸差等级（Chromatism）--(单位：1-5)
        /// </summary>
        public static string ArgumentBatchGrade
        {
            get { return StringTable.Lookup(-1593536378); }
            set { }
        }

        /// <summary>
        /// 净重（Net Weight）--(单位：千克KG)
        /// </summary>
        public static string ArgumentWeight
        {
            get { return StringTable.Lookup(-1593536353); }
            set { }
        }

 
    }
}
