/*
 * Defines an attribute that holds one text description, set by the constructor and changeable
 * later through its property.
 */
using System;

namespace RalleRo.ClassLibrary.PrintRoll
{
    /// <summary>
    /// Without an AttributeUsage, it can mark any target, once each.
    /// </summary>
    public class CodeName : Attribute
    {
        public CodeName(string _description)
        {
            this.Description = _description;
        }

        private string description;

        /// <summary>
        /// 属性描述
        /// </summary>
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
    }
}
