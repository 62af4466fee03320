/*
 * Hosts an OpenGL control and drives a COpenGraph_Cli instance from it: the control's load, paint,
 * resize and mouse callbacks are forwarded to the library, and each menu handler adds demo
 * geometry or changes selection, view or interaction mode. The constructor wires the six
 * callbacks, and Delegate_Load sends Initialize with the control's handle before the first size,
 * Render and mode calls. m_nCx and m_nCy hold the control's pixel size, refreshed on load and on
 * both resize paths, and the "Window" draw handlers place shapes in those pixels while the
 * model-space handlers use coordinates near the origin. Most handlers that change content end with
 * Render so the change shows at once; the view, pan and mode handlers call nothing further here.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using NSOpenGraphLib_Cli;

namespace OpenGraphWpfClient
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Single library instance for the form's lifetime, created at field initialisation, before
        /// the control has a window handle; every callback and menu handler below talks to this one
        /// object.
        /// </summary>
        COpenGraph_Cli _openGraph_Cli = new COpenGraph_Cli();
        /// <summary>
        /// Control width and height in pixels. They are 0 until Delegate_Load or a resize sets
        /// them, and the window-space handlers take them as divisors and offsets, e.g. rand %
        /// m_nCx, so those handlers need a loaded control with nonzero size.
        /// </summary>
        int m_nCx = 0;
        int m_nCy = 0;
        /// <summary>
        /// Starts true. The first Show Axes click therefore sends ShowAxes(false), and later clicks
        /// alternate.
        /// </summary>
        bool m_bShowAxes = true;
        /// <summary>
        /// InitializeComponent must run first because it creates openGLUserControl; assigning the
        /// callback properties before it would dereference a null field.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            // Each property takes a delegate of the type nested in OpenGLUserControl, so the
            // handler signatures below have to match those delegate types.
            openGLUserControl.Load_CallBack = new OpenGLUserControl.OpenGLUserControl_Load_Type(Delegate_Load);
            openGLUserControl.MouseWheel_CallBack = new OpenGLUserControl.OpenGLUserControl_MouseWheel_Type(Delegate_MouseWheel);
            openGLUserControl.MouseMove_CallBack = new OpenGLUserControl.OpenGLUserControl_MouseMove_Type(Delegate_MouseMove);
            openGLUserControl.MouseDown_CallBack = new OpenGLUserControl.OpenGLUserControl_MouseDown_Type(Delegate_MouseDown);
            openGLUserControl.Paint_CallBack = new OpenGLUserControl.OpenGLUserControl_Paint_Type(Delegate_Paint);
            openGLUserControl.Resize_CallBack = new OpenGLUserControl.OpenGLUserControl_Resize_Type(Delegate_Resize);
        }

        /// <summary>
        /// Left empty: library setup happens in Delegate_Load, which has the control's handle, not
        /// in the form's Load.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The designer anchors the control to all four sides, so a form resize also resizes the
        /// control. The control's size, not the form's client size, is sent before a redraw.
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e)
        {
            m_nCx = openGLUserControl.Width;
            m_nCy = openGLUserControl.Height;
            _openGraph_Cli.SetWindowSize(m_nCx, m_nCy);
            _openGraph_Cli.Render();            
        }

        private void Delegate_Load(object sender, EventArgs e)
        {
            // The library is bound to the control's window handle here. The size, first Render and
            // default mode follow in that order, so they reach a library that has already been
            // given its window.
            _openGraph_Cli.Initialize(openGLUserControl.Handle);

            m_nCx = openGLUserControl.Width;
            m_nCy = openGLUserControl.Height;
            _openGraph_Cli.SetWindowSize(m_nCx, m_nCy);

            _openGraph_Cli.Render();
            _openGraph_Cli.SetMode(COpenGraph_Cli.Mode.MODE_DEFAULT);
        }

        /// <summary>
        /// Wheel zoom is forwarded at the pointer position, with the first argument fixed at 0.
        /// </summary>
        private void Delegate_MouseWheel(object sender, MouseEventArgs e)
        {            
            CPoint_Cli pointIn = new CPoint_Cli();
            // ZoomMouseWheel receives screen coordinates converted through the control's
            // PointToScreen, since e.X and e.Y are the control's. Mouse move and press pass
            // them unchanged.
            Point pointOut = openGLUserControl.PointToScreen(new Point(e.X, e.Y));
            // CPoint_Cli is filled field by field from the converted System.Drawing.Point.
            pointIn.X = pointOut.X;
            pointIn.Y = pointOut.Y;

            // e.Delta comes in multiples of 120 per wheel notch, so Delta 240 becomes 2 and -120
            // becomes -1. Integer division truncates partial deltas, e.g. 60 gives 0, and the cast
            // to short narrows the result.
            if (_openGraph_Cli != null)
                _openGraph_Cli.ZoomMouseWheel(0, (short)(e.Delta/120), pointIn);
        }

        private void Delegate_MouseMove(object sender, MouseEventArgs e)
        {            
            // OnSetCursor runs on every move, whatever the buttons, while only left-button drags
            // reach OnMouseMove. Moves with no button or another button update the cursor only.
            _openGraph_Cli.OnSetCursor();
            if (e.Button == MouseButtons.Left)
            {
                CPoint_Cli pointIn = new CPoint_Cli();
                pointIn.X = e.X;
                pointIn.Y = e.Y;
                // Drags send MK_LBUTTON, while the press in Delegate_MouseDown sends 0x0000.
                uint modKeyIn = (uint)MK_Flags.MK_LBUTTON;
                if (_openGraph_Cli != null)
                    _openGraph_Cli.OnMouseMove(modKeyIn, pointIn);
            }
        }

        private void Delegate_MouseDown(object sender, MouseEventArgs e)
        {            
            // Only left presses are forwarded; right and middle presses produce no library call.
            if (e.Button == MouseButtons.Left)
            {
                // rect is passed by ref and left as received; this handler does not read it after
                // the call.
                CRect_Cli rect = new CRect_Cli();
                CPoint_Cli pointIn = new CPoint_Cli();
                pointIn.X = e.X;
                pointIn.Y = e.Y;
                uint modKeyIn = 0x0000;

                if (_openGraph_Cli != null)
                    _openGraph_Cli.OnLButtonDown(ref rect, modKeyIn, pointIn);
            }
        }

        /// <summary>
        /// Each paint of the control triggers a full library Render.
        /// </summary>
        private void Delegate_Paint(object sender, PaintEventArgs e)
        {
            if (_openGraph_Cli != null)
                _openGraph_Cli.Render();
        }

        private void Delegate_Resize(object sender, EventArgs e)
        {
            if (_openGraph_Cli != null)
            {
                // The library draws on the control, so it gets the control's own size, as in
                // Form1_Resize. No Render is issued here.
                m_nCx = openGLUserControl.Width;
                m_nCy = openGLUserControl.Height;
                _openGraph_Cli.SetWindowSize(m_nCx, m_nCy);
            }
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Every selection handler calls Render right after changing the selection, so the
            // highlight change appears without waiting for a paint.
            _openGraph_Cli.SelectAll();
            _openGraph_Cli.Render();
        }

        private void unselectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _openGraph_Cli.UnSelectAll();
            _openGraph_Cli.Render();
        }

        private void reverseSelectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _openGraph_Cli.ReverseSelectAll();
            _openGraph_Cli.Render();
        }

        private void showSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // GetSelected fills the list through the ref argument. Each entry is then shown as
            // "[uid, id]; ", e.g. "[3, 17]; ". An empty selection shows only the header line.
            List<CIdentity_Cli> identitySet = new List<CIdentity_Cli>();
            _openGraph_Cli.GetSelected(ref identitySet);

            StringBuilder sbSelectedEntities = new StringBuilder();
            sbSelectedEntities.Append("The following entities are selected:\n");
            for (int i = 0; i < identitySet.Count; i++)
            {
                sbSelectedEntities.Append(String.Format("[{0}, {1}]; ", identitySet[i].uid, identitySet[i].id));
            }
            MessageBox.Show(sbSelectedEntities.ToString());
        }

        private void viewFrontToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Front, isometric and reset views call the library only, with no Render here.
            _openGraph_Cli.SetFrontView();
        }

        private void viewIsometricToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _openGraph_Cli.SetIsometricView();
        }

        private void resetViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _openGraph_Cli.ZoomExtentView();
        }

        private void projectPointToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Projects the model origin and shows the X, Y and Z returned in a message box.
            CPointf_Cli inPt = new CPointf_Cli(0, 0, 0);
            CPointf_Cli outPt = _openGraph_Cli.GetProjectedPoint(inPt);
            String sMsg = String.Format("projected point for (0, 0, 0) is: {0}, {1}, {2}", outPt.X, outPt.Y, outPt.Z);
            MessageBox.Show(sMsg);
        }

        private void drawNodesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click registers the font again and keeps its returned ID for the odd-numbered
            // labels. Even labels pass font 0 instead.
            int fontID = _openGraph_Cli.AddFont("Times New Roman", 30, 0, 0);
            // A new Random per click gives a different layout on each click.
            Random rand = new Random();
            // 10 rounds of 40 nodes make 400 nodes with ids round*40+k+1, from 1 up to 9*40+39+1 =
            // 400. Each round shares one random fill colour, a marker ID from 0 to 7 and the tag
            // "Tag_round".
            for (int round = 0; round < 10; round++)
            {
                CColor_Cli nodeFillColor = new CColor_Cli((byte)(rand.Next(0, 256)), (byte)(rand.Next(0, 256)), (byte)(rand.Next(0, 256)));
                CColor_Cli nodeBoundaryColor = new CColor_Cli(255, 0, 0);                
                List<CPointf_Cli> ptSet = new List<CPointf_Cli>();
                List<int> ptIDSet = new List<int>();
                int markerID = rand.Next(0, 256)%8;
                String tag = String.Format("Tag_{0}", round);
                for (int k = 0; k < 40; k++)
                {
                    // rand.Next(0,256)/256.0 lies in [0, 255/256]. Subtracting 0.5 and multiplying
                    // by 4 gives [-2, 1.984], so a draw of 192 gives (0.75-0.5)*4 = 1.0.
                    double x = (rand.Next(0, 256) / 256.0 - 0.5) * 4;
                    double y = (rand.Next(0, 256) / 256.0 - 0.5) * 4;
                    double z = (rand.Next(0, 256) / 256.0 - 0.5) * 4;
                    String tip;
                    // Each label is given the same id and position as its node.
                    int id = round * 40 + k + 1;
                    tip = String.Format("{0}", id);
                    if (k % 2 == 0)
                        _openGraph_Cli.AddText(id, 0, new CPointf_Cli(x, y, z),
                            tip, new CColor_Cli(125, 123, 0), nodeBoundaryColor, CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);
                    else
                        _openGraph_Cli.AddText(id, fontID, new CPointf_Cli(x, y, z),
                            tip, new CColor_Cli(0, 123, 123), nodeBoundaryColor, CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);

                    ptIDSet.Add(id);
                    ptSet.Add(new CPointf_Cli(x, y, z));
                }
                List<CIdentity_Cli> nodeIdentitySet = new List<CIdentity_Cli>();
                // Each round's batch goes in with one AddNodes call, after its 40 labels; the
                // identity list returned by ref is not used afterwards.
                _openGraph_Cli.AddNodes(ref nodeIdentitySet, ptIDSet, ptSet, markerID, nodeFillColor, nodeBoundaryColor, CStatus_Cli.STATUS_UNSELECTED, tag, null);
            }            
            // An extra node and label with id 99999 are added after the batches, with a marker
            // size of 15 and a different colour pair.
            _openGraph_Cli.AddNode(99999, new CPointf_Cli(), 15, new CColor_Cli(255, 255, 0), new CColor_Cli(0, 255, 255), 0, null, null);

            _openGraph_Cli.AddText(99999, 0, new CPointf_Cli(), "99999", new CColor_Cli(125, 123, 0), new CColor_Cli(0, 255, 255), CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM,
                        CStatus_Cli.STATUS_UNSELECTED);
            _openGraph_Cli.Render();
        }

        private void drawLinesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Random rand = new Random();
            // 30 rounds of 10 lines give ids round*10+k+1, from 1 to 300, each round with one
            // random colour, a line type from 0 to 7 and its own tag.
            for (int round = 0; round < 30; round++)
            {
                CColor_Cli lineColor = new CColor_Cli((byte)(rand.Next(0, 256)), (byte)(rand.Next(0, 256)), (byte)(rand.Next(0, 256)));
                CColor_Cli textColor = new CColor_Cli(255, 0, 0);
                List<CPointf_Cli> ptStartSet = new List<CPointf_Cli>();
                List<CPointf_Cli> ptEndSet = new List<CPointf_Cli>();
                List<int> lineIDSet = new List<int>();
                int lineType = rand.Next(0, 256)%8;
                String tag = String.Format("Tag_{0}", round);
                for (int k = 0; k < 10; k++)
                {
                    // Starts fall in [-2, 1.984] on each axis. The end offsets 0.3, 0.2 and 0.4
                    // shift the end ranges to [-1.2, 2.784] for x, [-0.8, 3.184] for y and [-1.6,
                    // 2.384] for z.
                    double startX = (rand.Next(0, 256) / 256.0 - 0.5) * 4;
                    double startY = (rand.Next(0, 256) / 256.0 - 0.5) * 4;
                    double startZ = (rand.Next(0, 256) / 256.0 - 0.5) * 4;

                    double endX = (rand.Next(0, 256) / 256.0 - 0.3) * 4;
                    double endY = (rand.Next(0, 256) / 256.0 - 0.2) * 4;
                    double endZ = (rand.Next(0, 256) / 256.0 - 0.4) * 4;

                    int id = round * 10 + k + 1;
                    lineIDSet.Add(id);
                    ptStartSet.Add(new CPointf_Cli(startX, startY, startZ));
                    ptEndSet.Add(new CPointf_Cli(endX, endY, endZ));
                    String tip;
                    tip = String.Format("{0}", id);
                    // Index k is the point just added, because both lists are new each round and
                    // grow once per k. The label sits at the line's midpoint, e.g. start (0,0,0)
                    // and end (2,1,0) give (1, 0.5, 0).
                    CPointf_Cli textPt = new CPointf_Cli((ptStartSet[k].X + ptEndSet[k].X) / 2, (ptStartSet[k].Y + ptEndSet[k].Y) / 2, (ptStartSet[k].Z + ptEndSet[k].Z) / 2);
                    _openGraph_Cli.AddText(id, 0, textPt, tip, new CColor_Cli(255, 0, 0), textColor, CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);
                }
                List<CIdentity_Cli> lineIdentitySet = new List<CIdentity_Cli>();
                _openGraph_Cli.AddLines(ref lineIdentitySet, lineIDSet, ptStartSet, ptEndSet, lineType, lineColor, textColor, 0, tag, null);
            }
            // A fixed line with id 99999 runs along x from -2 to 2 with a width argument of 15.
            // Its label is placed at the origin.
            _openGraph_Cli.AddLine(99999, new CPointf_Cli(-2, 0, 0), new CPointf_Cli(2, 0, 0), 15, new CColor_Cli(255, 255, 0), new CColor_Cli(0, 255, 255), 0, null, null);

            _openGraph_Cli.AddText(99999, 0, new CPointf_Cli(0, 0, 0), "99999", new CColor_Cli(125, 123, 0), new CColor_Cli(0, 123, 0), CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM,
                        CStatus_Cli.STATUS_UNSELECTED);

            _openGraph_Cli.Render();
        }

        private void drawTrianglesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Three base points at y = 0 and an apex at (0, 2, 0). Triangles 1 to 4 use the base
            // and the three side faces, so together they close a triangular pyramid.
            CPointf_Cli[] ptSet = new CPointf_Cli[4] {
                    new CPointf_Cli(0.5, 0, -0.5),
                    new CPointf_Cli(0.5, 0, 0.5), 
                    new CPointf_Cli(-0.5, 0, 0.5), 
                    new CPointf_Cli(0, 2, 0)
            };
            CColor_Cli outerColor = new CColor_Cli(255, 255, 0);
            String tag = "";
            _openGraph_Cli.AddTriangle(1, ptSet[0], ptSet[1], ptSet[2], new CColor_Cli(123, 0, 123), outerColor, 1.0f, 0, tag, null);
            _openGraph_Cli.AddTriangle(2, ptSet[0], ptSet[1], ptSet[3], new CColor_Cli(65, 0, 0), outerColor, 1.0f, 0, tag, null);
            _openGraph_Cli.AddTriangle(3, ptSet[0], ptSet[3], ptSet[2], new CColor_Cli(123, 0, 0), outerColor, 1.0f, 0, tag, null);
            _openGraph_Cli.AddTriangle(4, ptSet[2], ptSet[3], ptSet[1], new CColor_Cli(225, 0, 0), outerColor, 1.0f, 0, tag, null);

            // Parallel lists: index i of the three corner lists and of triangleIDSet together
            // describe triangle i, so all four lists must have the same length.
            List<CPointf_Cli> ptCorner0Set = new List<CPointf_Cli>();
            ptCorner0Set.Add(new CPointf_Cli(-1.5, -1.5, 1.0));
            ptCorner0Set.Add(new CPointf_Cli(-1.5, -1.5, 1.0));
            List<CPointf_Cli> ptCorner1Set = new List<CPointf_Cli>();
            ptCorner1Set.Add(new CPointf_Cli(1.2, 1.5, 1.0));
            ptCorner1Set.Add(new CPointf_Cli(1.2, 1.5, 1.0));

            List<CPointf_Cli> ptCorner2Set = new List<CPointf_Cli>();
            ptCorner2Set.Add(new CPointf_Cli(-2.0, 2.2, 1.0));
            ptCorner2Set.Add(new CPointf_Cli(2.0, 0.2, 1.0));

            List<int> triangleIDSet = new List<int>();
            triangleIDSet.Add(5);
            triangleIDSet.Add(6);

            List<CIdentity_Cli> triangleIdentitySet = new List<CIdentity_Cli>();
            // The batch passes 0.5f where the single triangles pass 1.0f.
            _openGraph_Cli.AddTriangles(ref triangleIdentitySet, triangleIDSet, ptCorner0Set, ptCorner1Set, ptCorner2Set, new CColor_Cli(0, 0, 255), outerColor, 0.5f, 0, tag, null);
            // Labels sit at the centroids. For triangle 5, x is (-1.5 + 1.2 - 2.0)/3 = -0.7667 and
            // y is (-1.5 + 1.5 + 2.2)/3 = 0.7333; triangle 6 gives (1.7/3, 0.2/3).
            _openGraph_Cli.AddText(5, 0, new CPointf_Cli(-0.7666666666666666, 0.7333333333333334, 1.0), "5", new CColor_Cli(125, 123, 0), outerColor, CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);
            _openGraph_Cli.AddText(6, 0, new CPointf_Cli(0.5666666666666667, 0.06666666666666667, 1.0), "6", new CColor_Cli(125, 123, 0), outerColor, CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);
            _openGraph_Cli.Render();
        }

        /// <summary>
        /// Fills the eight corners of an axis-aligned box centred on ptCenter. pt must already hold
        /// eight point objects, because values are written into the existing elements rather than
        /// new ones.
        /// </summary>
        private void BoxPts(ref CPointf_Cli[] pt, CPointf_Cli ptCenter, double fDeltaX, double fDeltaY, double fDeltaZ)
        {

            // pt[0] is the +x, +y, +z corner. pt[1] to pt[3] each start from the previous corner
            // and change one axis, walking round the top face.
            pt[0].X = ptCenter.X + fDeltaX / 2;
            pt[0].Y = ptCenter.Y + fDeltaY / 2;
            pt[0].Z = ptCenter.Z + fDeltaZ / 2;

            CPointf_Cli.Copy(pt[1], pt[0]);
            pt[1].X = ptCenter.X - fDeltaX / 2;

            CPointf_Cli.Copy(pt[2], pt[1]);
            pt[2].Y = ptCenter.Y - fDeltaY / 2;

            CPointf_Cli.Copy(pt[3], pt[2]);
            pt[3].X = pt[0].X;

            // pt[4..7] repeat pt[0..3] on the -z face, so pt[i+4] sits directly below pt[i].
            for (int i = 0; i < 4; i++)
            {
                CPointf_Cli.Copy(pt[i + 4], pt[i]);
                pt[i + 4].Z = ptCenter.Z - fDeltaZ / 2;
            }
        }

        private void drawQuadsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CColor_Cli outerColor = new CColor_Cli(123, 0, 255);
            String tag = "";
            CPointf_Cli[] ptSet = new CPointf_Cli[8];
            // The array slots start null, so they are filled before BoxPts writes into them.
            for (int i = 0; i < 8; i++)
                ptSet[i] = new CPointf_Cli(0, 0, 0);

            // With centre 0 and sizes (0.5, 2, 1), pt[0] is (0.25, 1, 0.5) and pt[2] is (-0.25,
            // -1, 0.5), while pt[4] to pt[7] have z = -0.5.
            BoxPts(ref ptSet, new CPointf_Cli(0, 0, 0), 0.5, 2, 1);

            // The six quads are the box faces. Quads 1 to 4 are the sides, 5 is the top face
            // pt[0..3], and 6 is the bottom face listed in reverse order, 7-6-5-4.
            _openGraph_Cli.AddQuad(1, ptSet[1], ptSet[0], ptSet[4], ptSet[5], new CColor_Cli(65, 0, 0), outerColor, 1.0f, 0, tag, null);
            _openGraph_Cli.AddQuad(2, ptSet[3], ptSet[2], ptSet[6], ptSet[7], new CColor_Cli(65, 0, 0), outerColor, 1.0f, 0, tag, null);
            _openGraph_Cli.AddQuad(3, ptSet[2], ptSet[1], ptSet[5], ptSet[6], new CColor_Cli(123, 0, 0), outerColor, 1.0f, 0, tag, null);
            _openGraph_Cli.AddQuad(4, ptSet[0], ptSet[3], ptSet[7], ptSet[4], new CColor_Cli(123, 0, 0), outerColor, 1.0f, 0, tag, null);
            _openGraph_Cli.AddQuad(5, ptSet[0], ptSet[1], ptSet[2], ptSet[3], new CColor_Cli(225, 0, 0), outerColor, 1.0f, 0, tag, null);
            _openGraph_Cli.AddQuad(6, ptSet[7], ptSet[6], ptSet[5], ptSet[4], new CColor_Cli(225, 0, 0), outerColor, 1.0f, 0, tag, null);

            // Quads 7 and 8 are two adjacent 1.5 by 3 rectangles at z = 10, sharing the edge x =
            // 0.
            List<CPointf_Cli> ptCorner0Set = new List<CPointf_Cli>();
            ptCorner0Set.Add(new CPointf_Cli(-1.5, -1.5, 10));
            ptCorner0Set.Add(new CPointf_Cli(0, -1.5, 10));
            List<CPointf_Cli> ptCorner1Set = new List<CPointf_Cli>();
            ptCorner1Set.Add(new CPointf_Cli(0, -1.5, 10));
            ptCorner1Set.Add(new CPointf_Cli(1.5, -1.5, 10));

            List<CPointf_Cli> ptCorner2Set = new List<CPointf_Cli>();
            ptCorner2Set.Add(new CPointf_Cli(0, 1.5, 10));
            ptCorner2Set.Add(new CPointf_Cli(1.5, 1.5, 10));

            List<CPointf_Cli> ptCorner3Set = new List<CPointf_Cli>();
            ptCorner3Set.Add(new CPointf_Cli(-1.5, 1.5, 10));
            ptCorner3Set.Add(new CPointf_Cli(0, 1.5, 10));

            List<int> quadIDSet = new List<int>();
            quadIDSet.Add(7);
            quadIDSet.Add(8);

            List<CIdentity_Cli> quadIdentitySet = new List<CIdentity_Cli>();
            _openGraph_Cli.AddQuads(ref quadIdentitySet, quadIDSet, ptCorner0Set, ptCorner1Set, ptCorner2Set, ptCorner3Set, new CColor_Cli(0, 0, 255), outerColor, 0.5f, 0, tag, null);
            // Each label sits at its quad's centre. Quad 7 spans x from -1.5 to 0, giving -0.75,
            // and quad 8 spans 0 to 1.5, giving 0.75.
            _openGraph_Cli.AddText(7, 0, new CPointf_Cli(-0.75, 0, 10), "7", new CColor_Cli(125, 123, 0), outerColor, CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);
            _openGraph_Cli.AddText(8, 0, new CPointf_Cli(0.75, 0, 10), "8", new CColor_Cli(125, 123, 0), outerColor, CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);
            _openGraph_Cli.Render();
        }

        private void drawWindowNodesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Random rand = new Random();
            int fontID = _openGraph_Cli.AddFont("Times New Roman", 30, 0, 0);
            // 4 rounds of 10 window nodes give ids 1 to 40, placed in pixel coordinates with z =
            // 0.
            for (int round = 0; round < 4; round++)
            {
                CColor_Cli nodeFillColor = new CColor_Cli((byte)(rand.Next(0, 256)), (byte)(rand.Next(0, 256)), (byte)(rand.Next(0, 256)));
                CColor_Cli nodeBoundaryColor = new CColor_Cli(255, 0, 0);
                List<CPointf_Cli> ptSet = new List<CPointf_Cli>();
                List<int> ptIDSet = new List<int>();
                int markerID = rand.Next(0, 256)%8;
                String tag = String.Format("Tag_{0}", round);
                for (int k = 0; k < 10; k++)
                {
                    // rand.Next(1,3000) % m_nCx keeps x in [0, m_nCx-1]. For a 700-pixel-wide
                    // control, a draw of 2500 gives 2500 % 700 = 400.
                    double x = rand.Next(1, 3000) % m_nCx;
                    double y = rand.Next(1, 3000) % m_nCy;
                    double z = 0;
                    String tip;
                    int id = round * 10 + k + 1;
                    tip = String.Format("{0}", id);
                    if (k % 2 == 0)
                        _openGraph_Cli.AddWindowText(id, 0, new CPointf_Cli(x, y, z),
                            tip, new CColor_Cli(125, 123, 0), nodeBoundaryColor, CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);
                    else
                        _openGraph_Cli.AddWindowText(id, fontID, new CPointf_Cli(x, y, z),
                            tip, new CColor_Cli(0, 123, 123), nodeBoundaryColor, CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);

                    ptIDSet.Add(id);
                    ptSet.Add(new CPointf_Cli(x, y, z));
                }
                List<CIdentity_Cli> nodeIdentitySet = new List<CIdentity_Cli>();
                _openGraph_Cli.AddWindowNodes(ref nodeIdentitySet, ptIDSet, ptSet, markerID, nodeFillColor, nodeBoundaryColor, 0, tag, null);
            }

            // The 99999 node and label go at the control's centre using integer division, e.g. 700
            // by 476 gives (350, 238).
            _openGraph_Cli.AddWindowNode(99999, new CPointf_Cli(m_nCx / 2, m_nCy / 2, 0), 10, new CColor_Cli(255, 255, 0), new CColor_Cli(0, 255, 255), 0, null, null);

            _openGraph_Cli.AddWindowText(99999, 0, new CPointf_Cli(m_nCx / 2, m_nCy / 2, 0), "99999", new CColor_Cli(255, 0, 0), new CColor_Cli(0, 255, 0), CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM,
                CStatus_Cli.STATUS_UNSELECTED);
            _openGraph_Cli.Render();
        }

        private void drawWindowLinesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Random rand = new Random();
            int fontID = _openGraph_Cli.AddFont("Times New Roman", 30, 0, 0);
            // 10 rounds of 2 window lines give ids round*2+k+1, from 1 to 20.
            for (int round = 0; round < 10; round++)
            {
                CColor_Cli lineColor = new CColor_Cli((byte)(rand.Next(0, 256)), (byte)(rand.Next(0, 256)), (byte)(rand.Next(0, 256)));
                CColor_Cli textColor = new CColor_Cli(255, 0, 0);
                List<CPointf_Cli> ptStartSet = new List<CPointf_Cli>();
                List<CPointf_Cli> ptEndSet = new List<CPointf_Cli>();
                List<int> lineIDSet = new List<int>();
                int lineType = rand.Next(0, 256)%8;
                String tag = String.Format("Tag_{0}", round);
                for (int k = 0; k < 2; k++)
                {
                    double startX = rand.Next(1, 3000) % m_nCx;
                    double startY = rand.Next(1, 3000) % m_nCy;
                    double startZ = 0;

                    // The absolute value folds negatives back. For width 700, r % 700 - 300 lies
                    // in [-300, 399], so endX lies in [0, 399]; endY works the same way with an
                    // offset of 20.
                    double endX = Math.Abs(rand.Next(1, 3000) % m_nCx - 300);
                    double endY = Math.Abs(rand.Next(1, 3000) % m_nCy - 20);
                    double endZ = 0;

                    int id = round * 2 + k + 1;
                    lineIDSet.Add(id);
                    ptStartSet.Add(new CPointf_Cli(startX, startY, startZ));
                    ptEndSet.Add(new CPointf_Cli(endX, endY, endZ));
                    String tip;
                    tip = String.Format("{0}", id);
                    CPointf_Cli textPt = new CPointf_Cli((ptStartSet[k].X + ptEndSet[k].X) / 2, (ptStartSet[k].Y + ptEndSet[k].Y) / 2, (ptStartSet[k].Z + ptEndSet[k].Z) / 2);
                    _openGraph_Cli.AddWindowText(id, 0, textPt, tip, new CColor_Cli(125, 123, 0), textColor, CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);
                }

                List<CIdentity_Cli> lineIdentitySet = new List<CIdentity_Cli>();
                _openGraph_Cli.AddWindowLines(ref lineIdentitySet, lineIDSet, ptStartSet, ptEndSet, lineType, lineColor, textColor, 0, tag, null);
            }

            // A frame inset from the control edges: for 700 by 476 the corners are (5,5), (690,5),
            // (690,466) and (5,466). They are joined in order by four lines with ids 1 to 4.
            List<CPointf_Cli> ptSet = new List<CPointf_Cli>();
            ptSet.Add(new CPointf_Cli(5, 5, 0));
            ptSet.Add(new CPointf_Cli(m_nCx - 10, 5, 0));
            ptSet.Add(new CPointf_Cli(m_nCx - 10, m_nCy - 10, 0));
            ptSet.Add(new CPointf_Cli(5, m_nCy - 10, 0));

            _openGraph_Cli.AddWindowLine(1, ptSet[0], ptSet[1], 3, new CColor_Cli(255, 0, 0), new CColor_Cli(255, 255, 0), 0, "", null);
            _openGraph_Cli.AddWindowLine(2, ptSet[1], ptSet[2], 3, new CColor_Cli(255, 0, 0), new CColor_Cli(255, 255, 0), 0, "", null);
            _openGraph_Cli.AddWindowLine(3, ptSet[2], ptSet[3], 3, new CColor_Cli(255, 0, 0), new CColor_Cli(255, 255, 0), 0, "", null);
            _openGraph_Cli.AddWindowLine(4, ptSet[3], ptSet[0], 3, new CColor_Cli(255, 0, 0), new CColor_Cli(255, 255, 0), 0, "", null);


            _openGraph_Cli.Render();
        }

        private void drawWindowTrianglesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // m_nCx/8 is integer division while m_nCx/1.5 is floating point. For width 700 the x
            // values are therefore 87 and 466.67.
            CPointf_Cli[] ptSet = new CPointf_Cli[3] {
                new CPointf_Cli(m_nCx/8, m_nCy/8, 0),
                new CPointf_Cli(m_nCx/1.5, m_nCy/8, 0), 
                new CPointf_Cli(m_nCx/2, m_nCy/2, 0), 
            };
            CColor_Cli outerColor = new CColor_Cli(255, 255, 0);
            String tag = "";
            // The single triangle takes id 1, and the batch that follows takes ids 2 and 3.
            _openGraph_Cli.AddWindowTriangle(1, ptSet[0], ptSet[1], ptSet[2], new CColor_Cli(123, 0, 123), outerColor, 1.0f, 0, tag, null);

            List<CPointf_Cli> ptCorner0Set = new List<CPointf_Cli>();
            ptCorner0Set.Add(new CPointf_Cli(m_nCx / 4, m_nCy / 1.1, 0));
            ptCorner0Set.Add(new CPointf_Cli(m_nCx / 1.5, m_nCy / 1.1, 0));
            List<CPointf_Cli> ptCorner1Set = new List<CPointf_Cli>();
            ptCorner1Set.Add(new CPointf_Cli(m_nCx / 2, m_nCy / 5, 0));
            ptCorner1Set.Add(new CPointf_Cli(m_nCx / 4, m_nCy / 4, 0));

            List<CPointf_Cli> ptCorner2Set = new List<CPointf_Cli>();
            ptCorner2Set.Add(new CPointf_Cli(10, 10, 0));
            ptCorner2Set.Add(new CPointf_Cli(m_nCx / 3, m_nCy / 8, 0));

            List<CIdentity_Cli> triangleIdentitySet = new List<CIdentity_Cli>();
            List<int> triangleIDSet = new List<int>();
            triangleIDSet.Add(2);
            triangleIDSet.Add(3);
            _openGraph_Cli.AddWindowTriangles(ref triangleIdentitySet, triangleIDSet, ptCorner0Set, ptCorner1Set, ptCorner2Set, new CColor_Cli(123, 123, 123), outerColor, 0.5f, 0, tag, null);
            _openGraph_Cli.Render();
        }

        private void drawWindowQuadsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A rectangle inset by 25 pixels on every side, e.g. (25,25) to (675,451) for a 700 by
            // 476 control.
            CPointf_Cli[] ptSet = new CPointf_Cli[4] {
                new CPointf_Cli(25, 25, 0), 
                new CPointf_Cli(m_nCx-25, 25, 0),
                new CPointf_Cli(m_nCx-25, m_nCy-25, 0),
                new CPointf_Cli(25, m_nCy-25, 0)
            };
            CColor_Cli outerColor = new CColor_Cli(255, 255, 0);
            String tag = "";
            _openGraph_Cli.AddWindowQuad(1, ptSet[0], ptSet[1], ptSet[2], ptSet[3], new CColor_Cli(123, 0, 123), outerColor, 0.5f, 0, tag, null);

            List<CPointf_Cli> ptCorner0Set = new List<CPointf_Cli>();
            ptCorner0Set.Add(new CPointf_Cli(50, 50, 0));
            // m_nCx * 2 / 3 multiplies before it divides, so for width 700 it gives 1400/3 = 466.
            // Quad 2 then spans x from 50 to 233 and quad 3 from 466 to 650, both with y from 50
            // to m_nCy-50.
            ptCorner0Set.Add(new CPointf_Cli(m_nCx * 2 / 3, 50, 0));
            List<CPointf_Cli> ptCorner1Set = new List<CPointf_Cli>();
            ptCorner1Set.Add(new CPointf_Cli(m_nCx / 3, 50, 0));
            ptCorner1Set.Add(new CPointf_Cli(m_nCx - 50, 50, 0));

            List<CPointf_Cli> ptCorner2Set = new List<CPointf_Cli>();
            ptCorner2Set.Add(new CPointf_Cli(m_nCx / 3, m_nCy - 50, 0));
            ptCorner2Set.Add(new CPointf_Cli(m_nCx - 50, m_nCy - 50, 0));

            List<CPointf_Cli> ptCorner3Set = new List<CPointf_Cli>();
            ptCorner3Set.Add(new CPointf_Cli(50, m_nCy - 50, 0));
            ptCorner3Set.Add(new CPointf_Cli(m_nCx * 2 / 3, m_nCy - 50, 0));

            List<CIdentity_Cli> quadIdentitySet = new List<CIdentity_Cli>();
            List<int> quadIDSet = new List<int>();
            quadIDSet.Add(2);
            quadIDSet.Add(3);
            _openGraph_Cli.AddWindowQuads(ref quadIdentitySet, quadIDSet, ptCorner0Set, ptCorner1Set, ptCorner2Set, ptCorner3Set, new CColor_Cli(123, 123, 123), outerColor, 0.5f, 0, tag, null);
            _openGraph_Cli.Render();
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Render follows Clear so the emptied scene is drawn at once.
            _openGraph_Cli.Clear();
            _openGraph_Cli.Render();
        }

        private void saveImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool bWithExtraInfo = false;
            // The image goes to a fixed path and the same path is then shown. bWithExtraInfo is
            // passed as false.
            _openGraph_Cli.SaveImage("c:\\temp\\test_winform.bmp", bWithExtraInfo);
            MessageBox.Show("c:\\temp\\test_winform.bmp");
        }

        /// <summary>
        /// Mode items only switch the library's interaction mode. The mouse callbacks above send
        /// the same calls in every mode.
        /// </summary>
        private void defaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _openGraph_Cli.SetMode(COpenGraph_Cli.Mode.MODE_DEFAULT);
        }

        private void trackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _openGraph_Cli.SetMode(COpenGraph_Cli.Mode.MODE_TRACK);
        }

        private void selectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _openGraph_Cli.SetMode(COpenGraph_Cli.Mode.MODE_SELECT);
        }

        private void panToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _openGraph_Cli.SetMode(COpenGraph_Cli.Mode.MODE_PAN);
        }

        private void rotateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _openGraph_Cli.SetMode(COpenGraph_Cli.Mode.MODE_ROTATE);
        }

        private void windowZoomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _openGraph_Cli.SetMode(COpenGraph_Cli.Mode.MODE_ZOOM);
        }

        private void pixelPanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click pans by a fixed step of 20 and 10. No Render is issued here.
            _openGraph_Cli.Pan(20, 10);
        }

        /// <summary>
        /// The field is flipped before the call, so the library receives the new state, followed by
        /// a Render.
        /// </summary>
        private void showAxesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_bShowAxes = !m_bShowAxes;
            _openGraph_Cli.ShowAxes(m_bShowAxes);
            _openGraph_Cli.Render();
        }
    }
}
