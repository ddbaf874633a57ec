/*
 * Checks MainForm and its child windows at start. The tests cover the seven visible MDI children,
 * settings surviving a restart, and the wave graph's frame, crosshair and resize. They also cover
 * shifting and clearing series, scaling a bitmap while disposing the old one, DipForm updates from
 * another thread, and the pixel readout under the mouse.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CheckPrg.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection never run in parallel, so the UI test classes do not
    /// share the message loop.
    /// </summary>
    [Collection("ui")]
    public class StartTests
    {
        [Fact]
        public void StartShowsTheSevenChildWindows()
        {
            using (var app = new App())
            {
                // Only visible children count, and titles are sorted on both sides so that
                // creation order does not matter.
                var titles = app.Form.MdiChildren.Where(c => c.Visible).Select(c => c.Text).OrderBy(t => t);
                Assert.Equal(new[] { "CH1", "CH2", "CH3", "CH4", "I2C", "画像", "経時変化" }.OrderBy(t => t), titles);
            }
        }

        [Fact]
        public void SettingsWrittenAtQuitAreReadAtTheNextStart()
        {
            // Disposing the first app is the quit that writes the settings; the second app reads
            // them at start.
            using (var app = new App()) app.Connect("COM3", 8, 2);
            using (var app = new App())
            {
                Assert.Equal(new object[] { 3, 8, 2 }, new[] { "port", "rate", "parity" }.Select(n => Ui.Field(app.Form, n)));
            }
        }

        [Fact]
        public void WaveWindowDrawsASeriesInItsFrameACrosshairAtTheMouseAndRedrawsAtANewSize()
        {
            using (var app = new App())
            {
                var wave = app.Child<WaveForm>(1);
                // A 400 x 300 client area, inset 70, 30, 30, 30, gives a frame from (70, 30) to
                // (370, 270).
                wave.ClientSize = new Size(400, 300);
                // Corner to corner of the scale (X 450-750, Y 0-11000), in the frame 70, 30, 30, 30 in from the edges.
                wave.grp.AddDrawPoints(0, new[] { new PointF(450, 0), new PointF(600, 5500), new PointF(750, 11000) });
                // The series runs from corner to corner of the scale, so its colored pixels cover
                // exactly the frame.
                Assert.Equal(Rectangle.FromLTRB(70, 30, 370, 270), Ui.Bounds(Ui.Paint(wave), Color.Aqua));

                // Calling OnMouseMove raises the handler, which stores (200, 100) and invalidates
                // the window.
                Ui.Call(wave, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 200, 100, 0));
                var bmp = Ui.Paint(wave);
                // The crosshair spans the whole window: (5, 100) is on its horizontal line and
                // (200, 5) on its vertical line, both outside the frame.
                Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(5, 100).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(200, 5).ToArgb());

                // Resize recomputes the frame and the pixel positions, so the same data now fills
                // 70..570 by 30..370.
                wave.ClientSize = new Size(600, 400);
                Assert.Equal(Rectangle.FromLTRB(70, 30, 570, 370), Ui.Bounds(Ui.Paint(wave), Color.Aqua));
            }
        }

        [Fact]
        public void GraphShiftsAndScalesSeriesZeroOnlyAndClearsAll()
        {
            using (var app = new App())
            {
                var wave = app.Child<WaveForm>();
                wave.ClientSize = new Size(400, 300);
                var line = new[] { new PointF(500, 1000), new PointF(700, 1000) };
                wave.grp.AddDrawPoints(0, line);
                wave.grp.AddDrawPoints(1, line);
                // Only series 0 changes: its line at 1000 is expected at Ui.Y(3000), while series
                // 1 stays at Ui.Y(1000).
                wave.grp.PointsPixelKou(0, 500, 2);
                var bmp = Ui.Paint(wave);
                Assert.Equal(new[] { Ui.Y(3000), Ui.Y(1000) }, new[] { Ui.Bounds(bmp, Color.Aqua).Top, Ui.Bounds(bmp, Color.Red).Top });

                // ClearDrawPoints removes every series, not only series 0.
                wave.grp.ClearDrawPoints();
                bmp = Ui.Paint(wave);
                Assert.Equal(Rectangle.Empty, Ui.Bounds(bmp, Color.Aqua));
                Assert.Equal(Rectangle.Empty, Ui.Bounds(bmp, Color.Red));
            }
        }

        [Fact]
        public void DrawImageScalesIntoANewBitmapAndDisposesTheOldOne()
        {
            using (var app = new App())
            using (var image = new Bitmap(4, 2))
            {
                // The left half is white. A new Bitmap starts as transparent black, so the right
                // half has R = 0.
                using (var g = Graphics.FromImage(image)) g.FillRectangle(Brushes.White, 0, 0, 2, 2);
                var old = new Bitmap(1, 1);
                var scaled = old;
                // scaled is passed by ref. DrawImage disposes the bitmap it refers to and stores a
                // new bitmap of the requested size in its place.
                app.Form.DrawImage(image, ref scaled, new Size(40, 20));
                Assert.Equal(new Size(40, 20), scaled.Size);
                // At 10x scale, (5, 10) comes from the white half and (35, 10) from the black
                // half.
                Assert.Equal(new[] { 255, 0 }, new int[] { scaled.GetPixel(5, 10).R, scaled.GetPixel(35, 10).R });
                // Reading Width on a disposed Bitmap throws ArgumentException, which shows that
                // old was disposed.
                Assert.Throws<ArgumentException>(() => old.Width);
            }
        }

        [Fact]
        public void DipFormShowsTheValuesItIsGivenFromTheSerialThread()
        {
            using (var app = new App())
            {
                var dip = app.Child<DipForm>();
                // Calling from a worker thread takes DataRefresh's Invoke path, with the 16 values
                // 1.5, 3, ... 24.
                var serial = new Thread(() => dip.DataRefresh(Enumerable.Range(1, 16).Select(i => i * 1.5f).ToArray()));
                serial.Start();
                // Invoke blocks the thread until the UI thread runs the update, so messages are
                // pumped until the thread ends.
                Assert.True(Ui.Pump(() => !serial.IsAlive));
                var list = (ListBox)dip.Controls[0];
                Assert.Equal(16, list.Items.Count);
                Assert.Equal("16 : 24", list.Items[15]);
            }
        }

        [Fact]
        public void MouseOverTheImageShowsPositionAndRawValue()
        {
            using (var app = new App())
            {
                ((ushort[])Ui.Field(app.Form, "img"))[20 * 752 + 10] = 777;
                // The image is 752 wide, so index 20 * 752 + 10 is x 10, y 20, the point under the
                // mouse.
                Ui.Call(app.Child<ImageForm>().pictureBox1, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 10, 20, 0));
                Assert.Equal("X, Y :   10,   20 pix :  777", app.Item("pixeldataLabel1").Text);
                // Dragged out of the picture, the mouse still reports to it, from below the image.
                Ui.Call(app.Child<ImageForm>().pictureBox1, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 10, 500, 0));
                // y 500 is past the 480 rows, so the label keeps the last reading that was inside
                // the image.
                Assert.Equal("X, Y :   10,   20 pix :  777", app.Item("pixeldataLabel1").Text);
            }
        }
    }
}
