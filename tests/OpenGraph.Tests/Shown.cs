using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NSOpenGraphLib_Cli;

namespace OpenGraph.Tests
{
    /// <summary>
    /// A Form1 of 001 or 002, shown and driven as a user drives it: menu items by their text, the
    /// mouse and the wheel on the window (001) or on its OpenGLUserControl (002).
    /// </summary>
    sealed class Shown : IDisposable
    {
        public readonly Form form;
        public readonly Control area;

        public Shown(Type formType)
        {
            form = (Form)Activator.CreateInstance(formType);
            form.Show();
            Application.DoEvents();
            area = form.Controls.OfType<OpenGraphWpfClient.OpenGLUserControl>().FirstOrDefault() ?? (Control)form;
        }

        public COpenGraph_Cli Lib
        {
            get { return (COpenGraph_Cli)Field(form, "_openGraph_Cli"); }
        }

        // The drawing area: 001's client area less its menu strip, or 002's control.
        public Size Size
        {
            get { return area == form ? new Size(form.ClientSize.Width, form.ClientSize.Height - form.MainMenuStrip.Height) : area.Size; }
        }

        public PointF Centre
        {
            get { return new PointF(Size.Width / 2f, Size.Height / 2f); }
        }

        public CPointf_Cli Project(double x, double y, double z)
        {
            return Lib.GetProjectedPoint(new CPointf_Cli(x, y, z));
        }

        public void Click(string menu, string item)
        {
            ToolStripMenuItem top = form.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(i => i.Text == menu);
            top.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == item).PerformClick();
            Application.DoEvents();
        }

        // Clicks the item and returns the text of the message box that it shows, closed from a timer.
        public string Message(string menu, string item)
        {
            string text = null;
            using (Timer timer = new Timer { Interval = 20 })
            {
                timer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box == null)
                        return;
                    text = (string)Field(box, "msgbox_text");
                    timer.Stop();
                    box.Close();
                };
                timer.Start();
                Click(menu, item);
            }
            return text;
        }

        // Raises OnMouseDown, OnMouseMove or OnMouseWheel on the area at a point of the drawing area.
        public void Mouse(string handler, MouseButtons button, Point pt, int delta = 0)
        {
            int y = pt.Y + area.ClientSize.Height - Size.Height;
            MethodInfo raise = typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
            raise.Invoke(area, new object[] { new MouseEventArgs(button, button == MouseButtons.None ? 0 : 1, pt.X, y, delta) });
            Application.DoEvents();
        }

        public static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
            Application.DoEvents();
        }
    }
}
