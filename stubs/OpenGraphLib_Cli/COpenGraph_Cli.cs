// Stand-in for the native drawing library NSOpenGraphLib_Cli, which is not part of this code. It
// keeps the scene, the selection and an orthographic view, and paints them with System.Drawing:
// no OpenGL, no lighting and no depth buffer (world entities are painted from far to near).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace NSOpenGraphLib_Cli
{
    public class COpenGraph_Cli
    {
        public enum Mode
        {
            DEFAULT,
            TRACK,
            SELECT,
            PAN,
            ROTATE,
            WINDOW_ZOOM,
            // The same modes under the names that 002's MainWindow and Form1 use.
            WINZOOM = WINDOW_ZOOM,
            MODE_DEFAULT = DEFAULT,
            MODE_TRACK = TRACK,
            MODE_SELECT = SELECT,
            MODE_PAN = PAN,
            MODE_ROTATE = ROTATE,
            MODE_ZOOM = WINDOW_ZOOM
        }

        enum Kind { Node, Line, Triangle, Quad, Text }

        class Entity
        {
            public Kind kind;
            public bool window;
            public CPointf_Cli[] pts;
            public Color color, outline;
            public float size, transparency;
            public CStatus_Cli status;
            public string tag;
            public CColor_Cli tagColor;
            public int font;
            public string text;
            public CTextAlignment_Cli align;
            public CIdentity_Cli identity;
        }

        /// <summary>
        /// A world point p goes to x = cx/2 + s q.x + panX, y = cy/2 - s q.y + panY, depth q.z,
        /// where q = R (p - c) and s = zoom min(cx, cy) / 4 pixels a unit.
        /// </summary>
        class View
        {
            public double[,] R = RotY(0);
            public double[] c = new double[3];
            public double zoom = 1, panX, panY;

            public View Copy()
            {
                View v = (View)MemberwiseClone();
                v.R = (double[,])R.Clone();
                v.c = (double[])c.Clone();
                return v;
            }

            public double[] Turn(CPointf_Cli p)
            {
                double[] d = { p.X - c[0], p.Y - c[1], p.Z - c[2] };
                return Enumerable.Range(0, 3).Select(i => R[i, 0] * d[0] + R[i, 1] * d[1] + R[i, 2] * d[2]).ToArray();
            }
        }

        static readonly Color s_highlight = Color.White;
        static readonly Cursor[] s_cursors = { Cursors.Default, Cursors.NoMove2D, Cursors.Hand, Cursors.SizeAll, Cursors.NoMove2D, Cursors.Cross };

        readonly List<Entity> m_entities = new List<Entity>();
        readonly List<Font> m_fonts = new List<Font> { Control.DefaultFont };
        int m_nLastUid = 0;
        Control m_wnd;
        int m_nCx, m_nCy;
        Mode m_mode = Mode.DEFAULT;
        bool m_bShowAxes = true;
        View m_view = new View();
        View m_pressView = new View();
        PointF m_ptPress;

        public void Initialize(IntPtr hWnd)
        {
            m_wnd = Control.FromHandle(hWnd);
        }

        public void SetWindowSize(int cx, int cy)
        {
            m_nCx = cx;
            m_nCy = cy;
        }

        public void SetMode(Mode mode)
        {
            m_mode = mode;
        }

        public int AddFont(string strName, int nSize, int nFlag, int nStyle)
        {
            // The stand-in draws every font plain, so the flag and style words are not used.
            m_fonts.Add(new Font(strName, nSize, GraphicsUnit.Pixel));
            return m_fonts.Count - 1;
        }

        public void AddNode(int id, CPointf_Cli pt, int nSize, CColor_Cli color, CColor_Cli outline, CStatus_Cli status, string tag = null, CColor_Cli tagColor = null)
        {
            Add(Kind.Node, false, id, new[] { pt }, color, outline, nSize, 1, status, tag, tagColor);
        }

        public void AddWindowNode(int id, CPointf_Cli pt, int nSize, CColor_Cli color, CColor_Cli outline, CStatus_Cli status, string tag = null, CColor_Cli tagColor = null)
        {
            Add(Kind.Node, true, id, new[] { pt }, color, outline, nSize, 1, status, tag, tagColor);
        }

        public void AddNodes(ref List<CIdentity_Cli> identities, List<int> ids, List<CPointf_Cli> pts, int nSize, CColor_Cli color, CColor_Cli outline, CStatus_Cli status, string tag, CColor_Cli tagColor = null)
        {
            AddEach(identities, Kind.Node, false, ids, new[] { pts }, color, outline, nSize, 1, status, tag, tagColor);
        }

        public void AddWindowNodes(ref List<CIdentity_Cli> identities, List<int> ids, List<CPointf_Cli> pts, int nSize, CColor_Cli color, CColor_Cli outline, CStatus_Cli status, string tag, CColor_Cli tagColor = null)
        {
            AddEach(identities, Kind.Node, true, ids, new[] { pts }, color, outline, nSize, 1, status, tag, tagColor);
        }

        public void AddLine(int id, CPointf_Cli pt1, CPointf_Cli pt2, int nWidth, CColor_Cli color, CColor_Cli outline, CStatus_Cli status, string tag = null, CColor_Cli tagColor = null)
        {
            Add(Kind.Line, false, id, new[] { pt1, pt2 }, color, outline, nWidth, 1, status, tag, tagColor);
        }

        public void AddWindowLine(int id, CPointf_Cli pt1, CPointf_Cli pt2, int nWidth, CColor_Cli color, CColor_Cli outline, CStatus_Cli status, string tag = null, CColor_Cli tagColor = null)
        {
            Add(Kind.Line, true, id, new[] { pt1, pt2 }, color, outline, nWidth, 1, status, tag, tagColor);
        }

        public void AddLines(ref List<CIdentity_Cli> identities, List<int> ids, List<CPointf_Cli> pts1, List<CPointf_Cli> pts2, int nWidth, CColor_Cli color, CColor_Cli outline, CStatus_Cli status, string tag, CColor_Cli tagColor = null)
        {
            AddEach(identities, Kind.Line, false, ids, new[] { pts1, pts2 }, color, outline, nWidth, 1, status, tag, tagColor);
        }

        public void AddWindowLines(ref List<CIdentity_Cli> identities, List<int> ids, List<CPointf_Cli> pts1, List<CPointf_Cli> pts2, int nWidth, CColor_Cli color, CColor_Cli outline, CStatus_Cli status, string tag, CColor_Cli tagColor = null)
        {
            AddEach(identities, Kind.Line, true, ids, new[] { pts1, pts2 }, color, outline, nWidth, 1, status, tag, tagColor);
        }

        // The transparency is the share of the fill colour that covers what is behind: 1 is opaque.
        public void AddTriangle(int id, CPointf_Cli pt1, CPointf_Cli pt2, CPointf_Cli pt3, CColor_Cli color, CColor_Cli outline, float fTransparency, CStatus_Cli status, string tag, CColor_Cli tagColor = null)
        {
            Add(Kind.Triangle, false, id, new[] { pt1, pt2, pt3 }, color, outline, 1, fTransparency, status, tag, tagColor);
        }

        public void AddWindowTriangle(int id, CPointf_Cli pt1, CPointf_Cli pt2, CPointf_Cli pt3, CColor_Cli color, CColor_Cli outline, float fTransparency, CStatus_Cli status, string tag, CColor_Cli tagColor = null)
        {
            Add(Kind.Triangle, true, id, new[] { pt1, pt2, pt3 }, color, outline, 1, fTransparency, status, tag, tagColor);
        }

        public void AddTriangles(ref List<CIdentity_Cli> identities, List<int> ids, List<CPointf_Cli> pts1, List<CPointf_Cli> pts2, List<CPointf_Cli> pts3, CColor_Cli color, CColor_Cli outline, float fTransparency, CStatus_Cli status, string tag, CColor_Cli tagColor = null)
        {
            AddEach(identities, Kind.Triangle, false, ids, new[] { pts1, pts2, pts3 }, color, outline, 1, fTransparency, status, tag, tagColor);
        }

        public void AddWindowTriangles(ref List<CIdentity_Cli> identities, List<int> ids, List<CPointf_Cli> pts1, List<CPointf_Cli> pts2, List<CPointf_Cli> pts3, CColor_Cli color, CColor_Cli outline, float fTransparency, CStatus_Cli status, string tag, CColor_Cli tagColor = null)
        {
            AddEach(identities, Kind.Triangle, true, ids, new[] { pts1, pts2, pts3 }, color, outline, 1, fTransparency, status, tag, tagColor);
        }

        public void AddQuad(int id, CPointf_Cli pt1, CPointf_Cli pt2, CPointf_Cli pt3, CPointf_Cli pt4, CColor_Cli color, CColor_Cli outline, float fTransparency, CStatus_Cli status, string tag, CColor_Cli tagColor = null)
        {
            Add(Kind.Quad, false, id, new[] { pt1, pt2, pt3, pt4 }, color, outline, 1, fTransparency, status, tag, tagColor);
        }

        public void AddWindowQuad(int id, CPointf_Cli pt1, CPointf_Cli pt2, CPointf_Cli pt3, CPointf_Cli pt4, CColor_Cli color, CColor_Cli outline, float fTransparency, CStatus_Cli status, string tag, CColor_Cli tagColor = null)
        {
            Add(Kind.Quad, true, id, new[] { pt1, pt2, pt3, pt4 }, color, outline, 1, fTransparency, status, tag, tagColor);
        }

        public void AddQuads(ref List<CIdentity_Cli> identities, List<int> ids, List<CPointf_Cli> pts1, List<CPointf_Cli> pts2, List<CPointf_Cli> pts3, List<CPointf_Cli> pts4, CColor_Cli color, CColor_Cli outline, float fTransparency, CStatus_Cli status, string tag, CColor_Cli tagColor = null)
        {
            AddEach(identities, Kind.Quad, false, ids, new[] { pts1, pts2, pts3, pts4 }, color, outline, 1, fTransparency, status, tag, tagColor);
        }

        public void AddWindowQuads(ref List<CIdentity_Cli> identities, List<int> ids, List<CPointf_Cli> pts1, List<CPointf_Cli> pts2, List<CPointf_Cli> pts3, List<CPointf_Cli> pts4, CColor_Cli color, CColor_Cli outline, float fTransparency, CStatus_Cli status, string tag, CColor_Cli tagColor = null)
        {
            AddEach(identities, Kind.Quad, true, ids, new[] { pts1, pts2, pts3, pts4 }, color, outline, 1, fTransparency, status, tag, tagColor);
        }

        public void AddText(int id, int nFont, CPointf_Cli pt, string text, CColor_Cli color, CColor_Cli outline, CTextAlignment_Cli align, CStatus_Cli status)
        {
            AddText(false, id, nFont, pt, text, color, outline, align, status);
        }

        public void AddWindowText(int id, int nFont, CPointf_Cli pt, string text, CColor_Cli color, CColor_Cli outline, CTextAlignment_Cli align, CStatus_Cli status)
        {
            AddText(true, id, nFont, pt, text, color, outline, align, status);
        }

        void AddText(bool window, int id, int nFont, CPointf_Cli pt, string text, CColor_Cli color, CColor_Cli outline, CTextAlignment_Cli align, CStatus_Cli status)
        {
            Entity e = Add(Kind.Text, window, id, new[] { pt }, color, outline, 1, 1, status, null, null);
            e.font = nFont;
            e.text = text;
            e.align = align;
        }

        Entity Add(Kind kind, bool window, int id, CPointf_Cli[] pts, CColor_Cli color, CColor_Cli outline, float size, float transparency, CStatus_Cli status, string tag, CColor_Cli tagColor)
        {
            Entity e = new Entity
            {
                kind = kind, window = window, pts = pts.Select(p => new CPointf_Cli(p.X, p.Y, p.Z)).ToArray(),
                color = color.color, outline = outline.color, size = size, transparency = transparency,
                status = status, tag = tag, tagColor = tagColor, identity = new CIdentity_Cli(++m_nLastUid, id)
            };
            m_entities.Add(e);
            return e;
        }

        // One entity per id, its corners the entries at the same index of each list.
        void AddEach(List<CIdentity_Cli> identities, Kind kind, bool window, List<int> ids, List<CPointf_Cli>[] corners, CColor_Cli color, CColor_Cli outline, float size, float transparency, CStatus_Cli status, string tag, CColor_Cli tagColor)
        {
            for (int i = 0; i < ids.Count; i++)
                identities.Add(Add(kind, window, ids[i], corners.Select(list => list[i]).ToArray(), color, outline, size, transparency, status, tag, tagColor).identity);
        }

        public void Clear()
        {
            m_entities.Clear();
        }

        public void SelectAll()
        {
            m_entities.ForEach(e => e.status = CStatus_Cli.STATUS_SELECTED);
        }

        public void UnSelectAll()
        {
            m_entities.ForEach(e => e.status = CStatus_Cli.STATUS_UNSELECTED);
        }

        public void ReverseSelectAll()
        {
            m_entities.ForEach(Flip);
        }

        static void Flip(Entity e)
        {
            e.status = e.status == CStatus_Cli.STATUS_SELECTED ? CStatus_Cli.STATUS_UNSELECTED : CStatus_Cli.STATUS_SELECTED;
        }

        public void GetSelected(ref List<CIdentity_Cli> identities)
        {
            identities.AddRange(m_entities.Where(e => e.status == CStatus_Cli.STATUS_SELECTED).Select(e => e.identity));
        }

        public void ShowAxes(bool bShow)
        {
            m_bShowAxes = bShow;
        }

        public CPointf_Cli GetProjectedPoint(CPointf_Cli pt)
        {
            double[] p = Project(pt);
            return new CPointf_Cli(p[0], p[1], p[2]);
        }

        double[] Project(CPointf_Cli pt)
        {
            double[] q = m_view.Turn(pt);
            double s = m_view.zoom * Math.Min(m_nCx, m_nCy) / 4;
            return new[] { m_nCx / 2.0 + s * q[0] + m_view.panX, m_nCy / 2.0 - s * q[1] + m_view.panY, q[2] };
        }

        public void SetFrontView()
        {
            m_view.R = RotY(0);
            Render();
        }

        public void SetIsometricView()
        {
            // Turned so that the viewer looks from (1, 1, 1) toward the centre, y still up.
            m_view.R = Mul(RotX(Math.Atan(1 / Math.Sqrt(2)) * 180 / Math.PI), RotY(-45));
            Render();
        }

        public void ZoomExtentView()
        {
            List<CPointf_Cli> pts = m_entities.Where(e => !e.window).SelectMany(e => e.pts).ToList();
            m_view.c = pts.Count == 0 ? new double[3] : Enumerable.Range(0, 3).Select(i => (pts.Min(p => Coord(p, i)) + pts.Max(p => Coord(p, i))) / 2).ToArray();
            m_view.panX = m_view.panY = 0;
            double ex = 0, ey = 0;
            foreach (CPointf_Cli p in pts)
            {
                double[] q = m_view.Turn(p);
                ex = Math.Max(ex, Math.Abs(q[0]));
                ey = Math.Max(ey, Math.Abs(q[1]));
            }
            // The box fills nine tenths of the area's shorter fit; a single point keeps zoom 1.
            double s = Math.Min(m_nCx, m_nCy) / 4.0;
            m_view.zoom = Math.Max(ex, ey) == 0 ? 1 : 0.9 * Math.Min(m_nCx / 2.0 / ex, m_nCy / 2.0 / ey) / s;
            Render();
        }

        static double Coord(CPointf_Cli p, int i)
        {
            return i == 0 ? p.X : i == 1 ? p.Y : p.Z;
        }

        public void Pan(int dx, int dy)
        {
            m_view.panX += dx;
            m_view.panY += dy;
            Render();
        }

        /// <summary>
        /// Zooms by 1.25 a notch about the screen point, so that what is under it stays there.
        /// </summary>
        public void ZoomMouseWheel(uint nFlags, short nNotches, CPoint_Cli point)
        {
            PointF p = ToArea(m_wnd.PointToClient(new Point(point.X, point.Y)));
            double f = Math.Pow(1.25, nNotches), ox = p.X - m_nCx / 2.0, oy = p.Y - m_nCy / 2.0;
            m_view.zoom *= f;
            m_view.panX = ox - f * (ox - m_view.panX);
            m_view.panY = oy - f * (oy - m_view.panY);
            Render();
        }

        // Like OpenGL's viewport, the area is the bottom-left cx x cy of the window's client area.
        PointF ToArea(Point pt)
        {
            return new PointF(pt.X, pt.Y - (m_wnd.ClientSize.Height - m_nCy));
        }

        public void OnSetCursor()
        {
            if (m_wnd != null)
                m_wnd.Cursor = s_cursors[(int)m_mode];
        }

        public void OnLButtonDown(ref CRect_Cli rcClient, uint nFlags, CPoint_Cli point)
        {
            m_ptPress = ToArea(new Point(point.X, point.Y));
            m_pressView = m_view.Copy();
            if (m_mode != Mode.SELECT)
                return;
            // Of the entities as near, a shape goes before a text on it, then the one added last, drawn over the others.
            Entity hit = Enumerable.Reverse(m_entities).Select(e => new { e, d = Distance(Screen(e), m_ptPress) }).Where(h => h.d <= 5)
                .OrderBy(h => h.d).ThenBy(h => h.e.kind == Kind.Text).Select(h => h.e).FirstOrDefault();
            if (hit != null)
                Flip(hit);
            Render();
        }

        public void OnMouseMove(uint nFlags, CPoint_Cli point)
        {
            if ((nFlags & (uint)MK_Flags.MK_LBUTTON) == 0)
                return;
            PointF p = ToArea(new Point(point.X, point.Y));
            float dx = p.X - m_ptPress.X, dy = p.Y - m_ptPress.Y;
            View v = m_pressView.Copy();
            switch (m_mode)
            {
                case Mode.PAN:
                    v.panX += dx;
                    v.panY += dy;
                    break;
                case Mode.ROTATE:
                case Mode.TRACK:
                    // Half a degree a pixel, about the screen's vertical and horizontal axes.
                    v.R = Mul(RotX(dy / 2.0), Mul(RotY(dx / 2.0), v.R));
                    break;
                case Mode.WINDOW_ZOOM:
                    // The rectangle from the press to here, scaled about its centre to fill the area.
                    if (Math.Abs(dx) < 3 || Math.Abs(dy) < 3)
                        break;
                    double f = Math.Min(m_nCx / Math.Abs(dx), m_nCy / Math.Abs(dy));
                    v.zoom *= f;
                    v.panX = f * (v.panX + m_nCx / 2.0 - (p.X + m_ptPress.X) / 2);
                    v.panY = f * (v.panY + m_nCy / 2.0 - (p.Y + m_ptPress.Y) / 2);
                    break;
                default:
                    v = m_view;
                    break;
            }
            m_view = v;
            Render();
        }

        static double[,] RotX(double deg)
        {
            double a = deg * Math.PI / 180, c = Math.Cos(a), s = Math.Sin(a);
            return new double[,] { { 1, 0, 0 }, { 0, c, -s }, { 0, s, c } };
        }

        static double[,] RotY(double deg)
        {
            double a = deg * Math.PI / 180, c = Math.Cos(a), s = Math.Sin(a);
            return new double[,] { { c, 0, s }, { 0, 1, 0 }, { -s, 0, c } };
        }

        static double[,] Mul(double[,] a, double[,] b)
        {
            double[,] m = new double[3, 3];
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    m[i, j] = a[i, 0] * b[0, j] + a[i, 1] * b[1, j] + a[i, 2] * b[2, j];
            return m;
        }

        PointF[] Screen(Entity e)
        {
            return e.pts.Select(pt => e.window ? new PointF((float)pt.X, (float)pt.Y) : ToPointF(Project(pt))).ToArray();
        }

        static PointF ToPointF(double[] p)
        {
            return new PointF((float)p[0], (float)p[1]);
        }

        // 0 inside a triangle or quad, else the distance to its nearest edge, segment or point.
        static double Distance(PointF[] p, PointF m)
        {
            bool inside = false;
            double best = double.MaxValue;
            for (int i = 0, j = p.Length - 1; i < p.Length; j = i++)
            {
                if (p.Length > 2 && (p[i].Y > m.Y) != (p[j].Y > m.Y) && m.X < p[j].X + (p[i].X - p[j].X) * (m.Y - p[j].Y) / (p[i].Y - p[j].Y))
                    inside = !inside;
                double dx = p[i].X - p[j].X, dy = p[i].Y - p[j].Y, len = dx * dx + dy * dy;
                double t = len == 0 ? 0 : Math.Max(0, Math.Min(1, ((m.X - p[j].X) * dx + (m.Y - p[j].Y) * dy) / len));
                best = Math.Min(best, Math.Sqrt(Math.Pow(p[j].X + t * dx - m.X, 2) + Math.Pow(p[j].Y + t * dy - m.Y, 2)));
            }
            return inside ? 0 : best;
        }

        /// <summary>
        /// Paints the scene and draws it on the window in the area's place; before Initialize or at a
        /// zero size there is nothing to paint on.
        /// </summary>
        public void Render()
        {
            if (m_wnd == null || m_nCx <= 0 || m_nCy <= 0)
                return;
            using (Bitmap bmp = Paint())
            using (Graphics g = m_wnd.CreateGraphics())
                g.DrawImage(bmp, 0, m_wnd.ClientSize.Height - m_nCy);
        }

        // The flag asks the real library for extra output; the stand-in saves the opaque picture either way.
        public void SaveImage(string strPath, bool bFlag)
        {
            using (Bitmap bmp = Paint())
                bmp.Save(strPath, ImageFormat.Bmp);
        }

        Bitmap Paint()
        {
            Bitmap bmp = new Bitmap(m_nCx, m_nCy);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Black);
                if (m_bShowAxes)
                {
                    PointF o = ToPointF(Project(new CPointf_Cli()));
                    g.DrawLine(Pens.Red, o, ToPointF(Project(new CPointf_Cli(1, 0, 0))));
                    g.DrawLine(Pens.Lime, o, ToPointF(Project(new CPointf_Cli(0, 1, 0))));
                    g.DrawLine(Pens.Blue, o, ToPointF(Project(new CPointf_Cli(0, 0, 1))));
                }
                foreach (Entity e in m_entities.Where(e => !e.window).OrderBy(e => e.pts.Average(p => m_view.Turn(p)[2])))
                    Draw(g, e);
                foreach (Entity e in m_entities.Where(e => e.window))
                    Draw(g, e);
            }
            return bmp;
        }

        void Draw(Graphics g, Entity e)
        {
            PointF[] p = Screen(e);
            Color color = e.status == CStatus_Cli.STATUS_SELECTED ? s_highlight : e.color;
            switch (e.kind)
            {
                case Kind.Node:
                    float r = Math.Max(e.size, 3);
                    using (Brush brush = new SolidBrush(color))
                        g.FillRectangle(brush, p[0].X - r / 2, p[0].Y - r / 2, r, r);
                    break;
                case Kind.Line:
                    using (Pen pen = new Pen(color, e.size))
                        g.DrawLine(pen, p[0], p[1]);
                    break;
                case Kind.Text:
                    Font font = m_fonts[e.font];
                    SizeF size = g.MeasureString(e.text, font);
                    float x = (e.align & CTextAlignment_Cli.ALIGN_LEFT) != 0 ? p[0].X : p[0].X - size.Width / 2;
                    float y = (e.align & CTextAlignment_Cli.ALIGN_BOTTOM) != 0 ? p[0].Y - size.Height : p[0].Y - size.Height / 2;
                    using (Brush brush = new SolidBrush(color))
                        g.DrawString(e.text, font, brush, x, y);
                    break;
                default:
                    using (Brush brush = new SolidBrush(Color.FromArgb((int)(e.transparency * 255), color)))
                        g.FillPolygon(brush, p);
                    using (Pen pen = new Pen(e.outline))
                        g.DrawPolygon(pen, p);
                    break;
            }
        }
    }
}
