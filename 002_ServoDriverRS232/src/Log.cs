/*
 * Holds one log record: a sequence number, a level, a creation time, a module name and the message
 * text.
 */
using System;

namespace ServoDriverRS232
{
    public class Log
    {
        public int ID
        {
            get;
            set;
        }

        public LogLevel Level
        {
            get;
            set;
        }

        public DateTime GenerateTime
        {
            get;
            set;
        }

        public string ModelName
        {
            get;
            set;
        }

        public string MessageContent
        {
            get;
            set;
        }

        public Log(int id, LogLevel level, DateTime dateTime, string modelName, string message)
        {
            this.ID = id;
            this.Level = level;
            this.GenerateTime = dateTime;
            this.ModelName = modelName;
            this.MessageContent = message;
        }
        /// <summary>
        /// ReadLog uses this parameterless form and then fills each property from a parsed line.
        /// </summary>
        public Log()
        { }
    }
}
