/*
 * Checks that both Form1 classes drive the drawing library as expected, with most theories running
 * once per form type through Forms or WithForms. Each test opens a form in a Shown wrapper and
 * works it through menu items, mouse events or resizes. It then reads the outcome back from the
 * library: the projection of fixed points, the text listing the selected entities, or pixels of
 * the saved picture. The expected numbers follow the library's projection, where the origin starts
 * at the area's centre and one unit spans a quarter of the area's shorter side, so a change to
 * that maths must be matched here.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NSOpenGraphLib_Cli;
using Xunit;

// WinForms wants one UI thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OpenGraph.Tests
{
    /// <summary>
    /// The jobs of 001's Form1 and of 002's Form1, each run on both where both offer it.
    /// </summary>
    public class FormTests
    {
        /// <summary>
        /// Every Show Selected message starts with this line, so an empty selection gives exactly
        /// this text.
        /// </summary>
        const string Heading = "The following entities are selected:\n";

        /// <summary>
        /// Each theory fed by Forms or WithForms runs once for every type here.
        /// </summary>
        static readonly Type[] s_forms = { typeof(OpenGraphWinformClient.Form1), typeof(OpenGraphWpfClient.Form1) };

        public static IEnumerable<object[]> Forms()
        {
            return s_forms.Select(t => new object[] { t });
        }

        /// <summary>
        /// Crosses every form with every case, with the form type first. Two forms and eight cases
        /// give sixteen rows, each shaped like { form, "Draw Nodes", 400, 2, ids }.
        /// </summary>
        static IEnumerable<object[]> WithForms(params object[][] cases)
        {
            return s_forms.SelectMany(t => cases.Select(c => new object[] { t }.Concat(c).ToArray()));
        }

        /// <summary>
        /// Takes the second number of each "[uid, id]; " pair. For example, "[7, 5]; [8, 6]; "
        /// gives { 5, 6 }, and the bare heading gives an empty array.
        /// </summary>
        static int[] Ids(string message)
        {
            return Regex.Matches(message, @"\[\d+, (\d+)\]; ").Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)).ToArray();
        }

        static string Selected(Shown w)
        {
            return w.Message("View", "Show Selected");
        }

        [Theory]
        [MemberData(nameof(Forms))]
        public void Start_binds_the_library_to_the_drawing_area(Type form)
        {
            using (Shown w = new Shown(form))
            {
                // The field is read by reflection. The library must hold the very drawing area
                // object, since its painting and mouse mapping work in that control.
                Assert.Same(w.area, Shown.Field(w.Lib, "m_wnd"));
                CPointf_Cli origin = w.Project(0, 0, 0);
                // With no pan, zoom or turn yet, the origin projects onto the area's centre.
                Assert.Equal(w.Centre, new PointF((float)origin.X, (float)origin.Y));
            }
        }

        public static IEnumerable<object[]> Draws()
        {
            // Each handler's ids: 1 to n, once or twice (shapes and their labels), and the extra ones.
            return WithForms(
                new object[] { "Draw Nodes", 400, 2, new[] { 99999, 99999 } },
                new object[] { "Draw Lines", 300, 2, new[] { 99999, 99999 } },
                new object[] { "Draw Triangles", 6, 1, new[] { 5, 6 } },
                new object[] { "Draw Quads", 8, 1, new[] { 7, 8 } },
                new object[] { "Draw Window Nodes", 40, 2, new[] { 99999, 99999 } },
                new object[] { "Draw Window Lines", 20, 2, new[] { 1, 2, 3, 4 } },
                new object[] { "Draw Window Triangles", 3, 1, new int[0] },
                new object[] { "Draw Window Quads", 3, 1, new int[0] });
        }

        [Theory]
        [MemberData(nameof(Draws))]
        public void Draw_adds_its_entities_with_their_ids(Type form, string item, int n, int times, int[] extra)
        {
            using (Shown w = new Shown(form))
            {
                w.Click("Draw", item);
                w.Click("View", "Select All");
                // For Draw Triangles, ids 1 to 6 once, plus 5 and 6, give 1, 2, 3, 4, 5, 5, 6, 6:
                // eight entities.
                int[] expected = Enumerable.Repeat(Enumerable.Range(1, n), times).SelectMany(r => r).Concat(extra).OrderBy(i => i).ToArray();
                // Both sides are sorted, so only which ids appear, and how often, counts, not the
                // order the form added them in.
                Assert.Equal(expected, Ids(Selected(w)).OrderBy(i => i).ToArray());
            }
        }

        [Theory]
        [MemberData(nameof(Forms))]
        public void Window_shapes_are_laid_out_in_the_drawing_area(Type form)
        {
            using (Shown w = new Shown(form))
            {
                // Window quad 1 is inset 25 pixels from each edge of the area, quads 2 and 3 by 50.
                w.Click("Draw", "Draw Window Quads");
                // Select mode comes first, because the library hit-tests a press only in that
                // mode.
                w.Click("Mode", "Select");
                // (width - 30, height - 30) lies inside quad 1, which is inset 25, and 28 pixels
                // from the nearest corner of the 50-inset quads, beyond the 5-pixel pick distance.
                // So only uid 1 flips to selected.
                w.Mouse("OnMouseDown", MouseButtons.Left, new Point(w.Size.Width - 30, w.Size.Height - 30));
                Assert.Equal(Heading + "[1, 1]; ", Selected(w));
            }
        }

        [Theory]
        [MemberData(nameof(Forms))]
        public void Clear_leaves_nothing_to_select(Type form)
        {
            using (Shown w = new Shown(form))
            {
                w.Click("Draw", "Draw Nodes");
                w.Click("Draw", "Clear");
                w.Click("View", "Select All");
                // Clear empties the entity list, so Select All marks nothing and the listing is
                // the heading alone.
                Assert.Equal(Heading, Selected(w));
            }
        }

        [Theory]
        [MemberData(nameof(Forms))]
        public void Select_all_reverse_and_unselect_all(Type form)
        {
            using (Shown w = new Shown(form))
            {
                w.Click("Draw", "Draw Triangles");
                w.Click("View", "Select All");
                // The eight triangle entities are all listed. Reverse Select flips each one,
                // giving none, and a second reverse gives all eight again.
                Assert.Equal(8, Ids(Selected(w)).Length);
                w.Click("View", "Reverse Select");
                Assert.Empty(Ids(Selected(w)));
                w.Click("View", "Reverse Select");
                Assert.Equal(8, Ids(Selected(w)).Length);
                w.Click("View", "Unselect All");
                Assert.Empty(Ids(Selected(w)));
            }
        }

        [Theory]
        [MemberData(nameof(Forms))]
        public void Show_selected_lists_uid_and_id(Type form)
        {
            using (Shown w = new Shown(form))
            {
                w.Click("Draw", "Draw Triangles");
                w.Click("View", "Select All");
                // uids count up from 1 in the order the entities are added, while ids are the
                // form's own. That is why the seventh and eighth entities reuse ids 5 and 6.
                Assert.Equal(Heading + "[1, 1]; [2, 2]; [3, 3]; [4, 4]; [5, 5]; [6, 6]; [7, 5]; [8, 6]; ", Selected(w));
            }
        }

        [Theory]
        [MemberData(nameof(Forms))]
        public void Views_turn_and_fit_the_projection(Type form)
        {
            using (Shown w = new Shown(form))
            {
                PointF c = w.Centre;
                double s = Math.Min(w.Size.Width, w.Size.Height) / 4.0;
                w.Click("View", "View Isometric");
                // The isometric turn sends (1, 0, 0) to (√0.5, -√(1/6), √(1/3)). Screen y grows
                // downward, so the negative y puts the point s√(1/6) below the centre.
                CPointf_Cli x = w.Project(1, 0, 0);
                Assert.Equal(c.X + s * Math.Sqrt(0.5), x.X, 3);
                Assert.Equal(c.Y + s * Math.Sqrt(1 / 6.0), x.Y, 3);
                w.Click("View", "View Front");
                x = w.Project(1, 0, 0);
                // The front view resets the turn to identity, so one unit along x sits s pixels
                // right of the centre.
                Assert.Equal(c.X + s, x.X, 3);
                Assert.Equal(c.Y, x.Y, 3);
                // The triangles' box is centred above the origin, at y = 0.35.
                w.Click("Draw", "Draw Triangles");
                w.Click("View", "Reset View");
                CPointf_Cli origin = w.Project(0, 0, 0);
                Assert.Equal(c.X, origin.X, 3);
                // Reset View centres the box and clears the pan, so the origin projects 0.35 units
                // times the fitted scale below the centre. Since that scale depends on the fit,
                // the test only asks for more than 10 pixels.
                Assert.True(origin.Y > c.Y + 10);
            }
        }

        [Theory]
        [MemberData(nameof(Forms))]
        public void Project_point_shows_the_origin(Type form)
        {
            using (Shown w = new Shown(form))
            {
                // The expected text is built with the same String.Format defaults from the centre
                // and a depth of 0, because the origin is both the turn's centre and the point
                // being projected.
                string expected = String.Format("projected point for (0, 0, 0) is: {0}, {1}, {2}", (double)w.Centre.X, (double)w.Centre.Y, 0.0);
                Assert.Equal(expected, w.Message("View", "Project Point"));
            }
        }

        /// <summary>
        /// Reads the saved picture rather than the screen. The Save Image message is the file's
        /// path, as Save_image_writes_a_bmp_of_the_area checks.
        /// </summary>
        static Color Pixel(Shown w, Point pt)
        {
            string path = w.Message("Draw", "Save Image");
            using (Bitmap bmp = new Bitmap(path))
                return bmp.GetPixel(pt.X, pt.Y);
        }

        [Fact]
        public void Show_axes_hides_and_shows_them()
        {
            using (Shown w = new Shown(typeof(OpenGraphWpfClient.Form1)))
            {
                // Half way along the x axis, which is red.
                Point onX = Point.Round(new PointF(w.Centre.X + Math.Min(w.Size.Width, w.Size.Height) / 8f, w.Centre.Y));
                Assert.Equal(Color.Red.ToArgb(), Pixel(w, onX).ToArgb());
                w.Click("View", "Show Axes");
                // With the axes hidden and nothing drawn, that pixel is background black. The
                // second click must bring the red back, so the item toggles.
                Assert.Equal(Color.Black.ToArgb(), Pixel(w, onX).ToArgb());
                w.Click("View", "Show Axes");
                Assert.Equal(Color.Red.ToArgb(), Pixel(w, onX).ToArgb());
            }
        }

        [Theory]
        [MemberData(nameof(Forms))]
        public void Save_image_writes_a_bmp_of_the_area(Type form)
        {
            using (Shown w = new Shown(form))
            {
                // The file is deleted first, so the assertions read this run's output and not a
                // file left from before.
                File.Delete("c:\\temp\\test_winform.bmp");
                string path = w.Message("Draw", "Save Image");
                Assert.Equal("c:\\temp\\test_winform.bmp", path);
                using (Bitmap bmp = new Bitmap(path))
                {
                    Assert.Equal(ImageFormat.Bmp.Guid, bmp.RawFormat.Guid);
                    // The picture is the library's area, cx by cy, and the test expects that to
                    // equal w.Size.
                    Assert.Equal(w.Size, bmp.Size);
                }
            }
        }

        [Theory]
        [MemberData(nameof(Forms))]
        public void Pixel_pan_moves_the_view_by_20_10(Type form)
        {
            using (Shown w = new Shown(form))
            {
                w.Click("Mode", "Pixel Pan");
                CPointf_Cli origin = w.Project(0, 0, 0);
                // Pixel Pan adds (20, 10) to the pan, so the origin moves 20 pixels right and 10
                // down, since y grows downward.
                Assert.Equal(w.Centre.X + 20, origin.X, 3);
                Assert.Equal(w.Centre.Y + 10, origin.Y, 3);
            }
        }

        public static IEnumerable<object[]> Modes()
        {
            return WithForms(new object[] { "Pan" }, new object[] { "Rotate" }, new object[] { "Track" },
                new object[] { "Window Zoom" }, new object[] { "Select" }, new object[] { "Default" });
        }

        [Theory]
        [MemberData(nameof(Modes))]
        public void Modes_drive_the_mouse(Type form, string mode)
        {
            using (Shown w = new Shown(form))
            {
                PointF c = w.Centre;
                double s = Math.Min(w.Size.Width, w.Size.Height) / 4.0;
                // from lies 20 left of and 10 above the middle, and to lies the same distance past
                // it. The result is a 40 by 20 drag centred on the area.
                Point from = new Point(w.Size.Width / 2 - 20, w.Size.Height / 2 - 10), to = from + new Size(40, 20);
                if (mode == "Select")
                {
                    // The node 99999, uid 801, and its label sit on the origin, over any other.
                    w.Click("Draw", "Draw Nodes");
                    from = Point.Round(c);
                }
                // From another mode, so that each item is seen to set its own.
                w.Click("Mode", mode == "Pan" ? "Rotate" : "Pan");
                w.Click("Mode", mode);
                w.Mouse("OnMouseDown", MouseButtons.Left, from);
                // The press stores the view, and the move applies the whole drag to that stored
                // view.
                w.Mouse("OnMouseMove", MouseButtons.Left, to);
                CPointf_Cli origin = w.Project(0, 0, 0), x = w.Project(1, 0, 0);
                switch (mode)
                {
                    case "Pan":
                        Assert.Equal(c.X + 40, origin.X, 3);
                        Assert.Equal(c.Y + 20, origin.Y, 3);
                        // The library sets the area's cursor from the mode, and SizeAll stands for
                        // pan.
                        Assert.Equal(Cursors.SizeAll, w.area.Cursor);
                        break;
                    case "Rotate":
                    case "Track":
                        // 20 degrees about the vertical, then 10 about the horizontal.
                        Assert.Equal(c.X + s * Math.Cos(Math.PI / 9), x.X, 3);
                        Assert.Equal(-Math.Cos(Math.PI / 18) * Math.Sin(Math.PI / 9), x.Z, 3);
                        break;
                    case "Window Zoom":
                        // f is the smaller of the width and height ratios between the area and the
                        // drag box, and the zoom grows by that factor.
                        double f = Math.Min(w.Size.Width / 40.0, w.Size.Height / 20.0);
                        // from.X + 20 is the box's centre. When that equals the area's centre, the
                        // pan stays 0 and x lands f·s right of the centre.
                        Assert.Equal(c.X + f * (c.X - (from.X + 20) + s), x.X, 2);
                        break;
                    case "Select":
                        Assert.Equal(Heading + "[801, 99999]; ", Selected(w));
                        break;
                    default:
                        // Default leaves the view untouched, so x is still s pixels right of the
                        // centre.
                        Assert.Equal(c.X + s, x.X, 3);
                        Assert.Equal(c.Y, x.Y, 3);
                        break;
                }
            }
        }

        [Theory]
        [MemberData(nameof(Forms))]
        public void Wheel_zooms_about_the_cursor(Type form)
        {
            using (Shown w = new Shown(form))
            {
                Point p = new Point(w.Size.Width / 4, w.Size.Height / 4);
                w.Mouse("OnMouseWheel", MouseButtons.None, p, 120);
                CPointf_Cli origin = w.Project(0, 0, 0);
                // A delta of 120 is one notch, which scales by 1.25 about the cursor. The origin
                // at the centre moves to p + 1.25 (centre - p), and the point under the cursor
                // stays put.
                Assert.Equal(p.X + 1.25 * (w.Centre.X - p.X), origin.X, 3);
                Assert.Equal(p.Y + 1.25 * (w.Centre.Y - p.Y), origin.Y, 3);
            }
        }

        [Theory]
        [MemberData(nameof(Forms))]
        public void Paint_redraws_the_area(Type form)
        {
            using (Shown w = new Shown(form))
            {
                w.area.Invalidate();
                w.area.Update();
                // Invalidate, Update and DoEvents force a paint now, before the screen is read.
                Application.DoEvents();
                // Read off the screen: the area is black where the window's background was painted.
                Point pt = w.area.PointToScreen(new Point(10, 10 + w.area.ClientSize.Height - w.Size.Height));
                using (Bitmap screen = new Bitmap(1, 1))
                {
                    using (Graphics g = Graphics.FromImage(screen))
                        g.CopyFromScreen(pt, Point.Empty, screen.Size);
                    Assert.Equal(Color.Black.ToArgb(), screen.GetPixel(0, 0).ToArgb());
                }
            }
        }

        [Theory]
        [MemberData(nameof(Forms))]
        public void Resize_follows_the_window(Type form)
        {
            using (Shown w = new Shown(form))
            {
                // The window, then the drawing area alone: 002's control, or 001's window again.
                foreach (Control resized in new[] { w.form, w.area })
                {
                    resized.Size -= new Size(100, 60);
                    Application.DoEvents();
                    // Each resize must reach the library's size. Without it, the origin would stay
                    // at the old centre instead of the new one.
                    CPointf_Cli origin = w.Project(0, 0, 0);
                    Assert.Equal(w.Centre.X, origin.X, 3);
                    Assert.Equal(w.Centre.Y, origin.Y, 3);
                }
            }
        }
    }
}
