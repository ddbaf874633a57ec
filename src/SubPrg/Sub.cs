using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.IO.Ports;

namespace SubPrg
{
    public class Sub
    {
        #region INIファイルの読み込みに使うAPIを宣言
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        public static extern int GetPrivateProfileInt(String lpAppName, String lpKeyName, int nDefault, String lpFileName);

        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        public static extern int GetPrivateProfileString(String lpAppName, String lpKeyName, String lpDefault, StringBuilder lpReturnedString, int nSize, String lpFileName);

        [System.Runtime.InteropServices.DllImport("KERNEL32.DLL")]
        public static extern int WritePrivateProfileString(
        String lpAppName,     //セクション名
        String lpKeyName,     //キー名
        String lpString,      //設定データ。 初期化するときには null
        String lpFileName     //設定ファイル名 xxxx.ini
        );
        #endregion

        /// <summary>
        /// The loop body cancels out, so i ends equal to timelimit for any timelimit of zero or
        /// more and the result is 1. A negative timelimit leaves i at 0 and gives 0.
        /// </summary>
        public static int ColdCheck(int timelimit)
        {
            int i;
            for (i = 0; i < timelimit; i++)
            {
                i = i + 1;
                i = i - 1;
            }

            if (i == timelimit) return 1;

            return 0;
        }


        /// <summary>
        /// Spins on the calling thread without yielding. TickCount counts milliseconds, hence the
        /// factor 1000; the elapsed time is a difference, so it holds when TickCount wraps.
        /// </summary>
        public static void Wait(int seconds)
        {
            int startTime = Environment.TickCount;
            while (Environment.TickCount - startTime < seconds * 1000) ;
        }

    }
}
