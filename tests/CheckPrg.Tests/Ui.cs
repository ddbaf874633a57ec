using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using CheckPrg;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CheckPrg.Tests
{
    /// <summary>
    /// The board stand-in, started once in a working directory of its own, where its port is COM3.
    /// The tests run in that directory, as the program does.
    /// </summary>
    public sealed class Board : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "checkprg-" + Guid.NewGuid().ToString("N"));
        private readonly Process process;
        private readonly List<string> log = new List<string>();

        public Board()
        {
            Directory.CreateDirectory(Dir);
            var start = new ProcessStartInfo("python3", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.py") + "\" --port COM3")
            {
                WorkingDirectory = Dir, UseShellExecute = false, RedirectStandardOutput = true
            };
            start.EnvironmentVariables.Remove("LD_PRELOAD");
            process = Process.Start(start);
            process.OutputDataReceived += (s, e) => { lock (log) log.Add(e.Data); };
            process.BeginOutputReadLine();
            Ui.Pump(() => File.Exists(Path.Combine(Dir, "COM3")));
            Directory.SetCurrentDirectory(Dir);
        }

        /// <summary>Waits for the board to log this line.</summary>
        public bool Logged(string line)
        {
            return Ui.Pump(() => { lock (log) return log.Contains(line); });
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
            Directory.SetCurrentDirectory(Path.GetTempPath());
            Directory.Delete(Dir, true);
        }
    }

    [CollectionDefinition("ui")]
    public class UiCollection : ICollectionFixture<Board> { }

    /// <summary>The program as it starts, closed again through ファイル > 終了.</summary>
    public sealed class App : IDisposable
    {
        public readonly MainForm Form = new MainForm();

        public App()
        {
            Form.Show();
            Ui.Pump(() => Form.MdiChildren.Count(c => c.Visible) == 7);
        }

        public T Child<T>(int index = 0) where T : Form
        {
            return Form.MdiChildren.OfType<T>().ElementAt(index);
        }

        /// <summary>A toolbar button, menu item or status bar item by its text.</summary>
        public ToolStripItem Item(string text)
        {
            var items = new List<ToolStripItem>();
            foreach (var strip in Form.Controls.OfType<ToolStrip>()) Collect(strip.Items, items);
            return items.First(i => i.Text == text || i.Name == text);
        }

        private static void Collect(ToolStripItemCollection from, List<ToolStripItem> to)
        {
            foreach (ToolStripItem item in from)
            {
                to.Add(item);
                if (item is ToolStripMenuItem menu) Collect(menu.DropDownItems, to);
            }
        }

        /// <summary>Chooses a port (none for null), rate and parity in 通信設定 and presses OK.</summary>
        public void Connect(string port = "COM3", int rate = 5, int parity = 0)
        {
            Ui.Answer<SerialsetForm>(d =>
            {
                d.serialcomboBox.SelectedIndex = d.serialcomboBox.Items.Cast<string>().ToList().FindIndex(s => s.StartsWith(port + ":"));
                d.rateCombo.SelectedIndex = rate;
                d.parityCombo.SelectedIndex = parity;
                d.AcceptButton.PerformClick();
            });
            Item("通信設定(&T)").PerformClick();
        }

        public void Dispose()
        {
            if (!Form.IsDisposed) Item("終了(&X)").PerformClick();
            Ui.ForgetAnswers();
        }
    }

    public static class Ui
    {
        /// <summary>Runs the message loop until done() holds, for 30 s at most.</summary>
        public static bool Pump(Func<bool> done, int ms = 30000)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.ElapsedMilliseconds > ms) return false;
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return true;
        }

        private static readonly List<System.Windows.Forms.Timer> answers = new List<System.Windows.Forms.Timer>();

        /// <summary>Answers the next modal window of type T (a dialog, message box or file dialog), until the program closes.</summary>
        public static void Answer<T>(Action<T> act, string typeName = null) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            answers.Add(timer);
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Modal && (typeName == null || f.GetType().Name == typeName));
                if (form == null) return;
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        public static void ForgetAnswers()
        {
            answers.ForEach(t => t.Dispose());
            answers.Clear();
        }

        /// <summary>Answers the next message box and keeps its text.</summary>
        public static Func<string> AnswerMessage()
        {
            string text = null;
            Answer<Form>(f => { text = (string)Field(f, "msgbox_text"); f.Close(); }, "MessageBoxForm");
            return () => text;
        }

        /// <summary>Answers the next file dialog (Mono's) with this file name.</summary>
        public static void AnswerFile(string fileName)
        {
            Answer<Form>(f =>
            {
                All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                f.AcceptButton.PerformClick();
            }, "DialogForm");
        }

        private static IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        /// <summary>What the window paints, on white.</summary>
        public static Bitmap Paint(Form form)
        {
            var bmp = new Bitmap(form.ClientSize.Width, form.ClientSize.Height, PixelFormat.Format32bppArgb);
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                Call(form, "OnPaint", new PaintEventArgs(g, form.ClientRectangle));
            }
            return bmp;
        }

        /// <summary>The pixel row of a value in a 400x300 wave window: Y 0 at 270 up to 11000 at 30.</summary>
        public static int Y(float value)
        {
            return (int)(270 - 240.0 * value / 11000);
        }

        /// <summary>The bounds of the pixels of one colour, empty where there are none.</summary>
        public static Rectangle Bounds(Bitmap bmp, Color color)
        {
            var data = bmp.LockBits(new Rectangle(Point.Empty, bmp.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            var argb = new int[bmp.Width * bmp.Height];
            Marshal.Copy(data.Scan0, argb, 0, argb.Length);
            bmp.UnlockBits(data);
            var found = Enumerable.Range(0, argb.Length).Where(i => argb[i] == color.ToArgb()).Select(i => new Point(i % bmp.Width, i / bmp.Width)).ToList();
            if (found.Count == 0) return Rectangle.Empty;
            return Rectangle.FromLTRB(found.Min(p => p.X), found.Min(p => p.Y), found.Max(p => p.X), found.Max(p => p.Y));
        }

        public static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }
    }
}
