/*
 * Attribute that tags a property with a CommuicationDirection, given to the constructor and
 * exposed through Direction; it is declared inheritable and allowed once per property.
 */
using System;

namespace ServoDriverRS232
{
    /// <summary>
    /// 用于定义发送模式
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public class CommuicationDirectionAttribute : Attribute
    {
        /// <summary>
        /// 通讯方式
        /// </summary>
        public CommuicationDirection Direction { get; set; }

        public CommuicationDirectionAttribute(CommuicationDirection direction)
        {
            this.Direction = direction;
        }
    }
}
