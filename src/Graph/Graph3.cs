/*
 * Plots up to eight series of real-valued points against fixed axes (X 450 to 750, Y 0 to 11000)
 * on a Windows Forms control. Raw data arrive through AddDrawPoints or PointsPixelKou and are kept
 * in points0. GetPixel maps them into pixel arrays in points, inside the plot rectangle rWaku,
 * which Init, AllPointsPixel, AddDrawPoints and PointsPixelKou rebuild from the control's client
 * area minus the margins. DrawWaku draws the frame, grid and labels, DrawData draws each series in
 * its slot colour, and DrawCur draws crosshair lines.
 */
using System.Drawing;
using System.Windows.Forms;
using SrDnGraph;

namespace Graph
{
    public class Graph3 : SrGraph
    {
        public const int MAX_DATA_GRAPH = 2;

        /// <summary>
        /// points holds pixel coordinates per series slot and points0 the raw data values for the
        /// same slot index.
        /// </summary>
        protected System.Drawing.Point[][] points = new System.Drawing.Point[8][];
        protected System.Drawing.PointF[][] points0 = new System.Drawing.PointF[8][];
        protected System.Drawing.Color[] color = new System.Drawing.Color[8];
        /// <summary>
        /// Bounds every slot loop, so it must not exceed the length of points, points0 and color.
        /// </summary>
        private int p_count = 8;    
        /// <summary>
        /// Axis setup: X grid lines every 25 with labels every 50, Y ticks and labels every 1000.
        /// </summary>
        public Graph3(System.Windows.Forms.Control c):base(c)
        {
            nLeftMargin = 70;
            nRightMargin = 30;
            nTopMargin = 30;
            nBottomMargin = 30;

            nMinMemoriX = 450;
            nMaxMemoriX = 750;

            nPitchMemorisenX = 25;
            nPitchMemoriX = 50;

            nMinMemoriY = 0;
            nMaxMemoriY = 11000;
            nPitchMemorisenY = 1000;
            nPitchMemoriY = 1000;

            for (int i = 0; i < p_count; i++)
            {
                points[i] = new Point[2000];
            }
            // Slot index selects the series colour in DrawData.
            color[0] = System.Drawing.Color.Aqua;
            color[1] = System.Drawing.Color.Red;
            color[2] = System.Drawing.Color.Blue;
            color[3] = System.Drawing.Color.Green;
            color[4] = System.Drawing.Color.Black;
            color[5] = System.Drawing.Color.Brown;
            color[6] = System.Drawing.Color.Cyan;
            color[7] = System.Drawing.Color.DarkGray;            
        }

        public void Dispose2()
        {
        }
        public void Init()
        {
            // Example: a 500x300 client area gives rWaku = (70, 30, 400, 240).
            int x = control.ClientRectangle.X + nLeftMargin;
            int y = control.ClientRectangle.Y + nTopMargin;
            int sx = control.ClientRectangle.Width- (nLeftMargin+nRightMargin);
            int sy = control.ClientRectangle.Height - (nTopMargin + nBottomMargin);
            rWaku = new System.Drawing.Rectangle(x, y, sx, sy);
            
        }

        public void DrawCur(Graphics g, Point p)
        {
            // Lines are drawn only while p lies inside the plot rectangle; they run from pixel 1
            // to the right or bottom edge of rWaku.
            if (rWaku.Contains(p))
            {
                Pen pen2 = new System.Drawing.Pen(System.Drawing.Color.Black, 1);
                //横
                g.DrawLine(pen2, 1, p.Y, rWaku.Right-1, p.Y);
                //縦
                g.DrawLine(pen2, p.X, 1, p.X, rWaku.Bottom-1);
                pen2.Dispose();
            }
        }

        public override void DrawWaku(System.Drawing.Graphics g)
        {
            //枠を消す。機能しない・・。
            System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.White, 3);
            System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.White);
            pen.Dispose();
            brush.Dispose();
            pen = new System.Drawing.Pen(System.Drawing.Color.Black, 1);

            g.DrawRectangle(pen, rWaku);
            pen.Dispose();
            pen = new System.Drawing.Pen(System.Drawing.Color.Black, 1);
            font = new System.Drawing.Font("Arial", 9);
            sz = new System.Drawing.SizeF();
            g.PageUnit = System.Drawing.GraphicsUnit.Pixel;
            // The width of "0" serves as the character width for centring the X labels and
            // indenting the Y labels.
            sz = g.MeasureString("0", font);

