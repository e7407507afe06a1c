using System;

namespace ServoDriverRS232
{
    /// <summary>
    /// 用于定义命令
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public class CommuicationCommandAttribute : Attribute
    {
        /// <summary>
        /// 命令文本
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 命令集合
        /// </summary>
        public int Command { get; set; }

        /// <summary>
        /// 命令处理模式
        /// </summary>
        public int Mode { get; set; }
    }
}
