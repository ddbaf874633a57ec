/*
 * Checks the serial frame format end to end. Each test opens a pseudo-terminal and links its slave
 * device as COM9 in the working directory, then connects the app to it. The test then reads from
 * the master end what the app sends, or writes raw bytes back into it. The tests cover DLE
 * doubling and check characters on sent frames, undoubling and restarting at DLE STX on received
 * ones, and silently dropping frames that are overlong or fail the check.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace CheckPrg.Tests
{
    /// <summary>
    /// The frame rules, on a pty of the test's own linked as COM9, whose other end the test reads
    /// and writes byte by byte.
    /// </summary>
    [Collection("ui")]
    public sealed class FrameTests : IDisposable
    {
        [DllImport("libc")] private static extern int openpty(out int master, out int slave, IntPtr name, IntPtr termios, IntPtr size);
        [DllImport("libc")] private static extern IntPtr ttyname(int fd);
        [DllImport("libc")] private static extern int symlink(string target, string link);
        [DllImport("libc")] private static extern int fcntl(int fd, int cmd, int arg);
        [DllImport("libc")] private static extern int read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] private static extern int write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] private static extern int close(int fd);

        private readonly int master, slave;
        private readonly App app;

        public FrameTests(Board board)
        {
            // The master end stays with the test, and the app opens the slave's device name
            // through the link.
            openpty(out master, out slave, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
            fcntl(master, 4, 0x800);   // F_SETFL, O_NONBLOCK
            // symlink fails if the link name already exists, so a COM9 left over from an earlier
            // run is removed first.
            File.Delete("COM9");
            symlink(Marshal.PtrToStringAnsi(ttyname(slave)), "COM9");
            app = new App();
            app.Connect("COM9");
        }

        public void Dispose()
        {
            // The app is closed first so that it releases the port before the link and both pty
            // ends are gone.
            app.Dispose();
            File.Delete("COM9");
            close(master);
            close(slave);
        }

        private byte[] Read()
        {
            var buf = new byte[4096];
            // Because the master is non-blocking, read returns -1 when nothing is waiting.
            // Math.Max turns that into an empty result instead of an error value.
            int n = read(master, buf, (IntPtr)buf.Length);
            return buf.Take(Math.Max(n, 0)).ToArray();
        }

        private void Write(params byte[][] parts)
        {
            var bytes = parts.SelectMany(p => p).ToArray();
            write(master, bytes, (IntPtr)bytes.Length);
        }

        private static byte[] Words(params uint[] words)
        {
            // Each word becomes four bytes in BitConverter's order, low byte first on a
            // little-endian machine, so 16 becomes 10 00 00 00.
            return words.SelectMany(BitConverter.GetBytes).ToArray();
        }

        /// <summary>DLE STX, the body with each DLE doubled, DLE ETX and the XOR of all after DLE STX as two hex characters.</summary>
        private static byte[] Frame(byte[] body)
        {
            // Stuffing is done before the check is taken, so the doubled DLEs are XORed too. Each
            // pair cancels out, and the closing DLE ETX adds 0x13 to the check.
            var stuffed = body.SelectMany(b => b == 0x10 ? new byte[] { 0x10, 0x10 } : new[] { b }).Concat(new byte[] { 0x10, 0x03 }).ToArray();
            string check = stuffed.Aggregate((byte)0, (x, b) => (byte)(x ^ b)).ToString("X2");
            return new byte[] { 0x10, 0x02 }.Concat(stuffed).Concat(check.Select(c => (byte)c)).ToArray();
        }

        private ListBox DipList()
        {
            // DipForm's list is its only control, so Controls[0] is the ListBox.
            return (ListBox)app.Child<DipForm>().Controls[0];
        }

        [Fact]
        public void SentFramesDoubleEachDleAndEndWithTheirCheckCharacters()
        {
            // Drains anything sent on connect, so the next Read sees only the frame caused by the
            // level change.
            Read();
            app.Item("調光").PerformClick();
            ((NumericUpDown)app.Child<LightControlForm>().Controls.Find("L1UpDown", true)[0]).Value = 16;
            // [16, 0x80000001, 1, 16]; the check is the XOR of all after DLE STX up to ETX: 0x80 ^ 0x10 ^ 0x03.
            var expected = new byte[] { 0x10, 0x02, 0x10, 0x10, 0, 0, 0, 1, 0, 0, 0x80, 1, 0, 0, 0, 0x10, 0x10, 0, 0, 0, 0x10, 0x03, (byte)'9', (byte)'3' };
            Assert.Equal(expected, Read());

            app.Form.senddata("A\u0010");
            // Worked example: the body 41 10 is stuffed to 41 10 10, then DLE ETX is added. The
            // XOR is 0x41 ^ 0x10 ^ 0x10 ^ 0x10 ^ 0x03 = 0x52, which is sent as '5' '2'.
            Assert.Equal(new byte[] { 0x10, 0x02, 0x41, 0x10, 0x10, 0x10, 0x03, (byte)'5', (byte)'2' }, Read());
        }

        [Fact]
        public void ReceivedFramesUndoubleEachDleAndRestartAtDleStx()
        {
            // These bytes are all DLE except the last, so every float in the body must be doubled
            // on the wire and undoubled when received.
            float value = BitConverter.ToSingle(new byte[] { 0x10, 0x10, 0x10, 0x40 }, 0);
            // Three header words and 16 floats make a 76-byte body. The words 0x10 also carry DLE
            // bytes that must be unstuffed.
            var body = Words(0x10, 0x10004, 0x10).Concat(Enumerable.Repeat(value, 16).SelectMany(BitConverter.GetBytes)).ToArray();
            // DLE STX AA BB starts a frame that never ends. The real frame's DLE STX must restart
            // reception, or none of its values would arrive.
            Write(new byte[] { 0x10, 0x02, 0xAA, 0xBB }, Frame(body));
            Assert.True(Ui.Pump(() => DipList().Items.Count == 16));
            // The last item is checked, which shows that every one of the 16 values was unstuffed,
            // not only the first.
            Assert.Equal(string.Format("{0,2:d} : {1}", 16, value), DipList().Items[15]);
        }

        [Fact]
        public void OverlongOrCorruptFramesAreDroppedAndTheNextIsRead()
        {
            var message = Ui.AnswerMessage();
            // The first word is 4100, and the 12 header bytes plus 4088 zeros also total 4100,
            // which is too long for the receiver to accept.
            var overlong = Words(4100, 0x10004, 0).Concat(new byte[4088]).ToArray();
            var corrupt = Frame(Words(76, 0x10004, 0).Concat(new byte[64]).ToArray());
            // Index 2 is the first body byte, right after DLE STX, because 76 (0x4C) needs no
            // stuffing. Flipping its low bit makes it 77, so the stored check no longer matches.
            corrupt[2] ^= 1;   // a bit error in the length word; the check characters stay
            // All three frames go in one write, so the receiver must find the third frame's start
            // after discarding the first two.
            Write(Frame(overlong), corrupt, Frame(Words(16, 0xC0000002, 240)));
            // Only the valid third frame moves the progress label. The list staying empty and no
            // message box appearing show that both bad frames were dropped without any effect.
            Assert.True(Ui.Pump(() => app.Item("statusLabel2").Text == "50%"));
            Assert.Empty(DipList().Items);
            Assert.Null(message());
        }
    }
}
