/*
 * Passes a WinForms user control's load, mouse, paint and resize events on to delegate fields that
 * the host fills in, so the host can drive drawing without subclassing the control. Each override
 * runs the base handler first and then the host's callback. A callback that is still null is
 * skipped, so events that arrive before the host wires the fields do only the base work.
 */
using System;
using System.Windows.Forms;

namespace OpenGraphWpfClient
{
    /// <summary>
    /// The drawing control: it hands its load, mouse, paint and resize events to the callbacks
    /// that the window hosting it sets.
    /// </summary>
    public class OpenGLUserControl : UserControl
    {
        public delegate void OpenGLUserControl_Load_Type(object sender, EventArgs e);
        public delegate void OpenGLUserControl_MouseWheel_Type(object sender, MouseEventArgs e);
        public delegate void OpenGLUserControl_MouseMove_Type(object sender, MouseEventArgs e);
        public delegate void OpenGLUserControl_MouseDown_Type(object sender, MouseEventArgs e);
        public delegate void OpenGLUserControl_Paint_Type(object sender, PaintEventArgs e);
        public delegate void OpenGLUserControl_Resize_Type(object sender, EventArgs e);

        /// <summary>
        /// These are plain fields, not events. Assigning one replaces the previous handler rather
        /// than adding to it, and each may stay null.
        /// </summary>
        public OpenGLUserControl_Load_Type Load_CallBack;
        public OpenGLUserControl_MouseWheel_Type MouseWheel_CallBack;
        public OpenGLUserControl_MouseMove_Type MouseMove_CallBack;
        public OpenGLUserControl_MouseDown_Type MouseDown_CallBack;
        public OpenGLUserControl_Paint_Type Paint_CallBack;
        public OpenGLUserControl_Resize_Type Resize_CallBack;

        protected override void OnLoad(EventArgs e)
        {
            // The base call comes first, so any handlers on the control's own Load event run
            // before the host's callback.
            base.OnLoad(e);
            if (Load_CallBack != null)
                Load_CallBack(this, e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (MouseWheel_CallBack != null)
                MouseWheel_CallBack(this, e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (MouseMove_CallBack != null)
                MouseMove_CallBack(this, e);
        }

        /// <summary>
        /// The focus is taken before the base handler and the callback run, so the next wheel turn
        /// reaches this control.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The wheel goes to the focused control.
            Focus();
            base.OnMouseDown(e);
            if (MouseDown_CallBack != null)
                MouseDown_CallBack(this, e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Paint_CallBack != null)
                Paint_CallBack(this, e);
        }

        // Resize comes first from the form's InitializeComponent, before the callbacks are set.
        protected override void OnResize(EventArgs e)
        {
            // While the callback is still null, only the base resize runs, and the host learns
            // nothing of that first size.
            base.OnResize(e);
            if (Resize_CallBack != null)
                Resize_CallBack(this, e);
        }
    }
}
