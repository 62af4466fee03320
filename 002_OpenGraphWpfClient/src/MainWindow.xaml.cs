/*
 * Hosts an OpenGL drawing surface inside a WPF window and forwards the surface's load, paint,
 * resize and mouse events, plus many menu clicks, to one shared COpenGraph_Cli object. The
 * constructor wires the hosted control's callbacks to the Delegate_ methods, and Delegate_Load
 * must run first because it passes the control's window handle to Initialize before any size or
 * render call. The fields m_nCx and m_nCy hold the control's last known pixel size, which the
 * window-coordinate drawing handlers use to place shapes inside the visible area. Most drawing
 * handlers add labelled entities with integer ids and then call Render.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

using System.Windows.Forms;
using System.Windows.Forms.Integration;

using NSOpenGraphLib_Cli;

namespace OpenGraphWpfClient
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Registers each callback before the control loads, so the first Load event already
        /// reaches Delegate_Load.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            // The host's child must be an OpenGLUserControl; if it is not, the as-cast gives null
            // and the next assignment throws.
            OpenGLUserControl wndGl = windowsFormsHost1.Child as OpenGLUserControl;
            wndGl.Load_CallBack = new OpenGLUserControl.OpenGLUserControl_Load_Type(Delegate_Load);
            wndGl.MouseWheel_CallBack = new OpenGLUserControl.OpenGLUserControl_MouseWheel_Type(Delegate_MouseWheel);
            wndGl.MouseMove_CallBack = new OpenGLUserControl.OpenGLUserControl_MouseMove_Type(Delegate_MouseMove);
            wndGl.MouseDown_CallBack = new OpenGLUserControl.OpenGLUserControl_MouseDown_Type(Delegate_MouseDown);
            wndGl.Paint_CallBack = new OpenGLUserControl.OpenGLUserControl_Paint_Type(Delegate_Paint);
            wndGl.Resize_CallBack = new OpenGLUserControl.OpenGLUserControl_Resize_Type(Delegate_Resize);
        }


        /// <summary>
        /// The field initializer runs before the constructor body, so this object already exists
        /// when the callbacks are registered and when any of them fires.
        /// </summary>
        private COpenGraph_Cli _openGraph_Cli = new COpenGraph_Cli();


        /// <summary>
        /// Width in pixels of the hosted control, copied on load and on every resize; it stays 0
        /// until one of those runs, and the window-coordinate handlers divide by it.
        /// </summary>
        int m_nCx = 0;
        /// <summary>
        /// Height in pixels of the hosted control, kept in step with m_nCx by the same three
        /// handlers.
        /// </summary>
        int m_nCy = 0;

        /// <summary>
        /// Reacts to WPF window resizing but reads the WinForms control's Width and Height, which
        /// are in pixels, rather than the WPF size in the event arguments, and then renders at
        /// once.
        /// </summary>
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            OpenGLUserControl wndGl = windowsFormsHost1.Child as OpenGLUserControl;
            m_nCx = wndGl.Width;
            m_nCy = wndGl.Height;
            _openGraph_Cli.SetWindowSize(m_nCx, m_nCy);
            _openGraph_Cli.Render(); 
        }

        /// <summary>
        /// Runs once when the hosted control loads; the order matters because Initialize binds the
        /// library to the control's handle, and the size and render calls that follow depend on it.
        /// </summary>
        private void Delegate_Load(object sender, EventArgs e)
        { 
            OpenGLUserControl wndGl = windowsFormsHost1.Child as OpenGLUserControl;
              
            // The native window handle exists at this point because the WinForms Load event fires
            // after the handle has been created.
            _openGraph_Cli.Initialize(wndGl.Handle);

            m_nCx = wndGl.Width;
            m_nCy = wndGl.Height;
            _openGraph_Cli.SetWindowSize(m_nCx, m_nCy);

            _openGraph_Cli.Render();

            // The mode is set after the first render, so the first frame is drawn with whatever
            // mode the library holds before this call.
            _openGraph_Cli.SetMode(COpenGraph_Cli.Mode.DEFAULT);

        }

        /// <summary>
        /// Zooms around the mouse position; unlike the move and button handlers, it passes screen
        /// coordinates rather than control-client coordinates.
        /// </summary>
        private void Delegate_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            CPoint_Cli pt = new CPoint_Cli();
            // The screen coordinate is in OpenGLUserControl coordinate
            System.Windows.Point ptScreen = windowsFormsHost1.PointToScreen(new System.Windows.Point(e.X, e.Y));
            // The conversion returns doubles, and the cast truncates them toward zero to the
            // integer point the library takes.
            pt.X = (int)ptScreen.X;
            pt.Y = (int)ptScreen.Y;
            if (_openGraph_Cli != null)
            {
                // A standard wheel notch has a Delta of 120, so one notch gives 1 and two notches
                // back give -2; integer division sends any partial Delta below 120, such as 60, to
                // 0.
                _openGraph_Cli.ZoomMouseWheel(0, (short)(e.Delta / 120), pt);
            }
        }

        /// <summary>
        /// OnSetCursor is called on every move, whatever the button state; only left-button drags
        /// go on to the library.
        /// </summary>
        private void Delegate_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {  
            _openGraph_Cli.OnSetCursor();
            // left button
            if (e.Button == MouseButtons.Left)
            {
                CPoint_Cli point = new CPoint_Cli ();
                point.X = e.X;
                point.Y = e.Y;
                // Tells the library that the left button is down during the move, matching the
                // Button check above.
                uint flags =(uint) MK_Flags.MK_LBUTTON;
                if (_openGraph_Cli != null)
                {                    
                    // Coordinates are passed in the control's own client pixels, with no screen
                    // conversion.
                    _openGraph_Cli.OnMouseMove(flags, point);
                }
            }
        }

        /// <summary>
        /// Only a left press reaches the library; other buttons do nothing here.
        /// </summary>
        private void Delegate_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A fresh rectangle is passed by reference, so the library can read or fill it
                // during the call.
                CRect_Cli rcClient = new CRect_Cli();
                CPoint_Cli point = new CPoint_Cli();
                point.X = e.X;
                point.Y = e.Y;
                // The press is sent with no modifier flags, unlike moves, which carry MK_LBUTTON.
                uint flags = 0; 
                if (_openGraph_Cli != null)
                {
                    _openGraph_Cli.OnLButtonDown (ref rcClient, flags , point);
                }
            }
        }

        /// <summary>
        /// Each WinForms paint of the hosted control redraws the whole scene.
        /// </summary>
        private void Delegate_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (_openGraph_Cli != null)
            {
                _openGraph_Cli.Render();
            }
        }

        /// <summary>
        /// Passes the control's own pixel size, as Load and SizeChanged do.
        /// </summary>
        private void Delegate_Resize(object sender, System.EventArgs e)
        {
            // Only updates the stored size; unlike Window_SizeChanged, it does not call Render
            // itself.
            if (_openGraph_Cli != null)
            {
                OpenGLUserControl wndGl = windowsFormsHost1.Child as OpenGLUserControl;
                m_nCx = wndGl.Width;
                m_nCy = wndGl.Height;
                _openGraph_Cli.SetWindowSize(m_nCx, m_nCy);
            }
        }

        /// <summary>
        /// Starts true, so the first Show Axes click turns the axes off.
        /// </summary>
        private Boolean m_bShowAxes = true;


        /// <summary>
        /// Each selection handler changes the selection state and then renders, so the highlight
        /// shows at once.
        /// </summary>
        private void SelectAll_Click(object sender, RoutedEventArgs e)
        {
            _openGraph_Cli.SelectAll();
            _openGraph_Cli.Render(); 

        }

        private void UnselectAll_Click(object sender, RoutedEventArgs e)
        {
            _openGraph_Cli.UnSelectAll();
            _openGraph_Cli.Render(); 
        }

        private void ReverseSelect_Click(object sender, RoutedEventArgs e)
        {
            _openGraph_Cli.ReverseSelectAll();
            _openGraph_Cli.Render(); 
        }

        /// <summary>
        /// Asks the library for the current selection and shows it as a list of identity pairs.
        /// </summary>
        private void ShowSelected_Click(object sender, RoutedEventArgs e)
        {
            List<CIdentity_Cli> listID = new List<CIdentity_Cli> ();
            // The list is passed by reference for the library to fill; with nothing selected, the
            // message shows only the heading line.
            _openGraph_Cli.GetSelected(ref listID);

            StringBuilder str = new StringBuilder ();
            str.Append("The following entities are selected:\n");
            for (int i = 0; i < listID.Count; i++)
            {
                // Each entry is written as uid then id, e.g. "[3, 17]; ", all on one line after
                // the heading.
                str.Append(string.Format("[{0}, {1}]; ", listID[i].uid, listID[i].id));                
            }
            System.Windows.MessageBox.Show(str.ToString());
        }

        /// <summary>
        /// The view handlers change only the camera and do not call Render here.
        /// </summary>
        private void ViewFront_Click(object sender, RoutedEventArgs e)
        {
            _openGraph_Cli.SetFrontView();
        }



        private void ViewIsometric_Click(object sender, RoutedEventArgs e)
        {
            _openGraph_Cli.SetIsometricView();
        }

        private void ResetView_Click(object sender, RoutedEventArgs e)
        {
            _openGraph_Cli.ZoomExtentView();
        }

        /// <summary>
        /// Shows where the scene origin maps under the current view by passing the point (0, 0, 0)
        /// to the projection.
        /// </summary>
        private void ProjectPoint_Click(object sender, RoutedEventArgs e)
        {
            CPointf_Cli ptOrg = new CPointf_Cli(0, 0, 0);
            CPointf_Cli ptProject = _openGraph_Cli.GetProjectedPoint(ptOrg);

            string msg = string.Format("projected point for (0, 0, 0) is: {0}, {1}, {2}", ptProject.X, ptProject.Y, ptProject.Z);
            System.Windows.MessageBox.Show(msg);
        }

        private void ShowAxes_Click(object sender, RoutedEventArgs e)
        {
            // Flips the stored flag first, so the value sent always matches what the next click
            // will invert.
            m_bShowAxes = !m_bShowAxes;
            _openGraph_Cli.ShowAxes(m_bShowAxes);
            _openGraph_Cli.Render(); 
        }

        /// <summary>
        /// Adds 10 random groups of 40 nodes, each node labelled with its id, then one extra node
        /// and label with id 99999.
        /// </summary>
        private void DrawNodes_Click(object sender, RoutedEventArgs e)
        {
            // AddFont returns an id that odd-numbered labels use below; even-numbered labels pass
            // font id 0 instead.
            int nFontID = _openGraph_Cli.AddFont("Times New Roman", 30, // font size
                                        0, // flag
                                        0);

            Random rnd = new Random ();

            for (int k = 0; k < 10; k++)
            {
                // Each group gets one random fill color, with every channel in 0 to 255, while the
                // outline stays red.
                CColor_Cli color = new CColor_Cli((byte)rnd.Next(0, 256), (byte)rnd.Next(0, 256), (byte)rnd.Next(0, 256));
                CColor_Cli colorOutline = new CColor_Cli(255, 0, 0);

                List<CPointf_Cli> pts = new List <CPointf_Cli> ();
                List<int>   list = new List<int> ();

                // marker type
                int marker = rnd.Next(0, 256) % 8;

                // tag content
                string tagStr = string.Format("Tag_{0}", k);

                for (int i = 0; i < 40; i++)
                {
                    // rnd.Next(0, 256) / 256.0 lies in [0, 0.996]; subtracting 0.5 and scaling by
                    // 4 gives [-2, 1.984], so each coordinate falls in a cube about 4 units wide
                    // around the origin.
                    double fX = (rnd.Next(0, 256) / 256.0 - 0.5) * 4;
                    double fY = (rnd.Next(0, 256) / 256.0 - 0.5) * 4;
                    double fZ = (rnd.Next(0, 256) / 256.0 - 0.5) * 4;
                    string str;
                    // Ids run from 1 to 400 with no repeats across groups; for example k = 2 and i
                    // = 5 give 2 * 40 + 5 + 1 = 86.
                    int id = k * 40 + i + 1;
                    str = string.Format("{0}", id);

                    // Even indexes use the label style with font 0 and an olive color, and odd
                    // indexes use the added font and a teal color.
                    if ((i % 2) == 0)
                    {
                        _openGraph_Cli.AddText(id, 0, new CPointf_Cli (fX, fY, fZ), str,
                            new CColor_Cli (125, 123, 0),
                            colorOutline,
                            CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);
                    }
                    else
                    {
                        _openGraph_Cli.AddText(id, nFontID, new CPointf_Cli (fX, fY, fZ), str,
                            new CColor_Cli (0, 123, 123),
                            colorOutline,
                            CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);
                    }

                    // list and pts grow together, so index j in one matches index j in the other
                    // when AddNodes reads them as parallel lists.
                    list.Add(id);
                    pts.Add(new CPointf_Cli (fX, fY, fZ));
                }

                List<CIdentity_Cli> pIDs = new List<CIdentity_Cli> ();
                // pIDs is passed by reference for the library to fill; it is not read afterwards
                // in this handler.
                _openGraph_Cli.AddNodes(ref pIDs, list, pts, marker, color, colorOutline, CStatus_Cli.STATUS_UNSELECTED, tagStr, null);
            }

            // The single node with id 99999 lies outside the 1 to 400 range used above, so its id
            // never matches a grouped node.
            _openGraph_Cli.AddNode(99999, new CPointf_Cli(), // position
                    15,          // size
                    new CColor_Cli (255, 255, 0), // color
                    new CColor_Cli (0, 255, 255), // outline color
                    0,            // flags
                    null,         // tag content
                    null);        // tag outline color

            _openGraph_Cli.AddText(99999, 0, new CPointf_Cli(), "99999",
                              new CColor_Cli (125, 123, 0),
                              new CColor_Cli (0, 255, 255),
                              CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);

            _openGraph_Cli.Render();
        }

        /// <summary>
        /// Adds 30 random groups of 10 line segments, labels each segment at its midpoint with its
        /// id, then adds one wide segment with id 99999.
        /// </summary>
        private void DrawLines_Click(object sender, RoutedEventArgs e)
        {
            Random rnd = new Random ();
            for (int k = 0; k < 30; k++)
            {
                CColor_Cli color = new CColor_Cli((byte)rnd.Next(0, 256), (byte)rnd.Next(0, 256), (byte)rnd.Next(0, 256));
                CColor_Cli colorOutline = new CColor_Cli(255, 0, 0);

                List<CPointf_Cli> pt1 = new List<CPointf_Cli> ();
                List<CPointf_Cli> pt2 = new List<CPointf_Cli> (); 
                List<int> list = new List<int> ();

                // marker type 
                int marker = rnd.Next(0, 256) % 8;

                // tag content
                string tagStr = string.Format("Tag_{0}", k);

                for (int i = 0; i < 10; i++)
                {
                    // Start points use the same range as DrawNodes, [-2, 1.984] on each axis.
                    double fX = (rnd.Next(0, 256) / 256.0 - 0.5) * 4;
                    double fY = (rnd.Next(0, 256) / 256.0 - 0.5) * 4;
                    double fZ = (rnd.Next(0, 256) / 256.0 - 0.5) * 4;
                    // End points use other offsets, so their ranges are shifted: X lies in [-1.2,
                    // 2.784], Y in [-0.8, 3.184] and Z in [-1.6, 2.384].
                    double fX1 = (rnd.Next(0, 256) / 256.0 - 0.3) * 4;
                    double fY1 = (rnd.Next(0, 256) / 256.0 - 0.2) * 4;
                    double fZ1 = (rnd.Next(0, 256) / 256.0 - 0.4) * 4;

                    // Ids run from 1 to 300; for example k = 4 and i = 7 give 4 * 10 + 7 + 1 = 48.
                    int id = k * 10 + i + 1;
                    list.Add(id);
                    pt1.Add(new CPointf_Cli(fX, fY, fZ));
                    pt2.Add(new CPointf_Cli(fX1, fY1, fZ1));

                    string str = string.Format("{0}", id);
                    // pt1[i] and pt2[i] are the points just added, because both lists are created
                    // empty for each group, so the label sits halfway along this segment.
                    CPointf_Cli ptMid = new CPointf_Cli((pt1[i].X+pt2[i].X)/2, (pt1[i].Y+pt2[i].Y)/2, (pt1[i].Z+pt2[i].Z)/2);
                    
                    _openGraph_Cli.AddText(id, 0, ptMid, str,
                            new CColor_Cli (255, 0, 0),  // text color
                            colorOutline,                           // text outline color
                            CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);
                 }

                List<CIdentity_Cli> pIDs = new List<CIdentity_Cli> ();
                // list, pt1 and pt2 are read as parallel lists, so entry j pairs id list[j] with
                // the segment from pt1[j] to pt2[j].
                _openGraph_Cli.AddLines(ref pIDs, list, pt1, pt2, marker, color, colorOutline, 0, tagStr, null);
               
            }

            // This segment runs along the X axis from -2 to 2, and its label below is placed at
            // the origin, its midpoint.
            _openGraph_Cli.AddLine(99999, new CPointf_Cli (-2, 0, 0),
                                   new CPointf_Cli (2, 0, 0),      // position
                                   15,          // width
                                   new CColor_Cli (255, 255, 0), // color
                                   new CColor_Cli (0, 255, 255), // outline color
                                   0,            // flags
                                   null,         // tag content
                                   null);        // tag outline color

            _openGraph_Cli.AddText(99999, 0, new CPointf_Cli(0, 0, 0), "99999",
                              new CColor_Cli (125, 123, 0),
                              new CColor_Cli (0, 123, 0),
                              CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);

            _openGraph_Cli.Render();
        }

        /// <summary>
        /// Builds a four-sided solid from single triangles with ids 1 to 4, then adds two more
        /// triangles, ids 5 and 6, in one batch call, each with a label.
        /// </summary>
        private void DrawTriangles_Click(object sender, RoutedEventArgs e)
        {
            // The first three points lie in the plane y = 0 and form the base; the fourth, (0, 2,
            // 0), is the apex above them.
            CPointf_Cli[] pts = {new CPointf_Cli(0.5, 0, -0.5) , new CPointf_Cli(0.5, 0, 0.5), 
                                new CPointf_Cli(-0.5, 0, 0.5), new CPointf_Cli(0, 2, 0)  };

            CColor_Cli colorOutline = new CColor_Cli(255, 255, 0);
            string tagStr = "";

            // Triangle 1 is the base; triangles 2, 3 and 4 each join two base corners to the apex,
            // so the four together enclose the solid.
            _openGraph_Cli.AddTriangle(1, pts[0], pts[1], pts[2],
                                new CColor_Cli(123, 0, 123),
                                colorOutline,
                                1.0f,
                                0, tagStr, null);

            _openGraph_Cli.AddTriangle(2, pts[0], pts[1], pts[3],
                                new CColor_Cli(65, 0, 0),
                                colorOutline,
                                1.0f,
                                0, tagStr, null);
            _openGraph_Cli.AddTriangle(3, pts[0], pts[3], pts[2],
                                new CColor_Cli(123, 0, 0),
                                colorOutline,
                                1.0f,
                                0, tagStr, null);
            _openGraph_Cli.AddTriangle(4, pts[2], pts[3], pts[1],
                                new CColor_Cli(225, 0, 0),
                                colorOutline,
                                1.0f,
                                0, tagStr, null);

            // Triangles 5 and 6 share their first two corners, (-1.5, -1.5, 1) and (1.2, 1.5, 1),
            // and differ only in the third, all at z = 1.
            List<CPointf_Cli> pt1 = new List<CPointf_Cli> ();
            pt1.Add(new CPointf_Cli(-1.5, -1.5, 1));
            pt1.Add(new CPointf_Cli(-1.5, -1.5, 1));

            List<CPointf_Cli> pt2 = new List<CPointf_Cli>();
            pt2.Add(new CPointf_Cli(1.2, 1.5, 1));
            pt2.Add(new CPointf_Cli(1.2, 1.5, 1));

            List<CPointf_Cli> pt3 = new List<CPointf_Cli>(); 
            pt3.Add(new CPointf_Cli(-2, 2.2, 1));
            pt3.Add(new CPointf_Cli(2, 0.2, 1));

            List<int> list = new List<int> (); 
            list.Add(5);
            list.Add(6);
            List<CIdentity_Cli> pIDs = new List<CIdentity_Cli> ();
            // The batch takes the three corner lists and the id list as parallel lists, so entry j
            // uses list[j], pt1[j], pt2[j] and pt3[j]; it uses 0.5 where the single triangles
            // above use 1.0.
            _openGraph_Cli.AddTriangles (ref pIDs, list, pt1, pt2, pt3, new CColor_Cli(0, 0, 255), colorOutline, 0.5f, 0, tagStr, null);


            // Label 5 sits at the centroid of triangle 5, the average of its corners: (-2.3 / 3,
            // 2.2 / 3, 1), about (-0.767, 0.733, 1).
            _openGraph_Cli.AddText(5, 0, new CPointf_Cli ((-1.5 + 1.2 - 2) / 3.0, (-1.5 + 1.5 + 2.2) / 3.0, 1.0), "5",
                              new CColor_Cli (125, 123, 0), colorOutline,
                              CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);
            // Label 6 sits at the centroid of triangle 6: (1.7 / 3, 0.2 / 3, 1), about (0.567,
            // 0.067, 1).
            _openGraph_Cli.AddText(6, 0, new CPointf_Cli((-1.5 + 1.2 + 2) / 3.0, (-1.5 + 1.5 + 0.2) / 3.0, 1.0), "6",
                      new CColor_Cli (125, 123, 0), colorOutline,
                      CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);

            _openGraph_Cli.Render();
        }

        /// <summary>
        /// Fills the first eight elements of pt, which must already hold objects, with the corners
        /// of a box centered on ptCenter whose side lengths are the three deltas: elements 0 to 3
        /// form the face at +fDeltaZ / 2 and elements 4 to 7 repeat them at -fDeltaZ / 2.
        /// </summary>
        private void BoxPts(ref CPointf_Cli[] pt, CPointf_Cli ptCenter, double fDeltaX, double fDeltaY, double fDeltaZ)
        {
            pt[0].X = ptCenter.X + fDeltaX / 2;
            pt[0].Y = ptCenter.Y + fDeltaY / 2;
            pt[0].Z = ptCenter.Z + fDeltaZ / 2;

            // Each Copy call takes the previous corner as its second argument before one
            // coordinate is overwritten, so, reading Copy as filling its first argument, the top
            // corners go round the face; with center (0, 0, 0) and deltas 0.5, 2 and 1 they are
            // (0.25, 1, 0.5), (-0.25, 1, 0.5), (-0.25, -1, 0.5) and (0.25, -1, 0.5).
            CPointf_Cli.Copy (pt[1], pt[0]);
            pt[1].X = ptCenter.X - fDeltaX / 2;

            CPointf_Cli.Copy (pt[2], pt[1]);
            pt[2].Y = ptCenter.Y - fDeltaY / 2;

            CPointf_Cli.Copy (pt[3], pt[2]);
            // Corner 3 copies corner 2 and takes corner 0's X, which closes the loop at the +X, -Y
            // corner.
            pt[3].X = pt[0].X;

            // down quad
            for (int i = 0; i < 4; i++)
            {
                // Each bottom corner i + 4 lies directly below top corner i, so, for example,
                // corner 4 is (0.25, 1, -0.5) for the box above.
                CPointf_Cli.Copy (pt[i + 4], pt[i]);
                pt[i + 4].Z = ptCenter.Z - fDeltaZ / 2;
            }
        }

        /// <summary>
        /// Draws a box as six separate quads with ids 1 to 6, then two side-by-side quads, ids 7
        /// and 8, in one batch at z = 10, each with a label.
        /// </summary>
        private void DrawQuads_Click(object sender, RoutedEventArgs e)
        {

            CColor_Cli colorOutline = new CColor_Cli(123, 0, 255);
            string tagStr = "";

            // Every element must hold an object before BoxPts runs, because BoxPts writes into the
            // elements rather than replacing them.
            CPointf_Cli[] pts = new CPointf_Cli[8];
            for (int i = 0; i < 8; i++)
            {
                pts[i] = new CPointf_Cli(0, 0, 0);
            }

            // center position
            CPointf_Cli ptCenter = new CPointf_Cli(0, 0, 0);
            // Builds a box 0.5 wide in X, 2 tall in Y and 1 deep in Z around the origin.
            BoxPts(ref pts, ptCenter, 0.5, 2, 1);

            // Quads 1 and 2 use the corners with Y = +1 and Y = -1, quads 3 and 4 the X = -0.25
            // and X = +0.25 sides, and quads 5 and 6 the Z = +0.5 and Z = -0.5 faces, so each of
            // the six faces is drawn once.
            _openGraph_Cli.AddQuad(1, pts[1], // right up
                            pts[0], // left up
                            pts[4], // left down
                            pts[5], // right down
                            new CColor_Cli(65, 0, 0), colorOutline, 1.0f, 0, tagStr, null);

            _openGraph_Cli.AddQuad(2, pts[3], // right up
                            pts[2], // left up
                            pts[6], // left down
                            pts[7], // right down
                            new CColor_Cli(65, 0, 0), colorOutline, 1.0f, 0, tagStr, null);

            _openGraph_Cli.AddQuad(3, pts[2], // right up
                            pts[1], // left up
                            pts[5], // left down
                            pts[6], // right down
                            new CColor_Cli(123, 0, 0), colorOutline, 1.0f, 0, tagStr, null);
            _openGraph_Cli.AddQuad(4, pts[0], // right up
                             pts[3], // left up
                             pts[7], // left down
                             pts[4], // right down
                             new CColor_Cli(123, 0, 0), colorOutline, 1.0f, 0, tagStr, null);
            _openGraph_Cli.AddQuad(5, pts[0], // right up
                             pts[1], // left up
                             pts[2], // left down
                             pts[3], // right down
                             new CColor_Cli(225, 0, 0), colorOutline, 1.0f, 0, tagStr, null);
            _openGraph_Cli.AddQuad(6, pts[7], // right up
                             pts[6], // left up
                             pts[5], // left down
                             pts[4], // right down
                             new CColor_Cli(225, 0, 0), colorOutline, 1.0f, 0, tagStr, null);


            // Quad 7 covers x from -1.5 to 0 and quad 8 covers x from 0 to 1.5, both with y from
            // -1.5 to 1.5 at z = 10, so they share the edge at x = 0.
            List<CPointf_Cli> pt1 = new List<CPointf_Cli> ();
            pt1.Add(new CPointf_Cli(-1.5, -1.5, 10));
            pt1.Add(new CPointf_Cli(0, -1.5, 10));

            List<CPointf_Cli> pt2 = new List<CPointf_Cli>();
            pt2.Add(new CPointf_Cli(0, -1.5, 10));
            pt2.Add(new CPointf_Cli(1.5, -1.5, 10));

            List<CPointf_Cli>  pt3 = new List<CPointf_Cli>();
            pt3.Add(new CPointf_Cli(0, 1.5, 10));
            pt3.Add(new CPointf_Cli(1.5, 1.5, 10));

            List<CPointf_Cli> pt4 = new List<CPointf_Cli> ();
            pt4.Add(new CPointf_Cli(-1.5, 1.5, 10));
            pt4.Add(new CPointf_Cli(0, 1.5, 10));

            List<int> list = new List<int>(); 
            list.Add(7);
            list.Add(8);
            List<CIdentity_Cli> pIDs = new List<CIdentity_Cli>(); 
            _openGraph_Cli.AddQuads(ref pIDs, list, pt1, pt2, pt3, pt4, new CColor_Cli(0, 0, 255), colorOutline, 0.5f, 0, tagStr, null);

            // Labels 7 and 8 sit at the centers of their quads, x = -0.75 and x = 0.75, with y =
            // 0.
            _openGraph_Cli.AddText(7,  0, new CPointf_Cli (-0.75 , 0, 10), "7",
                              new CColor_Cli (125, 123, 0), colorOutline,
                              CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);
            _openGraph_Cli.AddText(8, 0, new CPointf_Cli(0.75, 0, 10), "8",
                      new CColor_Cli (125, 123, 0), colorOutline,
                      CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);

            _openGraph_Cli.Render();
        }

        /// <summary>
        /// Adds 4 groups of 10 nodes, plus one center node with id 99999, in window coordinates,
        /// where x and y are pixels and z is 0.
        /// </summary>
        private void DrawWindowNodes_Click(object sender, RoutedEventArgs e)
        {
            Random rnd = new Random ();
            int nFontID = _openGraph_Cli.AddFont("Times New Roman", 30, // font size
                                        0, // flag
                                        0);

            for (int k = 0; k < 4; k++)
            {
                CColor_Cli color = new CColor_Cli((byte)rnd.Next(0, 256), (byte)rnd.Next(0, 256), (byte)rnd.Next(0, 256));
                CColor_Cli colorOutline = new CColor_Cli(255, 0, 0);

                List<CPointf_Cli>  pts = new List<CPointf_Cli> ();
                List<int> list = new List<int> ();

                int marker = rnd.Next(0, 256) % 8;
                string tagStr = string.Format("Tag_{0}", k);

                for (int i = 0; i < 10; i++)
                {
                    // m_nCx and m_nCy must be nonzero, or the modulo throws; with m_nCx = 800 and
                    // a draw of 2100, x = 2100 % 800 = 500, and results stay within [0, m_nCx -
                    // 1].
                    double fX = rnd.Next(1, 3000) % m_nCx;
                    double fY = rnd.Next(1, 3000) % m_nCy;
                    double fZ = 0;

                    string str;
                    // Ids run from 1 to 40; for example k = 3 and i = 9 give 40.
                    int id = k * 10 + i + 1;
                    str = string.Format("{0}", id);

                    if ((i % 2) == 0)
                    {
                        _openGraph_Cli.AddWindowText(id, 0, new CPointf_Cli(fX, fY, fZ), str,
                            new CColor_Cli (125, 123, 0),
                            colorOutline,
                            CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);
                    }
                    else
                    {
                        _openGraph_Cli.AddWindowText(id, nFontID, new CPointf_Cli(fX, fY, fZ), str,
                            new CColor_Cli (0, 123, 123),
		                    colorOutline,
		                    CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);
                    }
                    list.Add(id);
                    pts.Add(new CPointf_Cli (fX, fY, fZ));
                }

                  List<CIdentity_Cli> pIDs = new List<CIdentity_Cli>();
                // As in DrawNodes, list and pts are parallel, so node j takes id list[j] at
                // position pts[j].
                _openGraph_Cli.AddWindowNodes(ref pIDs, list, pts, marker, color, colorOutline, 0, tagStr, null);
            }

            // window coordinates: x in [0, m_nCx - 1], y in [0, m_nCy - 1], z = 0
            _openGraph_Cli.AddWindowNode(99999, new CPointf_Cli (m_nCx / 2, m_nCy / 2, 0),     // position
                    10,          // size
                    new CColor_Cli (255, 255, 0), // color
                    new CColor_Cli (0, 255, 255), // outline color
                    0,            // flags
                    null,         // tag content
                    null);        // tag outline color

            // Integer division puts the center at the lower pixel when a size is odd; for example,
            // a width of 801 gives x = 400.
            _openGraph_Cli.AddWindowText(99999, 0, new CPointf_Cli(m_nCx / 2, m_nCy / 2, 0), "99999",
                                  new CColor_Cli (255, 0, 0),
                                  new CColor_Cli (0, 255, 0),
                                  CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);
            _openGraph_Cli.Render();
        }

        /// <summary>
        /// Adds 10 groups of 2 segments in window pixels, each labelled at its midpoint, then four
        /// segments with ids 1 to 4 that outline the drawing area.
        /// </summary>
        private void DrawWindowLines_Click(object sender, RoutedEventArgs e)
        {
            Random rnd = new Random ();

            int nFontID = _openGraph_Cli.AddFont("Times New Roman", 30, // font size
                                        0, // flag
                                        0);

            for (int k = 0; k < 10; k++)
            {
                CColor_Cli color = new CColor_Cli((byte)rnd.Next(0, 256), (byte)rnd.Next(0, 256), (byte)rnd.Next(0, 256));
                CColor_Cli colorOutline = new CColor_Cli(255, 0, 0);

                List<CPointf_Cli> pt1 = new List<CPointf_Cli> ();
                List<CPointf_Cli> pt2 = new List<CPointf_Cli> ();
                List<int> list = new List<int> ();

                // marker type 
                int marker = rnd.Next(0, 256) % 8;

                // tag
                string tagStr = string.Format("Tag_{0}", k);

                for (int i = 0; i < 2; i++)
                {
                    // Start points fall in [0, m_nCx - 1] by [0, m_nCy - 1]; both sizes must be
                    // nonzero for the modulo.
                    double fX = rnd.Next(1, 3000) % m_nCx;
                    double fY = rnd.Next(1, 3000) % m_nCy;
                    double fZ = 0;
                    // Math.Abs folds negative results back into range; with m_nCx = 800, r % 800
                    // lies in [0, 799], minus 300 gives [-300, 499], and the absolute value gives
                    // [0, 499], so a draw of 150 lands at 150.
                    double fX1 = Math.Abs(rnd.Next(1, 3000) % m_nCx - 300);
                    double fY1 = Math.Abs(rnd.Next(1, 3000) % m_nCy - 20);
                    double fZ1 = 0;

                    // Ids run from 1 to 20; for example k = 9 and i = 1 give 20.
                    int id = k * 2 + i + 1;
                    list.Add(id);
                    pt1.Add(new CPointf_Cli(fX, fY, fZ));
                    pt2.Add(new CPointf_Cli(fX1, fY1, fZ1));

                    string str = string.Format("{0}", id);
                    // Each point list is created empty per group, so index i is the segment just
                    // added, and the label sits at its midpoint.
                    CPointf_Cli ptMid = new CPointf_Cli ((pt1[i].X + pt2[i].X) / 2, (pt1[i].Y + pt2[i].Y) / 2, (pt1[i].Z + pt2[i].Z) / 2);
                    _openGraph_Cli.AddWindowText(id, 0, ptMid, str,
                                            new CColor_Cli (125, 123, 0), // text color
                                            colorOutline,                           // text outline color
                                            CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);
                }

                 List<CIdentity_Cli> pIDs = new List<CIdentity_Cli> ();
                _openGraph_Cli.AddWindowLines(ref pIDs, list, pt1, pt2, marker, color, colorOutline, 0, tagStr, null);
            }

            // The four corners are inset 5 pixels from the left and top and 10 from the right and
            // bottom, and they are listed in order around the area.
            List<CPointf_Cli>  pts = new List<CPointf_Cli>(); 
            pts.Add(new CPointf_Cli(5, 5, 0));               // position
            pts.Add(new CPointf_Cli(m_nCx - 10, 5, 0));
            pts.Add(new CPointf_Cli(m_nCx - 10, m_nCy - 10, 0));
            pts.Add(new CPointf_Cli(5, m_nCy - 10, 0));

            // The four segments join corners 0 to 1, 1 to 2, 2 to 3 and 3 back to 0, so the
            // outline is closed.
            _openGraph_Cli.AddWindowLine(1, pts[0], pts[1], // position
                    3, // width
                    new CColor_Cli (255, 0, 0), // color
                    new CColor_Cli (255, 255, 0), // outline color
                    0, // flags
                    "",  // tag
                    null);        // tag outline color


            _openGraph_Cli.AddWindowLine(2, pts[1], pts[2], // position
                    3, // width
                    new CColor_Cli (255, 0, 0), // color
                    new CColor_Cli (255, 255, 0), // outline color
                    0, // flags
                    "",  // tag
                    null);        // tag outline color


            _openGraph_Cli.AddWindowLine(3, pts[2], pts[3], // position
                    3,          // width
                    new CColor_Cli (255, 0, 0), // color
                    new CColor_Cli (255, 255, 0), // outline color
                    0,            // flags
                    "",         // tag
                    null);        // tag outline color


            _openGraph_Cli.AddWindowLine(4, pts[3], pts[0], // position
                    3,          // width
                    new CColor_Cli (255, 0, 0), // color
                    new CColor_Cli (255, 255, 0), // outline color
                    0,            // flags
                    "",         // tag
                    null);        // tag outline color


            _openGraph_Cli.Render();
        }

        private void DrawWindowTriangles_Click(object sender, RoutedEventArgs e)
        {

            // m_nCx / 8 uses integer division, while m_nCx / 1.5 is computed in double; for an 800
            // by 600 area the corners are (100, 75), (533.33, 75) and (400, 300).
            CPointf_Cli[] pts = {new CPointf_Cli(m_nCx / 8, m_nCy / 8, 0) , new CPointf_Cli(m_nCx / 1.5, m_nCy / 8, 0),
				new CPointf_Cli(m_nCx / 2, m_nCy / 2, 0) };

            CColor_Cli colorOutline = new CColor_Cli(255, 255, 0);
            string tagStr = "";

            _openGraph_Cli.AddWindowTriangle(1, pts[0], pts[1], pts[2],
                            new CColor_Cli(123, 0, 123),
		                    colorOutline,
		                    1.0f,
		                    0, tagStr, null);


            List<CPointf_Cli>  pt1 = new List<CPointf_Cli>();
            // The two batch triangles, ids 2 and 3, take their corners from the same index in pt1,
            // pt2 and pt3; for an 800 by 600 area triangle 2 is (200, 545.45), (400, 120), (10,
            // 10).
            pt1.Add(new CPointf_Cli(m_nCx / 4, m_nCy /1.1, 0));
            pt1.Add(new CPointf_Cli(m_nCx / 1.5, m_nCy / 1.1, 0));

            List<CPointf_Cli> pt2 = new List<CPointf_Cli>();
            pt2.Add(new CPointf_Cli(m_nCx / 2, m_nCy / 5, 0));
            pt2.Add(new CPointf_Cli(m_nCx / 4, m_nCy / 4, 0));

            List<CPointf_Cli> pt3 = new List<CPointf_Cli>(); 
            pt3.Add(new CPointf_Cli(10, 10, 0));
            pt3.Add(new CPointf_Cli(m_nCx / 3, m_nCy / 8, 0));


            List<int> list = new List<int>(); list.Add(2); list.Add(3);
            List<CIdentity_Cli> pIDs = new List<CIdentity_Cli>(); 
            _openGraph_Cli.AddWindowTriangles(ref pIDs, list, pt1, pt2, pt3, new CColor_Cli(123, 123, 123), colorOutline, 0.5f, 0, tagStr, null);

            _openGraph_Cli.Render();
        }

        /// <summary>
        /// Draws one quad inset 25 pixels from every edge, then two narrower quads, ids 2 and 3, in
        /// one batch, all in window pixels.
        /// </summary>
        private void DrawWindowQuads_Click(object sender, RoutedEventArgs e)
        {


            // The corners go round the area from top-left clockwise in pixel terms, so consecutive
            // points share an edge.
            CPointf_Cli[] pts = {new CPointf_Cli(25, 25, 0) , new CPointf_Cli(m_nCx - 25, 25, 0), 
                                new CPointf_Cli(m_nCx - 25, m_nCy - 25, 0), new CPointf_Cli(25, m_nCy - 25, 0) };


            CColor_Cli colorOutline = new CColor_Cli(255, 255, 0);
            string tagStr = "";

            _openGraph_Cli.AddWindowQuad(1, pts[0], pts[1], pts[2], pts[3],
                                new CColor_Cli(123, 0, 123),
                                colorOutline,
                                0.5f,
                                0, tagStr, null);

            // Quad 2 spans x from 50 to m_nCx / 3 and quad 3 spans x from m_nCx * 2 / 3 to m_nCx -
            // 50, both with y from 50 to m_nCy - 50.
            List<CPointf_Cli> pt1 = new List<CPointf_Cli>(); 
            pt1.Add(new CPointf_Cli(50, 50, 0));
            // m_nCx * 2 / 3 multiplies before dividing in integers, so a width of 800 gives 1600 /
            // 3 = 533.
            pt1.Add(new CPointf_Cli(m_nCx * 2 / 3, 50, 0));

            List<CPointf_Cli> pt2 = new List<CPointf_Cli>();
            pt2.Add(new CPointf_Cli(m_nCx / 3, 50, 0));
            pt2.Add(new CPointf_Cli(m_nCx - 50, 50, 0));

            List<CPointf_Cli>  pt3 = new List<CPointf_Cli>();
            pt3.Add(new CPointf_Cli(m_nCx / 3, m_nCy - 50, 0));
            pt3.Add(new CPointf_Cli(m_nCx - 50, m_nCy - 50, 0));

            List<CPointf_Cli>  pt4 = new List<CPointf_Cli>();
            pt4.Add(new CPointf_Cli(50, m_nCy - 50, 0));
            pt4.Add(new CPointf_Cli(m_nCx * 2 / 3, m_nCy - 50, 0));

            List<int> list = new List<int>(); 
            list.Add(2); list.Add(3);
            List<CIdentity_Cli> pIDs = new List<CIdentity_Cli>(); 
            _openGraph_Cli.AddWindowQuads(ref pIDs, list, pt1, pt2, pt3, pt4, new CColor_Cli(123, 123, 123), colorOutline, 0.5f, 0, tagStr, null);

            _openGraph_Cli.Render();
        }

        /// <summary>
        /// Removes all entities and renders, so the empty scene shows at once.
        /// </summary>
        private void Clear_Click(object sender, RoutedEventArgs e)
        {
            _openGraph_Cli.Clear();
            _openGraph_Cli.Render();
        }

        private void SaveImage_Click(object sender, RoutedEventArgs e)
        {
            Boolean bEps = false;
            // Saves to a fixed path with bEps set to false, and then the message box shows the
            // same path.
            _openGraph_Cli.SaveImage("c:\\temp\\test_wpf.bmp", bEps);
            System.Windows.MessageBox.Show("c:\\temp\\test_wpf.bmp");
        }

        /// <summary>
        /// The mode handlers only switch the library's interaction mode; the mouse callbacks above
        /// then pass events to the library in that mode.
        /// </summary>
        private void ModeDefault_Click(object sender, RoutedEventArgs e)
        {
            _openGraph_Cli.SetMode(COpenGraph_Cli.Mode.DEFAULT);
        }

        private void ModeTrack_Click(object sender, RoutedEventArgs e)
        {
            _openGraph_Cli.SetMode(COpenGraph_Cli.Mode.TRACK);
        }

        private void ModeSelect_Click(object sender, RoutedEventArgs e)
        {
            _openGraph_Cli.SetMode(COpenGraph_Cli.Mode.SELECT);
        }

        private void ModePan_Click(object sender, RoutedEventArgs e)
        {
            _openGraph_Cli.SetMode(COpenGraph_Cli.Mode.PAN);
        }

        private void ModeRotate_Click(object sender, RoutedEventArgs e)
        {
            _openGraph_Cli.SetMode(COpenGraph_Cli.Mode.ROTATE);
        }

        private void ModeWindowZoom_Click(object sender, RoutedEventArgs e)
        {
            _openGraph_Cli.SetMode(COpenGraph_Cli.Mode.WINZOOM);
        }

        private void ModePixelPan_Click(object sender, RoutedEventArgs e)
        {
            // Pans by a fixed offset of 20 in x and 10 in y on each click.
            _openGraph_Cli.Pan (20, 10);
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // ShowDialog shows Form1 modally and does not return until that form closes.
            Form1 wnd = new Form1();
            wnd.ShowDialog();
        }
    }
}
