// Stand-in for the app's Java activity com.daltelor.xxgjs.MainWWActivity, the Android host that
// AndroidUtil talks to. The host cannot run here: this keeps every call it gets (the Java method
// name and its arguments), and answers a getter with the value the stand-in device holds for it,
// or "" where it holds none.
using System.Collections.Generic;

namespace UnityEngine
{
    public class MainWWActivity
    {
        public const string ClassName = "com.daltelor.xxgjs.MainWWActivity";

        public static readonly MainWWActivity Instance = new MainWWActivity();

        /// <summary>Each call received, in order: the method name and its arguments.</summary>
        public readonly List<KeyValuePair<string, object[]>> Calls = new List<KeyValuePair<string, object[]>>();

        /// <summary>What the stand-in device answers, by getter name (getIMEI, getStrCity...).</summary>
        public readonly Dictionary<string, string> Device = new Dictionary<string, string>();

        internal string Invoke(string methodName, object[] args)
        {
            Calls.Add(new KeyValuePair<string, object[]>(methodName, args));
            string value;
            return Device.TryGetValue(methodName, out value) ? value : string.Empty;
        }
    }
}
