using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace WebOrderModule.Tests {
    /// <summary>Reaches a form's private handlers and fields, as its own events and start would; shows forms and waits on their message loop.</summary>
    public static class Reflect {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>Calls a private method (the overload the arguments fit); an exception it throws comes out as itself.</summary>
        public static object Call(object target, string method, params object[] args) {
            args = args ?? new object[] { null };
            var found = target.GetType().GetMethods(All).Where(m => m.Name == method).ToList();
            var chosen = found.Count == 1 ? found[0] : found.First(m => Fits(m.GetParameters(), args));
            try {
                return chosen.Invoke(target, args);
            } catch (TargetInvocationException e) {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        static bool Fits(ParameterInfo[] parameters, object[] args) {
            return parameters.Length == args.Length && parameters.Select((p, i) => args[i] == null ? !p.ParameterType.IsValueType : p.ParameterType.IsInstanceOfType(args[i])).All(ok => ok);
        }

        /// <summary>Calls an event handler (sender null; EventArgs.Empty where the handler takes plain EventArgs, else null).</summary>
        public static void Click(object target, string handler) {
            var parameters = target.GetType().GetMethods(All).First(m => m.Name == handler).GetParameters();
            Call(target, handler, parameters.Select(p => p.ParameterType == typeof(EventArgs) ? (object)EventArgs.Empty : null).ToArray());
        }

        public static T Get<T>(object target, string field) { return (T)target.GetType().GetField(field, All).GetValue(target); }

        public static void Set(object target, string field, object value) { target.GetType().GetField(field, All).SetValue(target, value); }

        /// <summary>Shows the form modelessly (not in the taskbar) and returns it.</summary>
        public static T Shown<T>(T form) where T : Form { form.ShowInTaskbar = false; form.Show(); return form; }

        /// <summary>Runs the message loop until the condition holds (at most 20 s), then asserts it.</summary>
        public static void WaitFor(Func<bool> done) {
            for (var end = DateTime.Now.AddSeconds(20); !done() && DateTime.Now < end; Thread.Sleep(10)) Application.DoEvents();
            Assert.True(done());
        }
    }
}
