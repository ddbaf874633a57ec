/*
 * Loads three CSV files one after another through the CSV開く item and checks, in each of the four
 * wave windows, that the aqua and red traces span the expected pixel rectangle. Csv writes each
 * file into the board's directory, Ui.AnswerFile queues the dialog answer before the click, and
 * Ui.Paint with Ui.Bounds measure what each window draws.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;

namespace CheckPrg.Tests
{
    [Collection("ui")]
    public class CsvTests
    {
        private readonly Board board;

        public CsvTests(Board board)
        {
            this.board = board;
        }

        /// <summary>A header, then rows X, sp1-sp4, rp1-rp4: sp[i] is 1000 (i + 1) and rp[i] 6000 + 1000 i throughout.</summary>
        private string Csv(string name, params int[] xs)
        {
            string file = Path.Combine(board.Dir, name);
            File.WriteAllLines(file, new[] { "X,sp1,sp2,sp3,sp4,rp1,rp2,rp3,rp4" }
                .Concat(xs.Select(x => x + ",1000,2000,3000,4000,6000,7000,8000,9000")));
            return file;
        }

        [Fact]
        public void CsvFilesOfAnyLengthLoadedOneAfterAnotherArePlotted()
        {
            using (var app = new App())
            {
                var waves = Enumerable.Range(0, 4).Select(i => app.Child<WaveForm>(i)).ToArray();
                foreach (var w in waves) w.ClientSize = new Size(400, 300);
                // X 450-750 over 300 px from 70: 500 is at 120, 600 at 220, 700 at 320. The third
                // file has more rows than an image line; each ends with a short row, which is skipped.
                var longer = Enumerable.Range(0, 801).Select(k => 500 + k / 4).ToArray();
                foreach (var load in new[] { new[] { 500, 550, 600 }, new[] { 500, 550, 600, 650, 700 }, longer })
                {
                    string file = Csv("spectra" + load.Length + ".csv", load);
                    File.AppendAllText(file, "720,1000\n");
                    // The answer is queued first, since the click opens the modal dialog that the
                    // timer then fills in.
                    Ui.AnswerFile(file);
                    app.Item("CSV開く").PerformClick();
                    // The right edge comes from the last full row: longer ends at 500 + 800 / 4 =
                    // 700, so 320.
                    int right = 70 + load.Last() - 450;
                    for (int i = 0; i < 4; i++)
                    {
                        var bmp = Ui.Paint(waves[i]);
                        // For window 0, sp 1000 gives row 248 and rp 6000 gives row 139.
                        int sp = Ui.Y(1000 * (i + 1)), rp = Ui.Y(6000 + 1000 * i);
                        // Constant values make each trace a single row, so its top equals its
                        // bottom.
                        Assert.Equal(Rectangle.FromLTRB(120, sp, right, sp), Ui.Bounds(bmp, Color.Aqua));
                        Assert.Equal(Rectangle.FromLTRB(120, rp, right, rp), Ui.Bounds(bmp, Color.Red));
                    }
                }
            }
        }
    }
}
