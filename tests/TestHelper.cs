using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Monitor.Tests
{
    /// <summary>
    /// Starts the main window as Program does, and reaches its private members by reflection.
    /// </summary>
    static class TestHelper
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// Points the application-data folder at a new temporary folder and returns the
        /// KLSEMonitor folder inside it.
        /// </summary>
        public static string NewConfigFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "monitor-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
            return Path.Combine(folder, "KLSEMonitor");
        }

        /// <summary>
        /// Sends the program's web requests through the given proxy port. A port nothing listens
        /// on makes every server unreachable.
        /// </summary>
        public static void UseProxy(int port)
        {
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
        }

        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static MainForm Start()
        {
            MainForm form = new MainForm();
            form.Show();
            Pump(300);
            return form;
        }

        /// <summary>
        /// Handles the window's messages for the given time, or until the condition holds.
        /// </summary>
        public static bool Pump(int milliseconds, Func<bool> until = null)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (until != null && until())
                {
                    return true;
                }
                Thread.Sleep(20);
            }
            return until == null;
        }

        public static object Call(object target, string name, params object[] args)
        {
            MethodInfo method = Array.Find(target.GetType().GetMethods(Any), m => m.Name == name && Fits(m.GetParameters(), args));
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        private static bool Fits(ParameterInfo[] parameters, object[] args)
        {
            if (parameters.Length != args.Length)
            {
                return false;
            }
            for (int i = 0; i < args.Length; i++)
            {
                Type type = parameters[i].ParameterType;
                type = type.IsByRef ? type.GetElementType() : type;
                if (args[i] != null && !type.IsInstanceOfType(args[i]))
                {
                    return false;
                }
            }
            return true;
        }

        public static object Get(object target, string name)
        {
            return target.GetType().GetField(name, Any).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, Any).SetValue(target, value);
        }

        /// <summary>
        /// Clicks a menu item or button of the form, as a user would.
        /// </summary>
        public static void Click(object target, string name)
        {
            object item = Get(target, name);
            if (item is ToolStripItem)
            {
                ((ToolStripItem)item).PerformClick();
            }
            else
            {
                ((Button)item).PerformClick();
            }
        }

        /// <summary>
        /// Runs the action on the first open form of type T once it shows, from inside the
        /// modal loop of the call that opens it.
        /// </summary>
        public static void OnDialog<T>(Action<T> action) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is T && form.Visible)
                    {
                        timer.Stop();
                        timer.Dispose();
                        action((T)form);
                        return;
                    }
                }
            };
            timer.Start();
        }
    }
}
