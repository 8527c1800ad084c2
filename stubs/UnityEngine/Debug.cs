// Stand-in for Unity's engine (UnityEngine): Debug, printing one line per message to stdout.
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Print("[Log] ", message);
        }

        public static void LogError(object message)
        {
            Print("[Error] ", message);
        }

        public static void LogException(Exception exception)
        {
            // Names the first method outside the framework, i.e. the script (or stub) that failed.
            MethodBase site = new StackTrace(exception).GetFrames().Select(f => f.GetMethod())
                .FirstOrDefault(m => m?.DeclaringType != null && !(m.DeclaringType.Namespace ?? "").StartsWith("System"));
            Print("[Exception] ", exception.GetType().Name + ": " + exception.Message
                + (site == null ? "" : " (at " + site.DeclaringType.FullName + "." + site.Name + ")"));
        }

        static void Print(string prefix, object message)
        {
            Console.WriteLine(prefix + (message ?? "Null").ToString().Replace("\r", "").Replace("\n", " "));
        }
    }
}
