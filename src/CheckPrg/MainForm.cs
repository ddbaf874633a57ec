/*
 * Talks to a device over a serial port and shows what it sends back. Outgoing commands are framed
 * by ser_mktx as DLE STX, the payload with each DLE doubled, DLE ETX, and two uppercase hex
 * characters of an XOR check. Incoming bytes pass through a state machine in serial1_DataReceived
 * that keeps its state in ser_rxmd and ser_rxcnt, so a frame may span several reads. Each frame
 * whose check matches goes to ser_rxcmd, which removes the escaping and routes on a command word.
 * The handlers fill a 752x480 image row by row, plot waveforms in four WaveForm windows, or pass
 * sixteen floats to DipForm. Port, rate index and parity are read from an ini file on load and
 * written back on close.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.IO;
using System.Management;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Diagnostics;

namespace CheckPrg
{
    public class MainForm : Form
    {

        /// <summary>
        /// Image size shared by the raw and converted pixel arrays, the bitmap, the row check in
        /// cmdImage and the bounds check in pictureBox1_MouseMove.
        /// </summary>
        private const int imageWidth = 752;
        private const int imageHeight = 480;

        /// <summary>
        /// Framing bytes. A DLE inside a payload is sent twice, so a single DLE followed by ETX or
        /// STX can only be a frame boundary.
        /// </summary>
        const byte DLE = 0x10;
        const byte STX = 0x02;
        const byte ETX = 0x03;
        /// <summary>
        /// The rate field is an index into this table, not a baud value. The ini default of 5 gives
        /// 9600, and the same index is used as the selected item of the rate combo.
        /// </summary>
        int[] ratetable = { 110, 300, 600, 1200, 4800, 9600, 14400, 19200, 38400, 57600, 115200 };
        /// <summary>
        /// Receive parser state: 0 waits for DLE, 1 waits for STX, 2 is in the body, 3 follows a
        /// DLE in the body, 4 and 5 take the two check characters.
        /// </summary>
        int ser_rxmd=0;
        /// <summary>
        /// Number of bytes stored in ser_rxbuf, counting the leading DLE STX.
        /// </summary>
        int ser_rxcnt=0;
        /// <summary>
        /// Holds one raw frame. ser_rxcmd then overwrites its start with the unescaped payload, so
        /// the handlers read from the same array.
        /// </summary>
        byte[] ser_rxbuf = new byte[4000];
        /// <summary>
        /// Raw pixel values in row-major order. cmdImage writes them and pictureBox1_MouseMove
        /// reads them.
        /// </summary>
        ushort[] img = new ushort[imageWidth * imageHeight];
        /// <summary>
        /// 8-bit grey values that are copied straight into nowBitmap's pixel memory.
        /// </summary>
        byte[] img2 = new byte[imageWidth * imageHeight];
        ushort[] img3 = new ushort[imageWidth * imageHeight];
        public Bitmap nowBitmap = null;
        /// <summary>
        /// Maps raw values 0..1023 to grey 0..255. It is rebuilt by MakeLookUpTable10, and larger
        /// raw values are clamped to the last entry.
        /// </summary>
        byte[] lookUpTable = new byte[1024];

        /// <summary>
        /// One window per channel. The channel number from cmdWave, minus one, and the CSV column
        /// group both index this array.
        /// </summary>
        WaveForm[] waveForm = new WaveForm[4];

        private const int MAX_CH = 4;
        /// <summary>
        /// Per-channel point series that csvOpenBtn_Click fills and resizes before handing them to
        /// the wave windows.
        /// </summary>
        public PointF[][] sp = new PointF[MAX_CH][];
        public PointF[][] rp = new PointF[MAX_CH][];

        /// <summary>
        /// Lets setProgressBar1 call itself through Invoke when it runs off the UI thread.
        /// </summary>
        delegate void deleProgressBar(int v);
        deleProgressBar ProgressBar;

        /// <summary>
        /// COM port number, index into ratetable, and parity code (0 none, 1 odd, anything else
        /// even). ReadIni sets them, the settings dialog changes them, and WriteIni saves them.
        /// </summary>
        int port;
        int rate;
        int parity;

		private ImageForm imageForm;
		private LightControlForm lightForm;
        private I2cForm i2cForm;
        private DipForm dipForm;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates the child windows here so they exist before MainForm_Shown shows them. It also
        /// gives every channel full-width point arrays.
        /// </summary>
        public MainForm()
		{
			InitializeComponent();

            ProgressBar = new deleProgressBar(setProgressBar1);

            imageForm = new ImageForm(this);
            imageForm.pictureBox1.MouseMove += new MouseEventHandler(this.pictureBox1_MouseMove);
			lightForm = new LightControlForm(this);
            for (int i = 0; i < waveForm.Length; i++) waveForm[i] = new WaveForm(this,i);
            i2cForm = new I2cForm(this);
            dipForm = new DipForm(this);

            for (int i = 0; i < MAX_CH; i++)
            {
                sp[i] = new PointF[imageWidth];
                rp[i] = new PointF[imageWidth];
            }

            // Mono never raises DataReceived, so there timer1 polls the port instead.
            if (Type.GetType("Mono.Runtime") != null)
            {
                // Polls every 10 ms on the UI thread. The handler never reads its event argument,
                // so passing null is harmless.
                timer1.Interval = 10;
                timer1.Tick += delegate { serial1_DataReceived(serial1, null); };
                timer1.Start();
            }
        }

        /// <summary>
        /// Must finish before any image frame arrives, because cmdImage locks nowBitmap and uses
        /// lookUpTable. The port is only opened later from a button or the settings dialog.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            ReadIni();

            nowBitmap = new Bitmap(imageWidth, imageHeight,PixelFormat.Format8bppIndexed);
            ColorPalette pal = nowBitmap.Palette;
            for (int i = 0; i < pal.Entries.Length; i++)
            {
                // Palette entry i becomes grey level i, so an index written by ConvertImage16 is
                // shown directly as that brightness.
                pal.Entries[i] = Color.FromArgb(255, i, i, i);
            }
            nowBitmap.Palette = pal;
            MakeLookUpTable10();
        }

        /// <summary>
        /// Closes the port before WriteIni stores the current settings.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (serial1.IsOpen)
            {
                serial1.Close();
            }
            serial1.Dispose();
            WriteIni();
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
			imageForm.Show();
            for (int i = 0; i < waveForm.Length; i++) waveForm[i].Show();
            i2cForm.Show();
            dipForm.Show();
        }

        /// <summary>
        /// The loop runs from after DLE STX up to, but not including, the two check characters. It
        /// copies each byte and skips the second byte of a DLE pair. For the closing DLE it copies
        /// the DLE and skips the ETX, so didx counts one trailing DLE. Example: the body 01 10 10
        /// 02 arrives as 10 02 01 10 10 02 10 03 c1 c2 with ser_rxcnt 10. The result is 01 10 02 10
        /// with didx 4.
        /// </summary>
        private void ser_rxcmd()
        {
            int tidx;
            int didx;

            // DLE, STX 削除
            didx = 0;
            for (tidx = 2; tidx < ser_rxcnt - 2; tidx++)
            {
                ser_rxbuf[didx] = ser_rxbuf[tidx];
                didx++;
                if (ser_rxbuf[tidx] == DLE) tidx++;
            }

            // The command word sits at payload offset 4. Each handler gets the whole compacted
            // buffer and reads at fixed offsets from the payload start. A command that matches no
            // branch is ignored.
            UInt32 cmd = BitConverter.ToUInt32(ser_rxbuf, 4);
            if (cmd == 0xc0000002)
            {
                cmdImage(ser_rxbuf,didx);
            }
            else if (cmd == 0x10003)
            {
                cmdWave(ser_rxbuf, didx);
            }
            else if (cmd == 0x10004)
            {
                cmdBtmdip(ser_rxbuf, didx);
            }
            else if (cmd == 0xC0000003)
            {
                cmdI2cread(ser_rxbuf, didx);
            }
        }

        /// <summary>
        /// The channel is the word at offset 20 minus one. The subtraction is unsigned, so a
        /// channel of 0 wraps to a huge value and fails the length check like any value above 4.
        /// The 500 floats start at offset 24 and fill bytes 24..2023.
        /// </summary>
        private void cmdWave(byte[] dt,int len)
        {
            UInt32 n = BitConverter.ToUInt32(dt, 0);
            UInt32 y0 = BitConverter.ToUInt32(dt, 4);
            UInt32 y1 = BitConverter.ToUInt32(dt, 8);
            UInt32 x0 = BitConverter.ToUInt32(dt, 12);
            UInt32 selector = BitConverter.ToUInt32(dt, 16);
            UInt32 gpi = BitConverter.ToUInt32(dt, 20)-1;
            if (gpi >= waveForm.Length) return;

            // Clearing first means each frame replaces what the window showed rather than adding
            // to it.
            waveForm[gpi].grp.ClearDrawPoints();

            PointF[] p = new PointF[500];
            for (int i = 0; i < 500; i++)
            {
                // X runs from 480 to 729.5 in half steps, e.g. i = 3 gives 481.5.
                p[i].X = i / 2f + 480;
                p[i].Y = BitConverter.ToSingle(dt, i * 4 + 24);
            }
            // The selector picks the series slot, and 0x0201 also scales Y by 100. Any other
            // selector leaves the window cleared with nothing added. These are the same selector
            // values that the toolbar buttons send.
            switch (selector)
            {
                case 0x0101:
                    waveForm[gpi].grp.AddDrawPoints(0, p);
                    break;
                case 0x0102:
                    waveForm[gpi].grp.AddDrawPoints(1, p);
                    break;
                case 0x0201:
                    for (int i = 0; i < 500; i++)
                    {
                        p[i].Y *= 100f;
                    }
                    waveForm[gpi].grp.AddDrawPoints(2, p);
                    break;
            }
        }

        /// <summary>
        /// Reads sixteen floats from offset 12 (bytes 12..75) and passes them to DipForm in that
        /// order.
        /// </summary>
        private void cmdBtmdip(byte[] dt, int len)
        {
            UInt32 n = BitConverter.ToUInt32(dt, 0);
            UInt32 y0 = BitConverter.ToUInt32(dt, 4);
            UInt32 y1 = BitConverter.ToUInt32(dt, 8);
            Single[] ia = new Single[16];

            for(int i1=0;i1<16;i1++)
            {
                ia[i1] = BitConverter.ToSingle(dt, i1*4+12);
            }
            dipForm.DataRefresh(ia);
        }

        /// <summary>
        /// The row number is at offset 8 and pixels are 32-bit words from offset 12, keeping only
        /// their low 16 bits. At most imageWidth words are taken, so a full row of 752 pixels needs
        /// didx of at least 12 + 752*4 + 1.
        /// </summary>
        private void cmdImage(byte[] dt, int len)
        {
            
            UInt32 n = BitConverter.ToUInt32(dt, 8);
            // The row is unsigned, so only rows 480 and above are dropped, and for those the
            // progress bar is not updated either.
            if (n >= imageHeight) return;
            // len counts the DLE left from the closing DLE ETX, so the last whole word starts at len-5.
            for (int i = 12; i < len-4 && (i - 12) / 4 < imageWidth; i+=4)
            {
                img[(i - 12) / 4 + (n * imageWidth)] = (ushort)BitConverter.ToUInt32(dt, i);
            }
            // The bitmap is rebuilt only when the last row arrives.
            if (n == imageHeight - 1)
            {
                // Converts the whole image, so rows not received in this pass keep their earlier
                // values.
                ConvertImage16(img, img2, imageWidth, imageHeight);
                BitmapData bmpdt = nowBitmap.LockBits(new Rectangle(0, 0, imageWidth, imageHeight), ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed);
                Marshal.Copy(img2, 0, bmpdt.Scan0, imageWidth * imageHeight);
                nowBitmap.UnlockBits(bmpdt);
            }

            // Row 0 gives 0 and row 479 gives 100. Row 239 gives 239/479*100 = 49.9, which the
            // cast truncates to 49.
            setProgressBar1((int)(((float)n/(imageHeight - 1))*100.0));
        }
        private void cmdI2cread(byte[] dt, int len)
        {
            UInt32 reladdr = BitConverter.ToUInt32(dt, 0);
        }
        /// <summary>
        /// Usually reached from the receive path on the serial thread, so it re-enters itself on
        /// the UI thread through Invoke. Refresh repaints the whole form on every row.
        /// </summary>
        private void setProgressBar1(int v)
        {
            if (statusStrip1.InvokeRequired)
            {
                statusStrip1.Invoke(ProgressBar, v);
            }
            else
            {
                progressBar1.Value = v;
                statusLabel2.Text = v.ToString()+"%";
                this.Refresh();
            }
        }


        /// <summary>
        /// Each output pixel is the integer mean of a 2x2 block starting there. For example, 1, 2,
        /// 3 and 4 give 10/4 = 2. The last row and the last column of dt are not written.
        /// </summary>
        private void BlockAndWhite(ushort[] raw,ushort[] dt,int width,int height)
        {
            for (int j = 0; j < height - 1; j++)
            {
                for (int i = 0; i < width - 1; i++)
                {
                    int p0 = j * width + i;
                    int p1 = j * width + i + 1;
                    int p2 = (j + 1) * width + i;
                    int p3 = (j + 1) * width + i+1;

                    dt[p0] = (ushort)((raw[p0] + raw[p1] + raw[p2] + raw[p3]) / 4);
                }
            }
        }

        /// <summary>
        /// Values above 1023 are clamped to the last table entry, which is 255.
        /// </summary>
        private void ConvertImage16(ushort[] raw, byte[] dt,int width,int height)
        {
            for (int j = 0; j < height; j++)
            {
                for (int i = 0; i < width; ++i)
                {
                    dt[j * width + i] = lookUpTable[Math.Min(raw[j * width + i], lookUpTable.Length - 1)];
                }
            }
        }

        /// <summary>
        /// Scales 0..1023 onto 0..255 and rounds by adding 0.5 before the byte cast truncates. For
        /// example, i = 512 gives 127.625 + 0.5, which truncates to 128.
        /// </summary>
        private void MakeLookUpTable10()
        {
            lookUpTable = new byte[1024];
            for (int i = 0; i < 1024; i++)
            {
                double y = (double)i / (1024-1) * 255;
                y += 0.5;
                // The largest y is 255.5 at i = 1023, which the cast truncates to 255.
                if (y >= 256)
                {
                    y = 255;
                }

                lookUpTable[i] = (byte)y;
            }
        }


        /// <summary>
        /// Disposes the caller's previous bitmap and makes a new one at sz, so the ref argument
        /// always points to a fresh bitmap afterwards. Drawing errors are only written to the debug
        /// output, which leaves that bitmap blank.
        /// </summary>
        public void DrawImage(Bitmap inBmp, ref Bitmap outBmp, Size sz)
        {
            if (outBmp != null)
                outBmp.Dispose();

            outBmp = new Bitmap(sz.Width, sz.Height);

            try
            {
                using (Graphics g = Graphics.FromImage(outBmp))
                {
                    try
                    {
                        // 補間方法
                        g.InterpolationMode = InterpolationMode.Default;
                        g.DrawImage(inBmp, 0, 0, sz.Width, sz.Height);
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
        }

        #region ini
        /// <summary>
        /// The file is named after the executable with an .ini extension and lives in the per-user
        /// application data folder. If a key is missing, port defaults to 1, rate to index 5 and
        /// parity to 0.
        /// </summary>
        private void ReadIni()
        {
            String curDirectory = Application.UserAppDataPath;
            String curFilename = Path.GetFileName(Path.ChangeExtension(Application.ExecutablePath, "ini"));
            curDirectory = curDirectory + "\\" + curFilename;

            port = SubPrg.Sub.GetPrivateProfileInt("Serial", "Port",1, curDirectory);
            rate = SubPrg.Sub.GetPrivateProfileInt("Serial", "Rate",5, curDirectory);
            parity = SubPrg.Sub.GetPrivateProfileInt("Serial", "Parity", 0, curDirectory);
        }

        /// <summary>
        /// Builds the same path as ReadIni, so the values saved here are the ones read back at the
        /// next start.
        /// </summary>
        private void WriteIni()
        {
            String curDirectory = Application.UserAppDataPath;
            String curFilename = Path.GetFileName(Path.ChangeExtension(Application.ExecutablePath, "ini"));
            curDirectory = curDirectory + "\\" + curFilename;

            SubPrg.Sub.WritePrivateProfileString("Serial", "Port", port.ToString(), curDirectory);
            SubPrg.Sub.WritePrivateProfileString("Serial", "Rate", rate.ToString(), curDirectory);
            SubPrg.Sub.WritePrivateProfileString("Serial", "Parity", parity.ToString(), curDirectory);
        }
        #endregion

        #region デバイス情報の取得
        /// <summary>
        /// Asks WMI for every Plug and Play device and keeps names that contain COM followed by one
        /// to three digits, the first of them not zero. Returns null rather than an empty array
        /// when there is none.
        /// </summary>
        private static string[] GetDeviceName()
        {
            ArrayList deviceNameList = new ArrayList();
            Regex rx = new Regex(@"(COM[1-9][0-9]?[0-9]?)");
            ManagementClass mgmtClass = new ManagementClass("Win32_PnPEntity");

            ManagementObjectCollection moc = mgmtClass.GetInstances();
            // 取得したデバイスを走査
            foreach (ManagementObject mo in moc)
            {
                object name = mo.GetPropertyValue("Name");
                // プロパティの取得でエラー発生時
                if (name == null)
                {
                    // 次のイテレータへ
                    continue;
                }

                // シリアル通信デバイスであるかを確認
                string nameStr = name.ToString();
                if (rx.IsMatch(nameStr))
                {
                    // デバイス名追加
                    deviceNameList.Add(nameStr);
                }
            }

            // 対象デバイス名が存在する時
            if (deviceNameList.Count > 0)
            {
                // 戻り値用のリスト作成
                string[] deviceNameAry = new string[deviceNameList.Count];
                int idx = 0;
                // 走査とデバイス名の切り出し
                foreach (object nameObj in deviceNameList)
                {
                    deviceNameAry[idx++] = nameObj.ToString();
                }
                // listをstring配列に変換し，戻り値とする
                return deviceNameAry;
            }
            return null;
        }
        #endregion
        #region シリアル通信関連
        /// <summary>
        /// Closes an open port and waits 500 ms before applying the settings and reopening. A port
        /// that cannot be opened only produces a message box. The connect and disconnect buttons
        /// then mirror IsOpen.
        /// </summary>
        private void SerialSet()
        {
            if (serial1.IsOpen)
            {
                serial1.Close();
                Thread.Sleep(500);
            }
            serial1.PortName = "COM" + port;
            serial1.BaudRate = ratetable[rate];
            serial1.ReadTimeout = 1000;
            serial1.WriteTimeout = 100;
            serial1.RtsEnable = true;

            if (parity == 0)
                serial1.Parity = System.IO.Ports.Parity.None;
            else if (parity == 1)
                serial1.Parity = System.IO.Ports.Parity.Odd;
            else
                serial1.Parity = System.IO.Ports.Parity.Even;

            try
            {
                serial1.Open();
            }
            catch (System.IO.IOException)
            {
                MessageBox.Show("COM" + port + " がありません。");
            }
            catch (UnauthorizedAccessException)
            {
                MessageBox.Show("COM" + port + " を使用できません。");
            }

            if (serial1.IsOpen)
            {
                openButton.Checked = true;
                closeButton.Checked = false;
            }
            else
            {
                openButton.Checked = false;
                closeButton.Checked = true;
            }
        }

        /// <summary>
        /// Packs len words byte by byte in BitConverter's order into a 128-byte buffer, so len can
        /// be at most 32, then frames and sends them.
        /// </summary>
        public void sendUInt32(int len,UInt32[] d)
        {
            byte[] dt = new byte[128];
            int p = 0;
            for (int j = 0; j < len; j++)
            {
                byte[] d2 = BitConverter.GetBytes(d[j]);
                for (int i = 0; i < 4; i++)
                {
                    dt[p++] = d2[i];
                }
            }
            ser_mktx(p,dt);
        }

        /// <summary>
        /// Keeps only the low byte of each character, so only characters below 256 survive
        /// unchanged.
        /// </summary>
        public void senddata(string s)
        {
            byte[] dt = new byte[s.Length];
            for (int i = 0; i < s.Length; i++) dt[i] = (byte)s[i];
            ser_mktx(s.Length, dt);
        }

        /// <summary>
        /// An empty string leaves the label as it was.
        /// </summary>
        void serialStatusbar(string data)
        {
            if (data != "")
            {
                receiveStatusLabel.Text = "";
                receiveStatusLabel.Text = data;
            }
        }

        /// <summary>
        /// XORs bytes from index 2 up to cnt-1, which skips the opening DLE STX. Doubled DLEs and
        /// the closing DLE ETX are included, both when sending and when checking.
        /// </summary>
        byte bcc_get(int cnt,byte[] buf)
        {
            byte bcc = 0;
            for (int i = 2; i < cnt; i++)
                bcc ^= buf[i];
            return bcc;
        }

        /// <summary>
        /// Converts two uppercase hex characters to a byte, e.g. "3F" gives 3*16 + 15 = 63. Other
        /// characters are used as their raw code.
        /// </summary>
        byte aschex(byte[] str)
        {
            UInt32 dt1, dt2;

            dt1 = str[0];
            dt2 = str[1];
            if ((dt1 >= 48) && (dt1 <= 57)) dt1 &= 0x0f;
            else if ((dt1 >= 65) && (dt1 <= 70)) dt1 -= 55;
            if ((dt2 >= 48) && (dt2 <= 57)) dt2 &= 0x0f;
            else if ((dt2 >= 65) && (dt2 <= 70)) dt2 -= 55;
            return (byte)((dt1 * 16) + dt2);
        }


        /// <summary>
        /// Returns two uppercase hex characters, e.g. 0x3F gives '3' and 'F'.
        /// </summary>
        byte[] hexasc(byte dt)
        {
            byte[] asc = new byte[2];
            byte x;
            int i = 0;
            x = (byte)(dt >> 4);
            if ((x >= 0) && (x <= 9)) x = (byte)(x + 0x30);
            else x = (byte)(x + 0x37);
            asc[i++] = x;
            x = (byte)(dt & 0x0f);
            if ((x >= 0) && (x <= 9)) x = (byte)(x + 0x30);
            else x = (byte)(x + 0x37);
            asc[i++] = x;
            return asc;
        }

        /// <summary>
        /// The frame is DLE STX, the stuffed payload, DLE ETX, then two check characters, all in a
        /// 128-byte buffer. Example: the payload 01 10 becomes 10 02 01 10 10 10 03. Its XOR from
        /// index 2 is 0x12, so "12" is appended. When the port is closed the frame is silently
        /// dropped.
        /// </summary>
        public void ser_mktx(int txcnt, byte[] txdt)
        {
            int i = 0;
            byte[] tdat = new byte[128];       // 送信バッファ
            int j;
            byte bcc;
            tdat[0] = DLE;
            tdat[1] = STX;
            i = 2;
            for (j = 0; j < txcnt; j++)
            {
                tdat[i] = txdt[j];
                i++;
                if (txdt[j] == DLE) { tdat[i] = DLE; i++; }
            }
            tdat[i] = DLE;
            tdat[i + 1] = ETX;
            i += 2;
            bcc = bcc_get(i ,tdat);
            byte[] asc = hexasc(bcc);
            tdat[i++] = asc[0];
            tdat[i++] = asc[1];

            if (serial1.IsOpen)
                serial1.Write(tdat, 0, i);
        }
        #endregion
        #region シリアルデータ受信

        /// <summary>
        /// Reads everything available and feeds it byte by byte into the parser. The state lives in
        /// fields, so a frame split across calls still completes. It runs on the port's event
        /// thread or, under Mono, on the timer.
        /// </summary>
        private void serial1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            //受信データあり
            int nCnt;
            if ((!this.serial1.IsOpen) || (0 == (nCnt = this.serial1.BytesToRead)))
            {
                return;
            }

            try
            {
                byte[] Data = new byte[nCnt];
                serial1.Read(Data, 0, nCnt);

                for (int i = 0; i < nCnt; i++)
                {
                    byte dt = Data[i];
                    // Checked before storing a byte, so the index never reaches the buffer length.
                    // An oversized frame is dropped and the parser waits for a new DLE.
                    if (ser_rxmd >= 2 && ser_rxcnt >= ser_rxbuf.Length)
                    {
                        ser_rxcnt = 0;
                        ser_rxmd = 0;
                    }
                    switch (ser_rxmd)
                    {
                        case 0:
                            if (dt == DLE)
                            {
                                ser_rxbuf[0] = DLE;
                                ser_rxcnt = 1;
                                ser_rxmd = 1;
                            }
                            break;
                        case 1:
                            if(dt==STX)
                            {
                                ser_rxbuf[1] = STX;
                                ser_rxcnt = 2;
                                ser_rxmd = 2;
                            }
                            else ser_rxmd=0;
                            break;
                        case 2:
                            ser_rxbuf[ser_rxcnt] = dt;
                            ser_rxcnt++;
                            if (dt == DLE) ser_rxmd = 3;
                            break;

                        // After a DLE in the body: a second DLE is a stuffed data byte, ETX ends
                        // the body, STX restarts a frame in place, and anything else discards the
                        // frame. Both bytes of a pair stay in the buffer until ser_rxcmd removes
                        // one.
                        case 3:
                            ser_rxbuf[ser_rxcnt] = dt;
                            ser_rxcnt++;
                            if (dt == DLE) ser_rxmd = 2;                         // DLEx2
                            else if (dt == ETX) ser_rxmd = 4;
                            else if (dt == STX) { ser_rxbuf[0] = DLE; ser_rxbuf[1] = STX; ser_rxcnt = 2; ser_rxmd = 2; }
                            else ser_rxmd = 0;
                            break;

                        case 4:
                            ser_rxbuf[ser_rxcnt] = dt;
                            ser_rxcnt++;
                            ser_rxmd = 5;
                            break;

                        // The second check character completes the frame. When both match the
                        // XOR, ser_rxcmd runs here on the serial thread; either way the parser
                        // resets for the next frame.
                        case 5:
                            ser_rxbuf[ser_rxcnt] = dt;
                            ser_rxcnt++;
                            byte bcc = bcc_get(ser_rxcnt-2 ,ser_rxbuf);
                            // Compares the two received characters as a 16-bit pair with hexasc's
                            // uppercase output, so lowercase hex digits do not match.
                            UInt32 cks = (UInt32)((ser_rxbuf[ser_rxcnt - 2]<<8) | ser_rxbuf[ser_rxcnt-1]);
                            byte[] asc = hexasc(bcc);
                            if (cks == (UInt32)((asc[0] << 8) | asc[1])) ser_rxcmd();

                            ser_rxcnt = 0;
                            ser_rxmd = 0;
                            break;
                        default:
                            ser_rxmd = 0;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return;
        }
        #endregion


        /// <summary>
        /// Saves the 8-bit indexed bitmap as BMP, together with its grey palette.
        /// </summary>
        private void saveButton1_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "bmp file(*.bmp)|*.bmp|All files (*.*)|*.*";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                nowBitmap.Save(saveFileDialog1.FileName, ImageFormat.Bmp);
            }
        }

        private void loadButton1_Click(object sender, EventArgs e)
        {
            PictureBox pic = imageForm.pictureBox1;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                String fileName = openFileDialog1.FileName;
                System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(fileName);
                pic.Invalidate();
                bmp.Dispose();
            }
        }

        /// <summary>
        /// Treats mouse coordinates as image pixels with no scaling, and shows the raw value before
        /// lookup-table conversion.
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            int x = e.X;
            int y = e.Y;
            // A drag that leaves the picture still reports here, with a point off the image.
            if (x < 0 || y < 0 || x >= imageWidth || y >= imageHeight) return;
            int pix = img[y * imageWidth + x];

            pixeldataLabel1.Text = string.Format("X, Y : {0,4:d}, {1,4:d} pix : {2,4:d}", x, y, pix);
        }


        private void LightMenuItem_Click(object sender, EventArgs e)
		{
            lightForm.Show();
		}

		private void quitXToolStripMenuItem_Click(object sender, EventArgs e)
		{
            Close();
		}

		#region シリアル設定

		private void openButton_Click(object sender, EventArgs e)
        {
            SerialSet();
        }

        /// <summary>
        /// The button check states follow IsOpen after closing, the same way SerialSet sets them
        /// after opening.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            if (serial1.IsOpen)
            {
                serial1.Close();
            }

            if (serial1.IsOpen)
            {
                openButton.Checked = true;
                closeButton.Checked = false;
            }
            else
            {
                openButton.Checked = false;
                closeButton.Checked = true;
            }

        }

        /// <summary>
        /// Builds the port list from WMI, fills the rate list from ratetable, preselects the
        /// current settings, and on OK parses the choices back and reopens the port.
        /// </summary>
        private void SerialsetMenuItem_Click(object sender, EventArgs e)
        {
            SerialsetForm frm = new SerialsetForm();

            //シリアルポートのリストを表示
            int comcboselect = -1;
            string[] portArray = GetDeviceName();
            frm.serialcomboBox.Items.Clear();
            if (portArray != null)
            {
                for (int i = 0; i < portArray.Length; i++)
                {
                    // Takes the digits between "COM" and the last character of the name, e.g. "USB
                    // Serial Port (COM12)" gives m1 = 20 and the substring "12". int.Parse throws
                    // if that text is not a number.
                    int m1 = portArray[i].IndexOf("COM") + 3;

                    int port = int.Parse(portArray[i].Substring(m1, portArray[i].Length - (m1 + 1)));
                    // The item starts with "COMn:", which the OK branch below parses back by
                    // looking for the first colon.
                    string strsc = "COM"+ port + ": " + portArray[i];
                    frm.serialcomboBox.Items.Add(strsc);
                    // The local port shadows the field, so this.port is the saved setting being
                    // compared.
                    if (this.port == port) comcboselect = i;
                }
            }

            //DropDownList の名前を表示できる長さを決める準備
            Graphics g = frm.serialcomboBox.CreateGraphics();
            int MaxWidth = 0;
            foreach (string s in frm.serialcomboBox.Items)
            {
                MaxWidth = (int)(Math.Max(MaxWidth, g.MeasureString(s, frm.serialcomboBox.Font).Width));
                frm.serialcomboBox.DropDownWidth = MaxWidth;
            }
            g.Dispose();

            //ボーレートのリスト作成
            frm.rateCombo.Items.Clear();
            foreach (int baudrate in ratetable)
            {
                string strbaud = baudrate.ToString("#####0");
                frm.rateCombo.Items.Add(strbaud);
            }
            // If the saved port was not found, nothing is selected, and OK then sets port to 0.
            if ((frm.serialcomboBox.Items.Count > comcboselect) && (comcboselect >= 0))
            {
                frm.serialcomboBox.SelectedIndex = comcboselect;
            }

            frm.rateCombo.SelectedIndex = rate;
            frm.parityCombo.SelectedIndex = parity;

            if (frm.ShowDialog() == DialogResult.OK)
            {
                //シリアルポート番号を取得
                if (frm.serialcomboBox.SelectedIndex >= 0)
                {
                    string portstr = frm.serialcomboBox.Items[frm.serialcomboBox.SelectedIndex].ToString();
                    // Reads between the first "COM" and the first colon, e.g. "COM12: ..." gives
                    // c1 = 3, c2 = 5 and "12".
                    int c1 = portstr.IndexOf("COM") + 3;
                    int c2 = portstr.IndexOf(":");
                    port = int.Parse(portstr.Substring(c1, c2 - c1));
                }
                else
                {
                    port = 0;
                }
                rate = frm.rateCombo.SelectedIndex;
                parity = frm.parityCombo.SelectedIndex;

                SerialSet();
            }
        }

        /// <summary>
        /// Sends three words: 0xC, 0x80000002 and 0.
        /// </summary>
        private void oneshotButton_Click(object sender, EventArgs e)
        {
            UInt32[] c = new UInt32[16];

            c[0] = 0xC;
            c[1] = 0x80000002;
            c[2] = 0;
            sendUInt32(3, c);
        }
        #endregion
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Clears the image to black without touching the raw values in img.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            BitmapData bmpdt;
            for (int i = 0; i < imageWidth * imageHeight; i++)
            {
                img2[i] = 0;
            }
            bmpdt = nowBitmap.LockBits(new Rectangle(0, 0, imageWidth, imageHeight), ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed);
            Marshal.Copy(img2, 0, bmpdt.Scan0, imageWidth * imageHeight);
            nowBitmap.UnlockBits(bmpdt);

            this.Refresh();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {

        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The fifth word, 0x0101, is the same selector that cmdWave maps to series slot 0.
        /// </summary>
        private void waveBtn_Click(object sender, EventArgs e)
        {
            UInt32[] c = new UInt32[16];

            c[0] = 0x10;
            c[1] = 0x3;
            c[2] = 0;
            c[3] = 1;
            c[4] = 0x0101;
            sendUInt32(5, c);
        }

        /// <summary>
        /// Each line is X, four sp values, then four rp values. Lines with fewer than nine fields,
        /// or whose first field is not a number, such as a header, are skipped. A value that
        /// fails to parse is stored as 0.
        /// </summary>
        private void csvOpenBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = Directory.GetCurrentDirectory();
            ofd.Filter =
                "csvファイル(*.csv)|*.csv|全てのファイル(*.*)|*.*";
            DialogResult result = ofd.ShowDialog();
            if (result == DialogResult.OK)
            {
                StreamReader sr = new StreamReader(ofd.FileName);
                int pi = 0;
                // Each load starts from full-length series, as the constructor makes them, and
                // doubles them when a file has more lines.
                for (int i = 0; i < MAX_CH; i++)
                {
                    sp[i] = new PointF[imageWidth];
                    rp[i] = new PointF[imageWidth];
                }

                using (sr)
                while (sr.Peek()>=0)
                {
                    string line = sr.ReadLine();
                    string[] data = line.Split(',');
                    float px, val;
                    // float.TryParse uses the current culture, so the decimal separator in the
                    // file must match the system settings.
                    if (data.Length < 9 || !float.TryParse(data[0], out px)) continue;
                    for (int j = 0; j < MAX_CH; j++)
                    {
                        // Doubles whenever a series is full. The first growth happens at 752 rows
                        // and gives 1504.
                        if (pi == sp[j].Length) Array.Resize(ref sp[j], pi * 2);
                        if (pi == rp[j].Length) Array.Resize(ref rp[j], pi * 2);
                        sp[j][pi].X = px;
                        float.TryParse(data[j + 1], out val);
                        sp[j][pi].Y = val;
                        rp[j][pi].X = px;
                        float.TryParse(data[j + 5], out val);
                        rp[j][pi].Y = val;
                    }
                    pi++;
                }
                sr.Close();
                for (int i = 0; i < MAX_CH; i++)
                {
                    // Cuts each series to the rows read.
                    Array.Resize(ref sp[i], pi);
                    Array.Resize(ref rp[i], pi);
                }
                for (int i = 0; i < MAX_CH; i++)
                {
                    // Unlike cmdWave, no ClearDrawPoints call comes first.
                    waveForm[i].grp.AddDrawPoints(0, sp[i]);
                    waveForm[i].grp.AddDrawPoints(1, rp[i]);
                }
            }
        }

        /// <summary>
        /// Sends the same request as waveBtn_Click with selector 0x0102, which cmdWave maps to
        /// series slot 1.
        /// </summary>
        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            UInt32[] c = new UInt32[16];

            c[0] = 0x10;
            c[1] = 0x3;
            c[2] = 0;
            c[3] = 1;
            c[4] = 0x0102;
            sendUInt32(5, c);
        }

        /// <summary>
        /// Selector 0x0201, which cmdWave scales by 100 and puts in series slot 2.
        /// </summary>
        private void rateBtn_Click(object sender, EventArgs e)
        {
            UInt32[] c = new UInt32[16];

            c[0] = 0x10;
            c[1] = 0x3;
            c[2] = 0;
            c[3] = 1;
            c[4] = 0x0201;
            sendUInt32(5, c);
        }

        /// <summary>
        /// Sends selector 0x0501, which is not one of the selectors cmdWave handles.
        /// </summary>
        private void btmdipBtn_Click(object sender, EventArgs e)
        {
            UInt32[] c = new UInt32[16];

            c[0] = 0x10;
            c[1] = 0x3;
            c[2] = 0;
            c[3] = 1;
            c[4] = 0x0501;
            sendUInt32(5, c);
        }

        #region リソースの破棄

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quitXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SerialsetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LightMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.LightButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.saveButton1 = new System.Windows.Forms.ToolStripButton();
            this.oneshotButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.waveBtn = new System.Windows.Forms.ToolStripButton();
            this.refmesBtn = new System.Windows.Forms.ToolStripButton();
            this.openButton = new System.Windows.Forms.ToolStripButton();
            this.closeButton = new System.Windows.Forms.ToolStripButton();
            this.csvOpenBtn = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.pixeldataLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.receiveStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.statusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.serial1 = new System.IO.Ports.SerialPort(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.rateBtn = new System.Windows.Forms.ToolStripButton();
            this.btmdipBtn = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.settingSToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(916, 26);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.quitXToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(85, 22);
            this.fileToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // quitXToolStripMenuItem
            // 
            this.quitXToolStripMenuItem.Name = "quitXToolStripMenuItem";
            this.quitXToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.quitXToolStripMenuItem.Text = "終了(&X)";
            this.quitXToolStripMenuItem.Click += new System.EventHandler(this.quitXToolStripMenuItem_Click);
            // 
            // settingSToolStripMenuItem
            // 
            this.settingSToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SerialsetMenuItem,
            this.LightMenuItem});
            this.settingSToolStripMenuItem.Name = "settingSToolStripMenuItem";
            this.settingSToolStripMenuItem.Size = new System.Drawing.Size(62, 22);
            this.settingSToolStripMenuItem.Text = "設定(&S)";
            // 
            // SerialsetMenuItem
            // 
            this.SerialsetMenuItem.Name = "SerialsetMenuItem";
            this.SerialsetMenuItem.Size = new System.Drawing.Size(142, 22);
            this.SerialsetMenuItem.Text = "通信設定(&T)";
            this.SerialsetMenuItem.Click += new System.EventHandler(this.SerialsetMenuItem_Click);
            // 
            // LightMenuItem
            // 
            this.LightMenuItem.Name = "LightMenuItem";
            this.LightMenuItem.Size = new System.Drawing.Size(142, 22);
            this.LightMenuItem.Text = "調光(&L)";
            this.LightMenuItem.Click += new System.EventHandler(this.LightMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LightButton,
            this.toolStripSeparator4,
            this.saveButton1,
            this.oneshotButton,
            this.toolStripSeparator1,
            this.waveBtn,
            this.refmesBtn,
            this.rateBtn,
            this.btmdipBtn,
            this.openButton,
            this.closeButton,
            this.csvOpenBtn});
            this.toolStrip1.Location = new System.Drawing.Point(0, 26);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(916, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // LightButton
            // 
            this.LightButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.LightButton.Image = ((System.Drawing.Image)(resources.GetObject("LightButton.Image")));
            this.LightButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.LightButton.Name = "LightButton";
            this.LightButton.Size = new System.Drawing.Size(36, 22);
            this.LightButton.Text = "調光";
            this.LightButton.Click += new System.EventHandler(this.LightMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // saveButton1
            // 
            this.saveButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.saveButton1.Image = ((System.Drawing.Image)(resources.GetObject("saveButton1.Image")));
            this.saveButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveButton1.Name = "saveButton1";
            this.saveButton1.Size = new System.Drawing.Size(60, 22);
            this.saveButton1.Text = "画像保存";
            this.saveButton1.Click += new System.EventHandler(this.saveButton1_Click);
            // 
            // oneshotButton
            // 
            this.oneshotButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.oneshotButton.Image = ((System.Drawing.Image)(resources.GetObject("oneshotButton.Image")));
            this.oneshotButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.oneshotButton.Name = "oneshotButton";
            this.oneshotButton.Size = new System.Drawing.Size(43, 22);
            this.oneshotButton.Text = "1画面";
            this.oneshotButton.Click += new System.EventHandler(this.oneshotButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // waveBtn
            // 
            this.waveBtn.CheckOnClick = true;
            this.waveBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.waveBtn.Image = ((System.Drawing.Image)(resources.GetObject("waveBtn.Image")));
            this.waveBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.waveBtn.Name = "waveBtn";
            this.waveBtn.Size = new System.Drawing.Size(28, 22);
            this.waveBtn.Text = "ref";
            this.waveBtn.Click += new System.EventHandler(this.waveBtn_Click);
            // 
            // refmesBtn
            // 
            this.refmesBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.refmesBtn.Image = ((System.Drawing.Image)(resources.GetObject("refmesBtn.Image")));
            this.refmesBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.refmesBtn.Name = "refmesBtn";
            this.refmesBtn.Size = new System.Drawing.Size(52, 22);
            this.refmesBtn.Text = "ref測定";
            this.refmesBtn.Click += new System.EventHandler(this.toolStripButton1_Click_1);
            // 
            // openButton
            // 
            this.openButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.openButton.Image = ((System.Drawing.Image)(resources.GetObject("openButton.Image")));
            this.openButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openButton.Name = "openButton";
            this.openButton.Size = new System.Drawing.Size(36, 22);
            this.openButton.Text = "接続";
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Checked = true;
            this.closeButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.closeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject("closeButton.Image")));
            this.closeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(36, 22);
            this.closeButton.Text = "切断";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // csvOpenBtn
            // 
            this.csvOpenBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.csvOpenBtn.Image = ((System.Drawing.Image)(resources.GetObject("csvOpenBtn.Image")));
            this.csvOpenBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.csvOpenBtn.Name = "csvOpenBtn";
            this.csvOpenBtn.Size = new System.Drawing.Size(60, 22);
            this.csvOpenBtn.Text = "CSV開く";
            this.csvOpenBtn.Click += new System.EventHandler(this.csvOpenBtn_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pixeldataLabel1,
            this.statusLabel1,
            this.receiveStatusLabel,
            this.progressBar1,
            this.statusLabel2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 558);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(916, 23);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // pixeldataLabel1
            // 
            this.pixeldataLabel1.Name = "pixeldataLabel1";
            this.pixeldataLabel1.Size = new System.Drawing.Size(37, 18);
            this.pixeldataLabel1.Text = "X,Y :";
            // 
            // statusLabel1
            // 
            this.statusLabel1.Name = "statusLabel1";
            this.statusLabel1.Size = new System.Drawing.Size(0, 18);
            // 
            // receiveStatusLabel
            // 
            this.receiveStatusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.receiveStatusLabel.Name = "receiveStatusLabel";
            this.receiveStatusLabel.Size = new System.Drawing.Size(29, 18);
            this.receiveStatusLabel.Text = "000";
            // 
            // progressBar1
            // 
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(100, 17);
            // 
            // statusLabel2
            // 
            this.statusLabel2.Name = "statusLabel2";
            this.statusLabel2.Size = new System.Drawing.Size(27, 18);
            this.statusLabel2.Text = "0%";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // serial1
            // 
            this.serial1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serial1_DataReceived);
            // 
            // rateBtn
            // 
            this.rateBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.rateBtn.Image = ((System.Drawing.Image)(resources.GetObject("rateBtn.Image")));
            this.rateBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rateBtn.Name = "rateBtn";
            this.rateBtn.Size = new System.Drawing.Size(48, 22);
            this.rateBtn.Text = "反射率";
            this.rateBtn.Click += new System.EventHandler(this.rateBtn_Click);
            // 
            // btmdipBtn
            // 
            this.btmdipBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btmdipBtn.Image = ((System.Drawing.Image)(resources.GetObject("btmdipBtn.Image")));
            this.btmdipBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btmdipBtn.Name = "btmdipBtn";
            this.btmdipBtn.Size = new System.Drawing.Size(60, 22);
            this.btmdipBtn.Text = "経時変化";
            this.btmdipBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btmdipBtn.Click += new System.EventHandler(this.btmdipBtn_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(916, 581);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "チェックプログラム～＼(*＾0＾*)／";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private MenuStrip menuStrip1;
		private ToolStrip toolStrip1;
        private ToolStripButton LightButton;
		private StatusStrip statusStrip1;
		private ToolStripMenuItem fileToolStripMenuItem;
		private ToolStripMenuItem quitXToolStripMenuItem;
        private ToolStripButton saveButton1;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Timer timer1;
		private ToolStripMenuItem settingSToolStripMenuItem;
        private ToolStripMenuItem SerialsetMenuItem;
		private ToolStripStatusLabel pixeldataLabel1;
        private ToolStripSeparator toolStripSeparator4;
        /// <summary>
        /// Public, unlike the other controls, so code outside the form can reach the port.
        /// </summary>
        public System.IO.Ports.SerialPort serial1;
        private ToolStripStatusLabel receiveStatusLabel;
        private ToolStripMenuItem LightMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton openButton;
        private ToolStripButton closeButton;
        private ToolStripButton oneshotButton;
        private ToolStripStatusLabel statusLabel1;
        private ToolStripProgressBar progressBar1;
        private ToolStripStatusLabel statusLabel2;
        private ToolStripButton waveBtn;
        private ToolStripButton refmesBtn;
        private ToolStripButton csvOpenBtn;
        private ToolStripButton rateBtn;
        private ToolStripButton btmdipBtn;
    }
}
