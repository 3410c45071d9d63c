// Stand-in for Unity's Android bridge (UnityEngine.AndroidJavaObject and AndroidJavaClass): a host these
// machines lack. A Java class is the stand-in class whose full name is the Java name ($ read as +), and
// its members are called by name through reflection.
using System;
using System.Reflection;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        private readonly Type type;
        private readonly object instance;

        internal AndroidJavaObject(Type type, object instance)
        {
            this.type = type;
            this.instance = instance;
        }

        internal static AndroidJavaObject Wrap(object value)
        {
            return value == null ? null : new AndroidJavaObject(value.GetType(), value);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            // A Java enum's name() is the name of the C# enum member.
            if (instance is Enum && methodName == "name")
                return (T)(object)instance.ToString();
            return Result<T>(Invoke(methodName, args));
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Invoke(methodName, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return Result<T>(Invoke(methodName, args));
        }

        public T GetStatic<T>(string fieldName)
        {
            FieldInfo field = type.GetField(fieldName, BindingFlags.Public | BindingFlags.Static);
            if (field == null)
                throw new MissingFieldException(type.FullName, fieldName);
            return Result<T>(field.GetValue(null));
        }

        private object Invoke(string methodName, object[] args)
        {
            object[] javaArgs = Array.ConvertAll(args, arg => arg is AndroidJavaObject ? ((AndroidJavaObject)arg).instance : arg);
            foreach (MethodInfo method in type.GetMethods())
            {
                if (method.Name == methodName && method.IsStatic == (instance == null)
                    && method.GetParameters().Length == javaArgs.Length)
                    return method.Invoke(instance, javaArgs);
            }
            throw new MissingMethodException(type.FullName, methodName);
        }

        private static T Result<T>(object value)
        {
            if (typeof(T) == typeof(AndroidJavaObject))
                return (T)(object)Wrap(value);
            return (T)value;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        /// <summary>
        /// Throws TypeLoadException for a name that is not there, as a missing class does on a device.
        /// </summary>
        public AndroidJavaClass(string className)
            : base(typeof(AndroidJavaClass).Assembly.GetType(className.Replace('$', '+'), true), null)
        {
        }
    }
}
