// Stand-in for Unity's Android bridge (AndroidJavaClass, AndroidJavaObject). There is no Java VM
// here: a class name reaches the stand-in of that Java class, if one is written (see
// MainWWActivity.cs), and a name with none gives no instance.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        internal readonly MainWWActivity target;

        internal AndroidJavaObject(MainWWActivity target)
        {
            this.target = target;
        }

        public void Call(string methodName, params object[] args)
        {
            target.Invoke(methodName, args);
        }

        public ReturnType Call<ReturnType>(string methodName, params object[] args)
        {
            return (ReturnType)(object)target.Invoke(methodName, args);
        }

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        private readonly string className;

        public AndroidJavaClass(string className) : base(null)
        {
            this.className = className;
        }

        /// <summary>Instance() of the app's activity gives its stand-in; anything else gives null.</summary>
        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
        {
            if (className == MainWWActivity.ClassName && methodName == "Instance")
            {
                return (ReturnType)(object)new AndroidJavaObject(MainWWActivity.Instance);
            }
            return default(ReturnType);
        }
    }
}