            if (nPitchMemorisenX > 0)
            {
                // (750-450)/25 = 12 grid lines for i = 0..11, at x = Width*i/12 with integer
                // division; the rightmost edge is covered by the frame instead.
                int num = (nMaxMemoriX - nMinMemoriX) / nPitchMemorisenX;
                for (int i = 0; i < num; i++)
                {
                    int x = rWaku.Width * i / num;
                    g.DrawLine(pen, rWaku.Left + x, rWaku.Top, rWaku.Left + x, rWaku.Bottom);

                }
                // (750-450)/50 = 6, and the loop is inclusive, so seven labels 450, 500, ..., 750
                // are drawn. "450" has length 3, so 3/2 = 1 and the label is shifted one character
                // width left.
                num = (nMaxMemoriX - nMinMemoriX) / nPitchMemoriX;
                for (int i = 0; i <= num; i++)
                {
                    int x = rWaku.Width * i / num;
                    int num0 = i*nPitchMemoriX+ nMinMemoriX ;
                    string str = num0.ToString("##0");
                    g.DrawString(str, font, Brushes.Black, new System.Drawing.PointF(rWaku.Left - (str.Length / 2 * sz.Width) + x, rWaku.Bottom));
                }
            }
            if (nPitchMemorisenY > 0)
            {
                // 11000/1000 = 11 ticks, each 10 pixels long, drawn left of the Y axis for i =
                // 0..10.
                int num = (nMaxMemoriY - nMinMemoriY) / nPitchMemorisenY;
                for (int i = 0; i < num; i++)
                {
                    int y = rWaku.Height * i / num;
                    float x = rWaku.Left;

                    g.DrawLine(pen, x, rWaku.Bottom - y, x - 10, rWaku.Bottom - y);
                }
            }
            {//Y軸
                float x = rWaku.Left;
                g.DrawLine(pen, x, rWaku.Bottom, x, rWaku.Top);
            }
            if (nPitchMemoriY > 0)
            {
                int i = 0;
                //目盛
                for (; ; )
                {
                    // The loop stops once the value passes the maximum: i = 0..11 gives labels
                    // 0..11000 at Height*i*1000/11000. "{0,5}" right-aligns each label in five
                    // characters.
                    int y = rWaku.Height *i* nPitchMemoriY / (nMaxMemoriY - nMinMemoriY);
                    float num = i * nPitchMemoriY + nMinMemoriY;
                    if (num > nMaxMemoriY) break;
                    string mem = string.Format("{0,5}", num);
                    g.DrawString(mem, font, Brushes.Black, new PointF(rWaku.Left - 5 * sz.Width + (int)(1 * sz.Width), rWaku.Bottom - y - sz.Height / 2));
                    i++;
                }
            }
            pen.Dispose();
            font.Dispose();
        }

        /// <summary>
        /// num must be a slot index 0..7. Out-of-range points are dropped, so 5 points with 2
        /// outside the X range leave a pixel array of length 3. Invalidate then requests a repaint.
        /// </summary>
        public void AddDrawPoints(int num, PointF[] p)
        {

            rWaku = new Rectangle(control.ClientRectangle.X + nLeftMargin, control.ClientRectangle.Y + nTopMargin,
                control.ClientRectangle.Width - (nLeftMargin + nRightMargin),
                control.ClientRectangle.Height - (nTopMargin + nBottomMargin));
            int lenK = 0;
            points[num] = new Point[p.Length];
            points0[num] = new PointF[p.Length];
            // The raw values are kept in points0 so the pixels can be recomputed later without the
            // caller's array.
            System.Array.Copy(p, points0[num], p.Length);

            Point xp;
            for (int i = 0; i < p.Length; i++)
            {
                if (GetPixel(p[i], out xp) == false) continue;
                points[num][lenK++] = xp;
            }
            // Trims the pixel array to the number of points kept.
            System.Array.Resize(ref points[num], lenK);
            control.Invalidate();
        }

        /// <summary>
        /// Recomputes the pixels of every slot against the current client size. Slots with fewer
        /// than two raw points keep their old pixel arrays. Nothing is invalidated here.
        /// </summary>
        public void AllPointsPixel()
        {
            rWaku = new Rectangle(control.ClientRectangle.X + nLeftMargin, control.ClientRectangle.Y + nTopMargin,
               control.ClientRectangle.Width - (nLeftMargin + nRightMargin),
               control.ClientRectangle.Height - (nTopMargin + nBottomMargin));
            for (int j = 0; j < p_count; j++)
            {
                if (points0[j] != null && points0[j].Length > 1)
                {
                    points[j] = new Point[points0[j].Length];
                    Point xp;
                    int lenK = 0;
                    for (int i = 0; i < points0[j].Length; i++)
                    {
                        if (GetPixel(points0[j][i], out xp) == false) continue;
                        points[j][lenK++] = xp;
                    }
                    System.Array.Resize(ref points[j], lenK);
                }
            }
        }
        /// <summary>
        /// Works on slot 0 only. X is shifted by xofs and Y is computed as (Y + yofs) * ymag, so Y
        /// 500 with yofs 100 and ymag 2 becomes 1200. points0 is left unchanged, so repeated calls
        /// do not accumulate.
        /// </summary>
        public void PointsPixelKou(float xofs, float yofs, float ymag)
        {
            var j = 0;
            if (points0[j] == null || points0[j].Length < 1) return;
            rWaku = new Rectangle(control.ClientRectangle.X + nLeftMargin, control.ClientRectangle.Y + nTopMargin,
              control.ClientRectangle.Width - (nLeftMargin + nRightMargin),
              control.ClientRectangle.Height - (nTopMargin + nBottomMargin));

            PointF[] p = new PointF[points0[j].Length];
            for (int i = 0; i < points0[j].Length; i++)
            {
                p[i].X = points0[j][i].X + xofs;
                p[i].Y = (points0[j][i].Y + yofs) * ymag;
            }
            Point xp;
            points[j] = new Point[p.Length];
            int lenK = 0;
            for (int i = 0; i < p.Length; i++)
            {
                if (GetPixel(p[i], out xp) == false) continue;
                points[j][lenK++] = xp;
            }
            System.Array.Resize(ref points[j], lenK);
            control.Invalidate();
        }

        /// <summary>
        /// Only arrays with more than one element are set to null, and no repaint is requested.
        /// </summary>
        public void ClearDrawPoints()
        {
            for (int i = 0; i < p_count; i++)
            {
                if (points0[i] != null && points0[i].Length > 1)
                {
                    points0[i] = null;
                }
                if (points[i] != null && points[i].Length > 1)
                {
                    points[i] = null;
                }
            }            
        }

        /// <summary>
        /// 実際のポイントから、グラフの表示位置を計算する。
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        private bool GetPixel(PointF p, out Point point)
        {
            // Bottom-left is the fallback value when false is returned. The range checks are
            // inclusive at both ends.
            point = new Point(rWaku.Left, rWaku.Bottom);
            if (p.X < nMinMemoriX || p.X > nMaxMemoriX)//左端 始点、右端 終点
            {
                return false;
            }
            if (p.Y < nMinMemoriY || p.Y > nMaxMemoriY)//始点
            {
                return false;
            }
            // Linear mapping with Y flipped. With rWaku (70, 30, 400, 240), X 600 gives 0.5 and
            // pixel 270, and Y 5500 gives 0.5 and pixel 270 - 120 = 150. The int casts truncate.
            double xx = (double)(p.X - nMinMemoriX) / (nMaxMemoriX - nMinMemoriX);
            double yy = (double)(p.Y - nMinMemoriY) / (nMaxMemoriY - nMinMemoriY);
            double xp = (rWaku.Right - rWaku.Left) * xx + rWaku.Left;
            double yp = rWaku.Bottom - (rWaku.Bottom - rWaku.Top) * yy;
            point.X = (int)xp;
            point.Y = (int)yp;
            return true;
        }

        public override void DrawData(System.Drawing.Graphics g)
        {
            for (int ax = 0; ax < p_count; ax++)
            {
                // DrawLines needs at least two points, hence the Length check. The using block
                // disposes each pen.
                if (points[ax] != null && points[ax].Length > 1)
                {
                    using (System.Drawing.Pen pen = new System.Drawing.Pen(color[ax], 1))
                        g.DrawLines(pen, points[ax]);
                }
            }
        }
    }
}
