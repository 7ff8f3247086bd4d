/*
 * WindowsUserName formats the current account as user@machine. CheckEventSubscribers walks an
 * object's type hierarchy by reflection and logs a warning for each non-public field that holds a
 * delegate with subscribers. It lists each subscriber's target and method, which helps find
 * handlers that were never detached.
 */
using System;
using System.Reflection;

namespace Norrizo.Tools.Common
{
    public static class SystemTools
    {
        #region Get windows user information

        public static string WindowsUserName
        {
            get { return Environment.UserName + "@" + Environment.MachineName; }
        }
        #endregion

        #region CheckEventSubscribers

        public static void CheckEventSubscribers(object target)
        {
            // Walks from the runtime type up to Object, because private fields declared in a base
            // type are returned only by that base type's own Type.
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                // Non-public fields include the compiler-made backing fields of field-like events,
                // so an event declared without custom accessors is found here.
                FieldInfo[] events = type.GetFields(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic);
                MethodInfo[] methods = type.GetMethods();
                foreach (FieldInfo eventInfo in events)
                {
                    try
                    {
                        // A field that holds no delegate fails the cast, and a null one throws on
                        // GetInvocationList; the empty catch below skips both.
                        Delegate myDelegate = (Delegate)eventInfo.GetValue(target);

                        if (myDelegate.GetInvocationList().Length != 0)
                        {
                            string subscribers = "";
                            foreach (Delegate d in myDelegate.GetInvocationList())
                            {
                                subscribers += "[" + d.Target + "].[" + d.Method.ToString() + "]" + Environment.NewLine;
                            }
                            Log.Warning("Delegate still plugged",
                                        "object='" + target.ToString() + "'" + Environment.NewLine
                                        + "type='" + type.ToString() + "'" + Environment.NewLine
                                        + "event='" + eventInfo.Name + "'" + Environment.NewLine
                                        + "subscribers=" + Environment.NewLine + subscribers);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        #endregion

    }
}
