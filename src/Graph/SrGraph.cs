/*
 * Abstract base for graphs drawn on a Control. It holds the control, the four margins, the X and Y
 * scale ranges with their pitches, the frame rectangle and a font, and leaves drawing the frame
 * and the data to subclasses.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SrDnGraph
{
    /// <summary>
    /// グラフの土台。描画先のコントロール、余白、目盛の設定と枠を持つ。
    /// </summary>
    public abstract class SrGraph
    {
        protected Control control;

        protected int nLeftMargin;
        protected int nRightMargin;
        protected int nTopMargin;
        protected int nBottomMargin;

        protected int nMinMemoriX;
        protected int nMaxMemoriX;
        protected int nPitchMemorisenX;
        protected int nPitchMemoriX;

        protected int nMinMemoriY;
        protected int nMaxMemoriY;
        protected int nPitchMemorisenY;
        protected int nPitchMemoriY;

        //グラフの枠
        protected Rectangle rWaku;
        protected Font font;
        protected SizeF sz;

        /// <summary>
        /// Only the control is stored here; the margins, scales and frame stay zero until a
        /// subclass sets them.
        /// </summary>
        public SrGraph(Control c)
        {
            control = c;
        }

        public abstract void DrawWaku(Graphics g);

        public abstract void DrawData(Graphics g);
    }
}
