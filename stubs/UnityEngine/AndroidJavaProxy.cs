// Stand-in for Unity's UnityEngine.AndroidJavaProxy: a C# object that Java holds as a listener and
// calls by method name through Invoke.
using System;
using System.Reflection;

namespace UnityEngine
{
    public class AndroidJavaProxy
    {
        /// <summary>
        /// Resolves the Java interface as AndroidJavaClass does, so a missing one throws.
        /// </summary>
        public AndroidJavaProxy(string javaInterface)
        {
            new AndroidJavaClass(javaInterface);
        }

        /// <summary>
        /// Calls this object's public method of that name; an argument whose parameter is
        /// AndroidJavaObject is wrapped. Throws where there is no such method.
        /// </summary>
        public void Invoke(string methodName, object[] args)
        {
            MethodInfo method = GetType().GetMethod(methodName);
            if (method == null)
                throw new MissingMethodException(GetType().FullName, methodName);
            ParameterInfo[] parameters = method.GetParameters();
            for (int i = 0; i < args.Length; i++)
            {
                if (parameters[i].ParameterType == typeof(AndroidJavaObject))
                    args[i] = AndroidJavaObject.Wrap(args[i]);
            }
            method.Invoke(this, args);
        }
    }
}
