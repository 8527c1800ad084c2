// Stand-in for Unity's engine (UnityEngine): AndroidJavaClass/AndroidJavaObject; no activity here, calls are printed.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        readonly string name;

        public AndroidJavaObject(string className, params object[] args)
        {
            name = className;
        }

        public void Call(string methodName, params object[] args)
        {
            Print(methodName, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            Print(methodName, args);
            // This always returns default(T), where Unity returns the result of the Java method.
            return default(T);
        }

        public T GetStatic<T>(string fieldName)
        {
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(name + "." + fieldName) : default(T);
        }

        void Print(string methodName, object[] args)
        {
            Console.WriteLine("[Android] " + name + "." + methodName + "(" + string.Join(", ", args) + ")");
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
