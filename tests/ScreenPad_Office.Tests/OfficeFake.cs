using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace ScreenPad_Office.Tests
{
    /// <summary>
    /// A fake of any of Office's interfaces. A property or indexer reads back what was set on it,
    /// else a fake of its own type (the same one each time) or the type's default; an event keeps
    /// its handler, and every other call is kept with its arguments.
    /// </summary>
    internal class OfficeFake : RealProxy
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private readonly Dictionary<string, Delegate> handlers = new Dictionary<string, Delegate>();
        public readonly Dictionary<string, object[]> Calls = new Dictionary<string, object[]>();

        private OfficeFake(Type type) : base(type) { }

        /// <summary>
        /// A new fake of T, with the given member names and values set on it.
        /// </summary>
        public static T New<T>(params object[] membersAndValues)
        {
            OfficeFake fake = new OfficeFake(typeof(T));
            for (int i = 0; i < membersAndValues.Length; i += 2)
            {
                fake.values[(string)membersAndValues[i]] = membersAndValues[i + 1];
            }
            return (T)fake.GetTransparentProxy();
        }

        /// <summary>
        /// Gives the plugin the fake as its Office application and hooks the plugin's events on it,
        /// as the plugin's Initial...ComObject does once Office answers.
        /// </summary>
        public static void Attach(object plugins, string applicationField, object application, string setEvents)
        {
            plugins.GetType().GetField(applicationField, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(plugins, application);
            plugins.GetType().GetMethod(setEvents, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(plugins, null);
        }

        public static OfficeFake Of(object fake)
        {
            return (OfficeFake)RemotingServices.GetRealProxy(fake);
        }

        public void Raise(string eventName, params object[] args)
        {
            handlers[eventName].DynamicInvoke(args);
        }

        public override IMessage Invoke(IMessage message)
        {
            IMethodCallMessage call = (IMethodCallMessage)message;
            MethodInfo method = (MethodInfo)call.MethodBase;
            string member = method.Name.Substring(method.Name.IndexOf('_') + 1);
            object result = null;
            if (method.Name.StartsWith("add_"))
            {
                handlers[member] = (Delegate)call.Args[0];
            }
            else if (method.Name.StartsWith("set_"))
            {
                values[Key(member, call.Args, call.ArgCount - 1)] = call.Args[call.ArgCount - 1];
            }
            else if (method.Name.StartsWith("get_"))
            {
                string key = Key(member, call.Args, call.ArgCount);
                if (!values.TryGetValue(key, out result) && method.ReturnType.IsInterface)
                {
                    values[key] = result = new OfficeFake(method.ReturnType).GetTransparentProxy();
                }
            }
            else
            {
                Calls[method.Name] = call.Args;
            }
            if (result == null && method.ReturnType.IsValueType && method.ReturnType != typeof(void))
            {
                result = Activator.CreateInstance(method.ReturnType);
            }
            return new ReturnMessage(result, call.Args, call.ArgCount, call.LogicalCallContext, call);
        }

        private static string Key(string member, object[] args, int count)
        {
            return count == 0 ? member : member + "[" + string.Join(",", args.Take(count)) + "]";
        }
    }
}
