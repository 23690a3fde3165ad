using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CyriNex;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

namespace Client.Tests
{
    /// <summary>
    /// The booth client started once through its own Program.Main against the server stand-in and the camera
    /// stand-in. The server refuses registration; behind the gate the client is given the reply an accepted
    /// registration brings (through DisposeResData), then operator admin logs in through the login window.
    /// </summary>
    public class Booth : IDisposable
    {
        public BoothServer.BoothServer Server;
        public readonly int Port;
        public readonly List<string> Log = new List<string>();
        public readonly string Bin = Path.GetDirectoryName(typeof(Booth).Assembly.Location) + Path.DirectorySeparatorChar;
        public readonly string Cameras = Path.Combine(Path.GetTempPath(), "booth-cameras-" + Guid.NewGuid());
        public bool EnabledAfterRefusal;
        public string RefusalShown;
        public bool EmptyPasswordSent;
        public int WrongPasswordMark;

        public Booth()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            BoothServer.BoothServer.Log = line => { lock (Log) Log.Add(line); };
            Server = new BoothServer.BoothServer(new Dictionary<string, string> { { "admin", "admin" }, { "bob", "bob" } });
            Server.Start(Port);
            foreach (string ini in Directory.GetFiles(Bin, "I*.ini").Concat(Directory.GetFiles(Bin, "NotSend*.ini"))) File.Delete(ini);
            File.WriteAllText(Bin + "IWebSocket.ini", "[LinkWebSocket]\nwebAddress=127.0.0.1\ninterface=" + Port + "\n");
            File.WriteAllText(Bin + "IRegeditSetting.ini", "[RegeditMessage]\nRegeditNum=TEST-01\n");
            Directory.CreateDirectory(Cameras);
            File.WriteAllText(Path.Combine(Cameras, "cameras.txt"), "127.0.0.11 Entrance-cam\n127.0.0.12 Exit-cam\n");
            Environment.SetEnvironmentVariable("ALPRSDK_STUB_DIR", Cameras);
            // Under the test runner the base directory has no closing separator.
            StaticHelper.SoftPath = Bin;

            Thread ui = new Thread(() => typeof(StaticHelper).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }));
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            // The registration gate: the refusal leaves the login panel disabled and shows the link dialog.
            WaitFor(() => StaticHelper.frmUpLoadManage != null && StaticHelper.frmUpLoadManage.Visible);
            FrmLogin login = StaticHelper.m_FrmLogin;
            EnabledAfterRefusal = On(login, () => Field<Panel>(login, "pnlMain").Enabled);
            RefusalShown = Field<string>(StaticHelper.frmUpLoadManage, "messageInfo");
            On(login, () => StaticHelper.frmUpLoadManage.Close());
            AllWebSocketFunctions.DisposeResData(new BaseReceiveJSon { funcId = "LocalhostRegedit", ret = "1", key = "TEST-KEY", msgId = "FrmLogin_test" });
            WaitFor(() => StaticHelper.m_Watchhouse != null && StaticHelper.m_Devices.Count == 2);

            // Log in: an empty password and a wrong one first, both turned back.
            int empty = Mark();
            On(login, () => { Field<ComboBox>(login, "cmbLoginName").Text = "admin"; Field<Button>(login, "btnLogin").PerformClick(); });
            Thread.Sleep(1000);
            EmptyPasswordSent = Logged(empty, "<- csLogin");
            WrongPasswordMark = Mark();
            On(login, () => { Field<TextBox>(login, "txtLoginPassword").Text = "wrong"; Field<Button>(login, "btnLogin").PerformClick(); });
            WaitLog(WrongPasswordMark, "-> csLogin ret=2");
            On(login, () => { Field<CheckBox>(login, "chkRememberInfo").Checked = true; Field<TextBox>(login, "txtLoginPassword").Text = "admin"; Field<Button>(login, "btnLogin").PerformClick(); });
            WaitFor(() => StaticHelper.m_FrmMain != null && StaticHelper.m_FrmMain.Visible && Main.ucMainView.lstMonitorView.Count == 2);
            WaitFor(() => StaticHelper.m_Devices.All(d => d.m_LineState));
        }

        public FrmMain Main { get { return StaticHelper.m_FrmMain; } }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        public static T On<T>(Control c, Func<T> f)
        {
            return (T)c.Invoke(f);
        }

        public static void On(Control c, Action a)
        {
            c.Invoke(a);
        }

        public void Ui(Action a)
        {
            Main.Invoke(a);
        }

        public static void WaitFor(Func<bool> done, int seconds = 30)
        {
            DateTime deadline = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.Now > deadline) throw new TimeoutException();
                Thread.Sleep(200);
            }
            Thread.Sleep(300);
        }

        public int Mark()
        {
            lock (Log) return Log.Count;
        }

        /// <summary>Waits for a server log line after the mark that starts with head and holds every part.</summary>
        public string WaitLog(int mark, string head, params string[] parts)
        {
            string found = null;
            WaitFor(() =>
            {
                lock (Log) found = Log.Skip(mark).FirstOrDefault(l => l.StartsWith(head) && parts.All(l.Contains));
                return found != null;
            });
            return found;
        }

        public bool Logged(int mark, string head)
        {
            lock (Log) return Log.Skip(mark).Any(l => l.StartsWith(head));
        }

        /// <summary>A plate recognised by the camera at ip (camera stand-in feed).</summary>
        public void Feed(string ip, string plate)
        {
            File.AppendAllText(Path.Combine(Cameras, "camera-feed.txt"), ip + " " + plate + "\n");
        }

        public string Actions()
        {
            string file = Path.Combine(Cameras, "camera-actions.log");
            return File.Exists(file) ? File.ReadAllText(file) : "";
        }

        public void Dispose()
        {
            // A booth still open (a run that stopped before logging out) is closed, or the runner cannot end.
            Form open = StaticHelper.m_FrmMain ?? (Form)StaticHelper.m_FrmLogin;
            if (open != null && !open.IsDisposed) open.BeginInvoke(new Action(() => { open.Visible = false; open.Close(); }));
            Thread.Sleep(2000);
            // The camera SDK's feed thread has run the client's callbacks: stop it, or the runner cannot unload the domain.
            DeviceSDK.AlprSDK.AlprSDK_Cleanup();
        }
    }

    [CollectionDefinition("booth")]
    public class BoothCollection : ICollectionFixture<Booth>
    {
    }

    /// <summary>Runs the tests of a class in the order of their names (the booth's jobs build on each other).</summary>
    public class ByName : ITestCaseOrderer
    {
        public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> testCases) where TTestCase : ITestCase
        {
            return testCases.OrderBy(t => t.TestMethod.Method.Name);
        }
    }
}
