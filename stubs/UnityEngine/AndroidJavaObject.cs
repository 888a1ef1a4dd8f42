// Stand-in for Unity's Java bridge: in place of JNI, a Java class name names a C# class in stubs/, reached by reflection.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        readonly Type type;
        readonly object obj;

        internal AndroidJavaObject(Type type, object obj)
        {
            this.type = type;
            this.obj = obj;
        }

        public void CallStatic(string methodName, params object[] args) { Invoke(methodName, args); }
        public T CallStatic<T>(string methodName, params object[] args) { return Wrap<T>(Invoke(methodName, args)); }
        public T Call<T>(string methodName, params object[] args) { return Wrap<T>(Invoke(methodName, args)); }
        public T GetStatic<T>(string fieldName) { return Wrap<T>(type.GetField(fieldName).GetValue(null)); }
        /// <summary>
        /// Dispose does nothing in this stub, unlike Unity, where it releases the object's Java
        /// reference.
        /// </summary>
        public void Dispose() { }

        object Invoke(string methodName, object[] args)
        {
            object[] values = Array.ConvertAll(args, a => a is AndroidJavaObject j ? j.obj : a);
            return type.GetMethod(methodName, Type.GetTypeArray(values)).Invoke(obj, values);
        }

        static T Wrap<T>(object value)
        {
            if (typeof(T) == typeof(AndroidJavaObject))
                return (T)(object)new AndroidJavaObject(value.GetType(), value);
            return (T)value;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(typeof(AndroidJavaClass).Assembly.GetType(className, true), null) { }
    }
}
