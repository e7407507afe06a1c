/*
 * Builds a registry once, in the static constructor: each non-abstract type in this assembly that
 * carries CommuicationCommandAttribute is created through its parameterless constructor and, if it
 * is a DataBlock, stored under its Command byte. GetCommands returns a new array of those shared
 * instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ServoDriverRS232
{
    /// <summary>
    /// 通讯命令集合
    /// </summary>
    public static class CommunicationCommands
    {
        private static Dictionary<int, DataBlock> commands = new Dictionary<int, DataBlock>();

        static CommunicationCommands()
        {
            Type[] types = typeof(CommunicationCommands).Assembly.GetTypes();
            foreach (Type type in types)
            {
                if (!type.IsAbstract && type.IsDefined(typeof(CommuicationCommandAttribute), false))
                {
                    DataBlock command = Activator.CreateInstance(type) as DataBlock;
                    if (command != null)
                    {
                        // The key is the instance's Command, not the attribute's; two blocks with
                        // the same Command make Add throw, which fails the type initializer.
                        commands.Add(command.Command, command);
                    }
                }
            }
        }

        public static DataBlock[] GetCommands()
        {
            return commands.Values.ToArray();
        }
    }
}
