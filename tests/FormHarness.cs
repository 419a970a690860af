/*
 * Drives MainForm from tests by creating it in a fresh temporary working directory, showing it,
 * and then reaching its private fields and handlers through reflection. Message boxes the form
 * opens are answered by a WinForms timer that closes every other open form while a test action
 * runs. Connect and ConnectUsb start PswStandIn's server on a background thread and point the
 * form's LAN or serial settings at it. The serial path goes through a socat pseudo-terminal linked
 * into the working directory. Dispose kills socat and disposes the form, while the server thread
 * keeps running as a background thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using PSW_TestMode_Writing;

namespace PSW_TestMode_Writing.Tests
{
    /// <summary>MainForm as Program creates it, started in a fresh working directory and shown.</summary>
    public class FormHarness : IDisposable
    {
        /// <summary>
        /// Covers public and non-public instance members, so designer fields and event handlers can
        /// be reached.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        public readonly string Dir;
        public MainForm Form;

        public FormHarness(string dir = null)
        {
            Dir = dir ?? Path.Combine(Path.GetTempPath(), "psw_test_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            // The current directory is process-wide, so relative files the form uses at start,
            // such as psw_tmw.stg, resolve inside the most recently created harness's Dir.
            Directory.SetCurrentDirectory(Dir);
            Form = new MainForm();
            Form.Show();
            // Processes the window messages queued by Show before a test reads any control.
            Application.DoEvents();
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelled field ends in a
        /// NullReferenceException, and a wrong T ends in an InvalidCastException.
        /// </summary>
        public T Get<T>(string name) { return (T)typeof(MainForm).GetField(name, Any).GetValue(Form); }
        public object Call(string name, params object[] args)
        {
            foreach (MethodInfo m in typeof(MainForm).GetMethods(Any))
            {
                // Takes the first method with a matching name and parameter count and does not
                // compare argument types. Exceptions thrown inside it arrive wrapped in
                // TargetInvocationException.
                if (m.Name == name && m.GetParameters().Length == args.Length) return m.Invoke(Form, args);
            }
            throw new MissingMethodException(name);
        }
        /// <summary>Runs the handler that the designer attached to a control's event.</summary>
        public void Fire(string handler, EventArgs e = null) { Call(handler, null, e ?? EventArgs.Empty); }

        public DataGridView Grid { get { return Get<DataGridView>("StepList_dgv"); } }
        /// <summary>
        /// Reads a cell through the form's own Get_DataGridViewStr, so tests see the same text the
        /// form uses.
        /// </summary>
        public string Cell(int col, int row) { return (string)Call("Get_DataGridViewStr", col, row, Grid); }
        public string Text(string control) { return Get<Control>(control).Text; }
        /// <summary>
        /// Leaves out the grid's trailing new row: the default Start and End steps give Rows.Count
        /// 3 and Steps 2.
        /// </summary>
        public int Steps { get { return Grid.Rows.Count - 1; } }

        public void Select(int col, int row)
        {
            Grid.CurrentCell = Grid[col, row];
            // Setting CurrentCell alone runs no form code, so the click handler is fired by hand
            // with a left click at 0,0.
            Fire("StepList_dgv_MouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        public void Drop(string handler, params string[] files)
        {
            DataObject data = new DataObject(DataFormats.FileDrop, files);
            Fire(handler, new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
        }

        /// <summary>Runs act and answers every message box it opens; returns their texts.</summary>
        public static List<string> Answer(DialogResult result, Action act)
        {
            List<string> texts = new List<string>();
            // A WinForms timer ticks on the UI thread only while messages are pumped, for example
            // inside a modal box's loop, so an act that opens no box sees no tick.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // The list is copied first because closing forms changes Application.OpenForms.
                foreach (Form f in new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
                {
                    if (f is MainForm) continue;
                    // Forms that have a msgbox_text field report that text; any other form reports
                    // its title.
                    FieldInfo text = f.GetType().GetField("msgbox_text", Any);
                    texts.Add(text == null ? f.Text : (string)text.GetValue(f));
                    // The result is set before Close so the waiting ShowDialog call returns it.
                    f.DialogResult = result;
                    f.Close();
                }
            };
            timer.Start();
            try { act(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        public static string WriteFile(string dir, string name, params string[] lines)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllLines(path, lines);
            return path;
        }

        /// <summary>Starts the supply's stand-in on a free port and connects to it over LAN.</summary>
        public void Connect()
        {
            int port = StartSupply();
            Get<Label>("SocketNo_lbl").Text = port.ToString();
            Get<NumericUpDown>("IpAddr_0_nud").Value = 127;
            Get<NumericUpDown>("IpAddr_3_nud").Value = 1;
            Get<RadioButton>("Connect_Lan_rd").Checked = true;
            // A successful connection must open no message box.
            Assert.Empty(Answer(DialogResult.OK, () => Fire("Open_bt_Click")));
        }

        /// <summary>Starts the stand-in, links COM4 to it and connects to it over USB.</summary>
        public void ConnectUsb()
        {
            LinkCom("COM4", StartSupply());
            Get<RadioButton>("Connect_Usb_rd").Checked = true;
            // The search fills ComPort_lst, and the first entry is taken as the COM4 link.
            Fire("ComPortSearch_bt_Click");
            Get<ListBox>("ComPort_lst").SelectedIndex = 0;
            Assert.Empty(Answer(DialogResult.OK, () => Fire("Open_bt_Click")));
        }

        /// <summary>Links COMn in the working directory to the stand-in's port, as the README does.</summary>
        public void LinkCom(string com, int port)
        {
            // Makes a raw pseudo-terminal without echo at Dir/COM4 that relays to the server's TCP
            // port, then polls up to 100 × 50 ms, that is 5 s, for the link file to appear.
            socat = Process.Start("socat", "PTY,link=" + Path.Combine(Dir, com) + ",raw,echo=0 TCP:127.0.0.1:" + port);
            for (int i = 0; i < 100 && !File.Exists(Path.Combine(Dir, com)); i++) Thread.Sleep(50);
        }

        public int StartSupply()
        {
            // Binding port 0 lets the OS choose a free port, which is then released so the server
            // can listen on it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Thread supply = new Thread(() => PswStandIn.PswStandIn.Main(new[] { port.ToString() }));
            supply.IsBackground = true;
            supply.Start();
            // Retries for up to 5 s until the server accepts. Each probe connection is served and
            // closed, after which the server waits for the next client.
            for (int i = 0; i < 100; i++)
            {
                try { new TcpClient("127.0.0.1", port).Close(); break; }
                catch (SocketException) { Thread.Sleep(50); }
            }
            // tstfile.stg is taken from the test assembly's folder and copied into Dir,
            // overwriting any existing copy.
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(FormHarness).Assembly.Location), "tstfile.stg"), Path.Combine(Dir, "tstfile.stg"), true);
            return port;
        }

        public string Memory(int mem)
        {
            DataGridView table = Get<DataGridView>("PswMemory_dgv");
            // mem is 1-based, so memory 1 is table row 0, and the result reads like "col0/col1".
            return table[0, mem - 1].Value + "/" + table[1, mem - 1].Value;
        }

        Process socat;

        public void Dispose()
        {
            // socat is only set by LinkCom, and it is killed and awaited so the pseudo-terminal
            // goes away before the next test.
            if (socat != null) { socat.Kill(); socat.WaitForExit(); }
            Form.Dispose();
            Application.DoEvents();
        }
    }
}
