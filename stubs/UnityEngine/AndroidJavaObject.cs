// Stand-in for Unity's AndroidJavaObject, the bridge to the phone's Java side. Here it reaches the
// pay apps (Alipay, WeChat pay), which are not on this machine: a call prints what the pay app
// would get, and no payment is ever made, so an order stays unpaid.
using System;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        private readonly string className;

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
        }

        public void Call(string methodName, params object[] args)
        {
            Console.WriteLine("AndroidJavaObject " + className + "." + methodName + "(" + string.Join(", ", args.Select(a => a is AndroidJavaObject o ? o.className : a)) + ")");
        }
    }
}
