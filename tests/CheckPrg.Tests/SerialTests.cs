/*
 * Drives MainForm through its menu and toolbar items against the Board fixture, then checks the
 * results. The tests cover port listing and serial settings, the connect and disconnect state,
 * light levels reaching the board, one-shot images and saving them, spectra in the wave windows,
 * and the change-over-time list. The helpers set light channels through their number boxes, copy
 * the 8-bit pixels out of the image, and take one image while waiting for progress to reach 100%.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace CheckPrg.Tests
{
    /// <summary>The jobs that talk to the board stand-in, through MainForm's menu and toolbar.</summary>
    [Collection("ui")]
    public class SerialTests
    {
        /// <summary>
        /// Injected by xUnit. The tests read what the board logged through Logged and write files
        /// under Dir.
        /// </summary>
        private readonly Board board;

        public SerialTests(Board board)
        {
            this.board = board;
        }

        /// <summary>
        /// The connection state is shown as the Checked state of the 接続 and 切断 toolbar buttons.
        /// </summary>
        private static bool Checked(App app, string text)
        {
            return ((ToolStripButton)app.Item(text)).Checked;
        }

        [Fact]
        public void SerialSettingsListThePortsPreselectTheSavedOneAndOpenTheChosenOne()
        {
            // An empty file named COM5 is enough to be listed as a port, but connecting to it
            // still fails with the not-found message. COM5 then ends up as the saved, preselected
            // entry.
            File.WriteAllText("COM5", "");
            try
            {
                using (var app = new App())
                {
                    var message = Ui.AnswerMessage();
                    app.Connect("COM5");
                    Assert.Equal("COM5 がありません。", message());

                    string[] listed = null;
                    string preselected = null;
                    // The handler is registered before the menu click, because the click shows the
                    // dialog modally and returns only after the dialog closes.
                    Ui.Answer<SerialsetForm>(d =>
                    {
                        listed = d.serialcomboBox.Items.Cast<string>().OrderBy(s => s).ToArray();
                        preselected = (string)d.serialcomboBox.SelectedItem;
                        // Entries carry a description, but only "COM3" reaches PortName, as the
                        // last assert shows.
                        d.serialcomboBox.SelectedIndex = d.serialcomboBox.Items.IndexOf("COM3: Serial Port (COM3)");
                        // Index 9 in the rate list ends up as 57600 and parity index 1, 奇数, as
                        // Parity.Odd, per the assert below.
                        d.rateCombo.SelectedIndex = 9;
                        d.parityCombo.SelectedIndex = 1;
                        d.AcceptButton.PerformClick();
                    });
                    app.Item("通信設定(&T)").PerformClick();

                    Assert.Equal(new[] { "COM3: Serial Port (COM3)", "COM5: Serial Port (COM5)" }, listed);
                    Assert.Equal("COM5: Serial Port (COM5)", preselected);
                    Assert.True(app.Form.serial1.IsOpen);
                    Assert.Equal(new object[] { "COM3", 57600, Parity.Odd }, new object[] { app.Form.serial1.PortName, app.Form.serial1.BaudRate, app.Form.serial1.Parity });
                }
            }
            finally
            {
                // Runs even when an assert fails, so a leftover COM5 cannot change the port lists
                // seen by later tests.
                File.Delete("COM5");
            }
        }

        [Fact]
        public void NoPortChosenGivesCom0AndItsMessage()
        {
            using (var app = new App())
            {
                var message = Ui.AnswerMessage();
                // With no port chosen, the app falls back to COM0, fails to open it and shows
                // itself as disconnected.
                app.Connect(null);
                Assert.Equal("COM0 がありません。", message());
                Assert.Equal("COM0", app.Form.serial1.PortName);
                Assert.True(Checked(app, "切断"));
            }
        }

        [Fact]
        public void ConnectAndDisconnectShowTheRealStateWithParity()
        {
            using (var app = new App())
            {
                app.Connect(parity: 2);
                Assert.True(Checked(app, "接続") && !Checked(app, "切断") && app.Form.serial1.IsOpen);
                app.Item("切断").PerformClick();
                Assert.True(!Checked(app, "接続") && Checked(app, "切断") && !app.Form.serial1.IsOpen);
                // Reconnecting may show a message box. It is answered, and its text becomes the
                // failure message if the port did not open.
                var message = Ui.AnswerMessage();
                app.Item("接続").PerformClick();
                Assert.True(Checked(app, "接続") && app.Form.serial1.IsOpen, message());
            }
        }

        /// <summary>Sets light channels 1-8 in 調光 through their number boxes.</summary>
        private static LightControlForm Light(App app, params int[] levels)
        {
            app.Item("調光").PerformClick();
            var light = app.Child<LightControlForm>();
            // Channels 1-4 have L-named boxes and channels 5-8 use numericUpDown1-4, so levels[i]
            // goes to channel i + 1.
            var boxes = new[] { "L1UpDown", "L2UpDown", "L3UpDown", "L4UpDown", "numericUpDown1", "numericUpDown2", "numericUpDown3", "numericUpDown4" };
            // Only as many channels as levels given are set; the rest keep their current values.
            for (int i = 0; i < levels.Length; i++) ((NumericUpDown)light.Controls.Find(boxes[i], true)[0]).Value = levels[i];
            return light;
        }

        [Fact]
        public void LightLevelsFromNumberBoxAndSliderReachTheBoardAndTheOtherControlFollows()
        {
            using (var app = new App())
            {
                app.Connect();
                var light = Light(app, 0, 0, 300);
                // Setting the number box both sends the level to the board and moves that
                // channel's slider.
                Assert.True(board.Logged("light 3 300"));
                Assert.Equal(300, ((TrackBar)light.Controls.Find("L3trackBar", true)[0]).Value);

                var slider = (TrackBar)light.Controls.Find("trackBar2", true)[0];
                slider.Value = 700;
                // Setting Value in code does not raise Scroll, so OnScroll is called to act like a
                // user drag.
                Ui.Call(slider, "OnScroll", EventArgs.Empty);
                Assert.True(board.Logged("light 6 700"));
                // trackBar2 and numericUpDown2 both belong to channel 6, so the box follows the
                // slider.
                Assert.Equal(700m, ((NumericUpDown)light.Controls.Find("numericUpDown2", true)[0]).Value);

                ((Button)light.Controls.Find("closeBtn", true)[0]).PerformClick();
                // The close button leaves the window hidden rather than gone, so it can still be
                // inspected here.
                Assert.False(light.Visible);
            }
        }

        private static byte[] Pixels(Bitmap bmp)
        {
            // Expects the 752 x 480 8-bit indexed image, one palette index per pixel. Since 752 is
            // a multiple of 4, the stride equals the width and one copy gives the rows back to
            // back.
            var data = bmp.LockBits(new Rectangle(0, 0, 752, 480), ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
            var pixels = new byte[752 * 480];
            Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
            bmp.UnlockBits(data);
            return pixels;
        }

        /// <summary>Connects, sets the lights and takes one image (the board's band k shows channel k's level scaled by the row).</summary>
        private static void OneShot(App app)
        {
            app.Connect();
            // Only channels 2, 5 and 8 are lit, at 512, 958 and 1023; the others are 0.
            Light(app, 0, 512, 0, 0, 958, 0, 0, 1023);
            app.Item("1画面").PerformClick();
            // Pumps UI messages until the status label shows that the whole image has arrived.
            Assert.True(Ui.Pump(() => app.Item("statusLabel2").Text == "100%"));
        }

        [Fact]
        public void OneShotImageFillsTheBitmapThroughTheLookupTableAndShowsProgress()
        {
            using (var app = new App())
            {
                OneShot(app);
                Assert.Equal(100, ((ToolStripProgressBar)app.Item("progressBar1")).Value);
                // Row 0 is 0 in every band because levels scale with the row. The columns 100, 400
                // and 751 lie in the bands of channels 2, 5 and 8.
                var pixels = Pixels(app.Form.nowBitmap);
                // 512 of 1023 is gray 128; row 240 of band 4 is 958 * 240 / 479 = 480, gray 120; the last pixel is 1023, white.
                Assert.Equal(new byte[] { 0, 128, 120, 255 }, new[] { pixels[100], pixels[479 * 752 + 100], pixels[240 * 752 + 400], pixels[480 * 752 - 1] });
                // The image window shows the same bitmap object that MainForm holds.
                Assert.Same(app.Form.nowBitmap, app.Child<ImageForm>().pictureBox1.Image);
            }
        }

        [Fact]
        public void SaveImageWritesTheReceivedImage()
        {
            // The file is written inside the board's directory, which exists for the whole run.
            string file = Path.Combine(board.Dir, "saved.bmp");
            using (var app = new App())
            {
                OneShot(app);
                // Mono's file dialog hangs on a file name typed while it shows a folder that is gone.
                ((SaveFileDialog)Ui.Field(app.Form, "saveFileDialog1")).InitialDirectory = board.Dir;
                // The next file dialog is answered with this path, registered before the click
                // that opens it.
                Ui.AnswerFile(file);
                app.Item("画像保存").PerformClick();
                var pixels = Pixels(app.Form.nowBitmap);
                using (var saved = new Bitmap(file))
                {
                    foreach (var p in new[] { new Point(100, 479), new Point(400, 240), new Point(700, 100) })
                        Assert.Equal(pixels[p.Y * 752 + p.X], saved.GetPixel(p.X, p.Y).R);
                }
            }
        }

        [Fact]
        public void SpectraPlotInTheFourWaveWindows()
        {
            using (var app = new App())
            {
                app.Connect();
                int[] levels = { 550, 660, 770, 880, 958, 330, 440, 1000 };
                Light(app, levels);
                // The four wave windows are fetched by index 0-3, one per channel.
                var waves = Enumerable.Range(0, 4).Select(i => app.Child<WaveForm>(i)).ToArray();
                // All four get the same client size, so the rows Ui.Y gives apply to each window.
                foreach (var w in waves) w.ClientSize = new Size(400, 300);

                // The board's peak is 10 x the level: L1-L4 for ref, L5-L8 for ref測定, and 反射率 is their ratio, x100.
                var steps = new[] { Tuple.Create("ref", Color.Aqua, 0), Tuple.Create("ref測定", Color.Red, 4), Tuple.Create("反射率", Color.Blue, -1) };
                foreach (var step in steps)
                {
                    app.Item(step.Item1).PerformClick();
                    // The test waits until the last window shows the step's color before checking
                    // all four, since plotting finishes after the click returns.
                    Assert.True(Ui.Pump(() => Ui.Bounds(Ui.Paint(waves[3]), step.Item2) != Rectangle.Empty));
                    for (int ch = 0; ch < 4; ch++)
                    {
                        var bmp = Ui.Paint(waves[ch]);
                        // Worked example for channel 1: ref is 10 * 550 = 5500, ref測定 is 10 * 958
                        // = 9580, and 反射率 is 100 * 958 / 550 ≈ 174.2.
                        float top = step.Item3 < 0 ? 100f * levels[ch + 4] / levels[ch] : 10 * levels[ch + step.Item3];
                        Assert.Equal(Ui.Y(top), Ui.Bounds(bmp, step.Item2).Top);
                        // Each step replaces the previous series, so exactly one of the three
                        // colors is on screen.
                        Assert.Equal(1, new[] { Color.Aqua, Color.Red, Color.Blue }.Count(c => Ui.Bounds(bmp, c) != Rectangle.Empty));
                    }
                }
            }
        }

        [Fact]
        public void ChangeOverTimeReachesDipForm()
        {
            using (var app = new App())
            {
                app.Connect();
                Light(app, 100, 0, 0, 0, 0, 0, 0, 250);
                app.Item("経時変化").PerformClick();
                var list = (ListBox)app.Child<DipForm>().Controls[0];
                // Item 1 is k = 0, so 100 * 1 / 10 = 10. Item 16 is k = 15, channel 8, so 250 * 2
                // / 10 = 50.
                Assert.True(Ui.Pump(() => list.Items.Count == 16));
                // Value k is level k % 8 times (k / 8 + 1), over 10.
                Assert.Equal(new[] { " 1 : 10", "16 : 50" }, new[] { list.Items[0], list.Items[15] });
            }
        }
    }
}
