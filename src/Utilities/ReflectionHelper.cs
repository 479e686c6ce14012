/*
 * Calls a public method by name on the DataContext of a WPF element through reflection. Both
 * overloads first check the element, its DataContext and the name. Each failed check, or a method
 * that can't be found, writes a line to the trace output and returns without calling anything,
 * with null from the overload that returns a value.
 */
using System;
using System.Linq;
using System.Windows;
using System.Reflection;

namespace Siemens.Common.UI.Utilities
{
    public static class ReflectionHelper
    {
        public static void CallMethod(FrameworkElement fe, string methodName)
        {
            if (fe == null)
            {
                Trace("FrameworkElement is null.");
                return;
            }
            if (fe.DataContext == null)
            {
                Trace("DataContext is null.");
                return;
            }
            if (string.IsNullOrEmpty(methodName))
            {
                Trace("method name is empty or null.");
                return;
            }
            // The empty type array selects only the overload that takes no parameters.
            MethodInfo mi = fe.DataContext.GetType().GetMethod(methodName, new Type[0]);
            if (mi == null)
            {
                Trace("method not found.");
                return;
            }
            mi.Invoke(fe.DataContext, null);
        }

        public static object CallMethod(FrameworkElement fe, string methodName, params object[] list)
        {
            if (fe == null)
            {
                Trace("FrameworkElement is null.");
                return null;
            }
            if (fe.DataContext == null)
            {
                Trace("DataContext is null.");
                return null;
            }
            if (string.IsNullOrEmpty(methodName))
            {
                Trace("method name is empty or null.");
                return null;
            }
            // Looks up by name alone, which throws AmbiguousMatchException if several public
            // methods share that name.
            MethodInfo mi = fe.DataContext.GetType().GetMethod(methodName);
            if (mi == null)
            {
                Trace("method not found.");
                return null;
            }
            // Only the argument count is compared; argument types are left for Invoke to check.
            if (mi.GetParameters().Count() != list.Count())
            {
                Trace("method parameter count does not match.");
                return null;
            }
            // Returns what the invoked method returns, which is null for a void method.
            return mi.Invoke(fe.DataContext, list);
        }

        private static void Trace(string message)
        {
            System.Diagnostics.Trace.WriteLine("ReflectionHelper error: Attempt to call ViewModel method failed;" + message);
        }
    }

}
