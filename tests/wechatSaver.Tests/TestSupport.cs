using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using wechatSaver;

namespace wechatSaver.Tests
{
    /// <summary>
    /// The stand-in servers of stubs/server, started once on a free loopback port; every request
    /// of the program goes there through CommonHelper.serverBase.
    /// </summary>
    public static class Standin
    {
        private static Process server;
        public static string Base;

        public static string RepoDir
        {
            get
            {
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!Directory.Exists(Path.Combine(dir.FullName, "stubs", "server")))
                    dir = dir.Parent;
                return dir.FullName;
            }
        }

        public static string DataDir { get { return Path.Combine(RepoDir, "stubs", "server", "data"); } }

        /// <summary>Starts the server when it is not running and points the program at it.</summary>
        public static string Start()
        {
            if (server == null || server.HasExited)
            {
                var psi = new ProcessStartInfo("python3", "\"" + Path.Combine(RepoDir, "stubs", "server", "standin.py") + "\" --port 0 --quiet")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                };
                server = Process.Start(psi);
                string first = server.StandardOutput.ReadLine();
                Base = "http://127.0.0.1:" + first.Split(' ')[1];
                AppDomain.CurrentDomain.ProcessExit += (s, e) => Stop();
                AppDomain.CurrentDomain.DomainUnload += (s, e) => Stop();
            }
            CommonHelper.serverBase = Base;
            return Base;
        }

        public static void Stop()
        {
            if (server != null && !server.HasExited)
            {
                server.Kill();
                server.WaitForExit();
            }
            server = null;
        }

        /// <summary>A fresh save folder and database for one test.</summary>
        public static string NewSaveDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "wechatSaverTests", Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            TotalConfig.mainDir = dir;
            if (File.Exists(TotalConfig.dbPath))
                File.Delete(TotalConfig.dbPath);
            Program.CreateDbIfMissing();
            return dir;
        }

        /// <summary>
        /// A loopback server of the test's own, answering each request with respond (for answers
        /// the stand-in never gives); returns its base address.
        /// </summary>
        public static string Serve(Action<HttpListenerContext> respond)
        {
            var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string baseUrl = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add(baseUrl + "/");
            listener.Start();
            new System.Threading.Thread(() =>
            {
                while (true)
                {
                    var ctx = listener.GetContext();
                    respond(ctx);
                    ctx.Response.Close();
                }
            }) { IsBackground = true }.Start();
            return baseUrl;
        }

        public static string ArticleUrl(string mid, string idx, string sn, string biz = "MzA5OTAwMDAwMQ==")
        {
            return "https://mp.weixin.qq.com/s?__biz=" + biz + "&mid=" + mid + "&idx=" + idx + "&sn=" + sn;
        }
    }

    /// <summary>Reaches a form's private controls and handlers, as a click would.</summary>
    public static class Ui
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, Any).GetValue(obj);
        }

        /// <summary>How many handlers a grid's ItemClick holds.</summary>
        public static int ItemClickHandlers(DSkin.Controls.DSkinGridList grid)
        {
            var handlers = (Delegate)typeof(DSkin.Controls.DSkinGridList).GetField("ItemClick", Any).GetValue(grid);
            return handlers == null ? 0 : handlers.GetInvocationList().Length;
        }

        public static object Call(object obj, string name, params object[] args)
        {
            var method = obj.GetType().GetMethod(name, Any);
            if (args.Length == 0 && method.GetParameters().Length == 2)
                args = new object[] { null, EventArgs.Empty };
            return method.Invoke(obj, args);
        }

        /// <summary>Pumps the message loop until the condition holds or the time is up.</summary>
        public static bool Pump(Func<bool> done, int seconds = 60)
        {
            var until = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.Now > until)
                    return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Runs the action and answers every MessageBox it shows; returns their texts joined by
        /// "|" (empty when none was shown).
        /// </summary>
        public static string Messages(Action action)
        {
            string texts = "";
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        texts += (texts.Length > 0 ? "|" : "") + f.GetType().GetField("msgbox_text", Any).GetValue(f);
                        f.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
                Pump(() => false, 0);
            }
            finally
            {
                timer.Stop();
            }
            return texts;
        }
    }
}
