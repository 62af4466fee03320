/*
 * A Windows Forms window that hosts a COpenGraph_Cli renderer bound to its own window handle. The
 * window passes its drawing-area size, paint requests, mouse wheel, left-button presses and
 * left-drag moves to the renderer. The menus add sample nodes, lines, triangles, quads and labels,
 * either in world coordinates or in window pixel coordinates, and then call Render. Other menu
 * items change the selection, the view or the interaction mode, or save an image. The renderer and
 * the m_nCx/m_nCy drawing size are the shared state: Load and Resize set them, and the
 * window-coordinate handlers read them. Load must run Initialize before any other renderer call
 * does useful work.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using NSOpenGraphLib_Cli;
using System.Collections.Generic;
using System.Text;

namespace OpenGraphWinformClient
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem modeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem defaultToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem trackToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem selectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem drawToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem drawNodesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem drawLinesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem drawTrianglesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem panToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rotateToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem windowZoomToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pixelPanToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem unselectAllToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem reverseSelectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem showSelectedToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem viewFrontToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem viewIsometricToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem resetViewToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem projectPointToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem drawQuadsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem drawWindowNodesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem drawWindowLinesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem drawWindowTrianglesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem drawWindowQuadsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem saveImageToolStripMenuItem;
		/// <summary>
		/// Single renderer for the form, created at construction and never reassigned here, so the
		/// null checks below always pass; every handler goes through it.
		/// </summary>
		private NSOpenGraphLib_Cli.COpenGraph_Cli _openGraph_Cli = new COpenGraph_Cli();
		/// <summary>
		/// Drawing-area width in pixels (client width); with m_nCy, set in Load and Resize and used
		/// to place window-coordinate shapes.
		/// </summary>
		private int m_nCx = 0;
		/// <summary>
		/// Drawing-area height in pixels: client height minus the menu strip, so the renderer's
		/// area excludes the menu.
		/// </summary>
		private int m_nCy = 0;
		private System.ComponentModel.IContainer components = null;
		public Form1()
		{
			// MouseWheel is not in the designer's event list, so it is subscribed here after the
			// designer code has built the menus.
			InitializeComponent();

			// additional implementation
			this.MouseWheel += new MouseEventHandler(this.Form1_MouseWheel);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not from the finalizer
			// path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.unselectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.reverseSelectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.viewFrontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewIsometricToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.resetViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.projectPointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.drawToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.drawNodesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.drawLinesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.drawTrianglesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.drawQuadsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.drawWindowNodesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.drawWindowLinesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.drawWindowTrianglesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.drawWindowQuadsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.saveImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.modeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.defaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.trackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.selectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.panToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rotateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.windowZoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pixelPanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewToolStripMenuItem,
            this.drawToolStripMenuItem,
            this.modeToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(801, 24);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// viewToolStripMenuItem
			// 
			this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllToolStripMenuItem,
            this.unselectAllToolStripMenuItem,
            this.reverseSelectToolStripMenuItem,
            this.showSelectedToolStripMenuItem,
            this.toolStripSeparator4,
            this.viewFrontToolStripMenuItem,
            this.viewIsometricToolStripMenuItem,
            this.resetViewToolStripMenuItem,
            this.toolStripSeparator5,
            this.projectPointToolStripMenuItem});
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.viewToolStripMenuItem.Text = "View";
			// 
			// selectAllToolStripMenuItem
			// 
			this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
			this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.selectAllToolStripMenuItem.Text = "Select All";
			this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
			// 
			// unselectAllToolStripMenuItem
			// 
			this.unselectAllToolStripMenuItem.Name = "unselectAllToolStripMenuItem";
			this.unselectAllToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.unselectAllToolStripMenuItem.Text = "Unselect All";
			this.unselectAllToolStripMenuItem.Click += new System.EventHandler(this.unselectAllToolStripMenuItem_Click);
			// 
			// reverseSelectToolStripMenuItem
			// 
			this.reverseSelectToolStripMenuItem.Name = "reverseSelectToolStripMenuItem";
			this.reverseSelectToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.reverseSelectToolStripMenuItem.Text = "Reverse Select";
			this.reverseSelectToolStripMenuItem.Click += new System.EventHandler(this.reverseSelectToolStripMenuItem_Click);
			// 
			// showSelectedToolStripMenuItem
			// 
			this.showSelectedToolStripMenuItem.Name = "showSelectedToolStripMenuItem";
			this.showSelectedToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.showSelectedToolStripMenuItem.Text = "Show Selected";
			this.showSelectedToolStripMenuItem.Click += new System.EventHandler(this.showSelectedToolStripMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(148, 6);
			// 
			// viewFrontToolStripMenuItem
			// 
			this.viewFrontToolStripMenuItem.Name = "viewFrontToolStripMenuItem";
			this.viewFrontToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.viewFrontToolStripMenuItem.Text = "View Front";
			this.viewFrontToolStripMenuItem.Click += new System.EventHandler(this.viewFrontToolStripMenuItem_Click);
			// 
			// viewIsometricToolStripMenuItem
			// 
			this.viewIsometricToolStripMenuItem.Name = "viewIsometricToolStripMenuItem";
			this.viewIsometricToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.viewIsometricToolStripMenuItem.Text = "View Isometric";
			this.viewIsometricToolStripMenuItem.Click += new System.EventHandler(this.viewIsometricToolStripMenuItem_Click);
			// 
			// resetViewToolStripMenuItem
			// 
			this.resetViewToolStripMenuItem.Name = "resetViewToolStripMenuItem";
			this.resetViewToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.resetViewToolStripMenuItem.Text = "Reset View";
			this.resetViewToolStripMenuItem.Click += new System.EventHandler(this.resetViewToolStripMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(148, 6);
			// 
			// projectPointToolStripMenuItem
			// 
			this.projectPointToolStripMenuItem.Name = "projectPointToolStripMenuItem";
			this.projectPointToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.projectPointToolStripMenuItem.Text = "Project Point";
			this.projectPointToolStripMenuItem.Click += new System.EventHandler(this.projectPointToolStripMenuItem_Click);
			// 
			// drawToolStripMenuItem
			// 
			this.drawToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.drawNodesToolStripMenuItem,
            this.drawLinesToolStripMenuItem,
            this.drawTrianglesToolStripMenuItem,
            this.drawQuadsToolStripMenuItem,
            this.toolStripSeparator1,
            this.drawWindowNodesToolStripMenuItem,
            this.drawWindowLinesToolStripMenuItem,
            this.drawWindowTrianglesToolStripMenuItem,
            this.drawWindowQuadsToolStripMenuItem,
            this.toolStripSeparator2,
            this.clearToolStripMenuItem,
            this.toolStripSeparator3,
            this.saveImageToolStripMenuItem});
			this.drawToolStripMenuItem.Name = "drawToolStripMenuItem";
			this.drawToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
			this.drawToolStripMenuItem.Text = "Draw";
			// 
			// drawNodesToolStripMenuItem
			// 
			this.drawNodesToolStripMenuItem.Name = "drawNodesToolStripMenuItem";
			this.drawNodesToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
			this.drawNodesToolStripMenuItem.Text = "Draw Nodes";
			this.drawNodesToolStripMenuItem.Click += new System.EventHandler(this.drawNodesToolStripMenuItem_Click);
			// 
			// drawLinesToolStripMenuItem
			// 
			this.drawLinesToolStripMenuItem.Name = "drawLinesToolStripMenuItem";
			this.drawLinesToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
			this.drawLinesToolStripMenuItem.Text = "Draw Lines";
			this.drawLinesToolStripMenuItem.Click += new System.EventHandler(this.drawLinesToolStripMenuItem_Click);
			// 
			// drawTrianglesToolStripMenuItem
			// 
			this.drawTrianglesToolStripMenuItem.Name = "drawTrianglesToolStripMenuItem";
			this.drawTrianglesToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
			this.drawTrianglesToolStripMenuItem.Text = "Draw Triangles";
			this.drawTrianglesToolStripMenuItem.Click += new System.EventHandler(this.drawTrianglesToolStripMenuItem_Click);
			// 
			// drawQuadsToolStripMenuItem
			// 
			this.drawQuadsToolStripMenuItem.Name = "drawQuadsToolStripMenuItem";
			this.drawQuadsToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
			this.drawQuadsToolStripMenuItem.Text = "Draw Quads";
			this.drawQuadsToolStripMenuItem.Click += new System.EventHandler(this.drawQuadsToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(196, 6);
			// 
			// drawWindowNodesToolStripMenuItem
			// 
			this.drawWindowNodesToolStripMenuItem.Name = "drawWindowNodesToolStripMenuItem";
			this.drawWindowNodesToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
			this.drawWindowNodesToolStripMenuItem.Text = "Draw Window Nodes";
			this.drawWindowNodesToolStripMenuItem.Click += new System.EventHandler(this.drawWindowNodesToolStripMenuItem_Click);
			// 
			// drawWindowLinesToolStripMenuItem
			// 
			this.drawWindowLinesToolStripMenuItem.Name = "drawWindowLinesToolStripMenuItem";
			this.drawWindowLinesToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
			this.drawWindowLinesToolStripMenuItem.Text = "Draw Window Lines";
			this.drawWindowLinesToolStripMenuItem.Click += new System.EventHandler(this.drawWindowLinesToolStripMenuItem_Click);
			// 
			// drawWindowTrianglesToolStripMenuItem
			// 
			this.drawWindowTrianglesToolStripMenuItem.Name = "drawWindowTrianglesToolStripMenuItem";
			this.drawWindowTrianglesToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
			this.drawWindowTrianglesToolStripMenuItem.Text = "Draw Window Triangles";
			this.drawWindowTrianglesToolStripMenuItem.Click += new System.EventHandler(this.drawWindowTrianglesToolStripMenuItem_Click);
			// 
			// drawWindowQuadsToolStripMenuItem
			// 
			this.drawWindowQuadsToolStripMenuItem.Name = "drawWindowQuadsToolStripMenuItem";
			this.drawWindowQuadsToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
			this.drawWindowQuadsToolStripMenuItem.Text = "Draw Window Quads";
			this.drawWindowQuadsToolStripMenuItem.Click += new System.EventHandler(this.drawWindowQuadsToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(196, 6);
			// 
			// clearToolStripMenuItem
			// 
			this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
			this.clearToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
			this.clearToolStripMenuItem.Text = "Clear";
			this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(196, 6);
			// 
			// saveImageToolStripMenuItem
			// 
			this.saveImageToolStripMenuItem.Name = "saveImageToolStripMenuItem";
			this.saveImageToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
			this.saveImageToolStripMenuItem.Text = "Save Image";
			this.saveImageToolStripMenuItem.Click += new System.EventHandler(this.saveImageToolStripMenuItem_Click);
			// 
			// modeToolStripMenuItem
			// 
			this.modeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.defaultToolStripMenuItem,
            this.trackToolStripMenuItem,
            this.selectToolStripMenuItem,
            this.panToolStripMenuItem,
            this.rotateToolStripMenuItem,
            this.windowZoomToolStripMenuItem,
            this.pixelPanToolStripMenuItem});
			this.modeToolStripMenuItem.Name = "modeToolStripMenuItem";
			this.modeToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
			this.modeToolStripMenuItem.Text = "Mode";
			// 
			// defaultToolStripMenuItem
			// 
			this.defaultToolStripMenuItem.Name = "defaultToolStripMenuItem";
			this.defaultToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
			this.defaultToolStripMenuItem.Text = "Default";
			this.defaultToolStripMenuItem.Click += new System.EventHandler(this.defaultToolStripMenuItem_Click);
			// 
			// trackToolStripMenuItem
			// 
			this.trackToolStripMenuItem.Name = "trackToolStripMenuItem";
			this.trackToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
			this.trackToolStripMenuItem.Text = "Track";
			this.trackToolStripMenuItem.Click += new System.EventHandler(this.trackToolStripMenuItem_Click);
			// 
			// selectToolStripMenuItem
			// 
			this.selectToolStripMenuItem.Name = "selectToolStripMenuItem";
			this.selectToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
			this.selectToolStripMenuItem.Text = "Select";
			this.selectToolStripMenuItem.Click += new System.EventHandler(this.selectToolStripMenuItem_Click);
			// 
			// panToolStripMenuItem
			// 
			this.panToolStripMenuItem.Name = "panToolStripMenuItem";
			this.panToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
			this.panToolStripMenuItem.Text = "Pan";
			this.panToolStripMenuItem.Click += new System.EventHandler(this.panToolStripMenuItem_Click);
			// 
			// rotateToolStripMenuItem
			// 
			this.rotateToolStripMenuItem.Name = "rotateToolStripMenuItem";
			this.rotateToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
			this.rotateToolStripMenuItem.Text = "Rotate";
			this.rotateToolStripMenuItem.Click += new System.EventHandler(this.rotateToolStripMenuItem_Click);
			// 
			// windowZoomToolStripMenuItem
			// 
			this.windowZoomToolStripMenuItem.Name = "windowZoomToolStripMenuItem";
			this.windowZoomToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
			this.windowZoomToolStripMenuItem.Text = "Window Zoom";
			this.windowZoomToolStripMenuItem.Click += new System.EventHandler(this.windowZoomToolStripMenuItem_Click);
			// 
			// pixelPanToolStripMenuItem
			// 
			this.pixelPanToolStripMenuItem.Name = "pixelPanToolStripMenuItem";
			this.pixelPanToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
			this.pixelPanToolStripMenuItem.Text = "Pixel Pan";
			this.pixelPanToolStripMenuItem.Click += new System.EventHandler(this.pixelPanToolStripMenuItem_Click);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(801, 442);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "Form1";
			this.Text = "Form1";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form1_Paint);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
			this.Resize += new System.EventHandler(this.Form1_Resize);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Binds the renderer to this window, gives it the drawing size, draws once, and then
		/// starts in DEFAULT mode.
		/// </summary>
		private void Form1_Load(object sender, System.EventArgs e)
		{
			// Initialize receives the native window handle and must come before SetWindowSize and
			// Render, which act on that binding.
			_openGraph_Cli.Initialize(Handle);

			m_nCx = ClientSize.Width;
			// With the designer sizes, 442 - 24 gives a drawing height of 418 for an
			// 801-pixel-wide area.
			m_nCy = ClientSize.Height - menuStrip1.Height;
			_openGraph_Cli.SetWindowSize(m_nCx, m_nCy);
			_openGraph_Cli.Render();
			// default mode
			_openGraph_Cli.SetMode(COpenGraph_Cli.Mode.DEFAULT);
		}
		/// <summary>
		/// Converts wheel notches into a signed step count for the renderer's zoom.
		/// </summary>
		private void Form1_MouseWheel(object sender, MouseEventArgs e)
		{
			CPoint_Cli point = new CPoint_Cli();
			// Unlike the mouse-down and mouse-move handlers, which pass client coordinates, this
			// one passes the cursor position in screen coordinates.
			System.Drawing.Point p = PointToScreen(new System.Drawing.Point(e.X, e.Y));
			point.X = p.X;
			point.Y = p.Y;
			// e.Delta / 120 is integer division: one notch up (120) gives 1, two notches down
			// (-240) give -2, and a partial delta under 120 gives 0.
			if (_openGraph_Cli != null)
				_openGraph_Cli.ZoomMouseWheel(0, (short)(e.Delta / 120), point);
		}
		/// <summary>
		/// OnSetCursor runs on every move, whatever the buttons. The move itself reaches the
		/// renderer only during a left drag, so modes like pan, rotate or window zoom see motion
		/// only while the button is down.
		/// </summary>
		private void Form1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// set mouse cursor
			_openGraph_Cli.OnSetCursor();

			// mouse move message
			if (e.Button == MouseButtons.Left)
			{
				CPoint_Cli point = new CPoint_Cli();
				point.X = e.X;
				point.Y = e.Y;
				// Move events are forwarded only while the left button is held, always with the
				// flag MK_LBUTTON. Mouse down passes 0x0000.
				uint nFlags = (uint)MK_Flags.MK_LBUTTON;
				if (_openGraph_Cli != null)
					_openGraph_Cli.OnMouseMove(nFlags, point);
			}
		}
		private void Form1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only the left button is forwarded; right and middle presses are ignored.
			if (e.Button == MouseButtons.Left)
			{
				// rcClient starts empty and is passed by ref so the call can fill it; this handler
				// does not read it afterward.
				CRect_Cli rcClient = new CRect_Cli();
				CPoint_Cli point = new CPoint_Cli();
				point.X = e.X;
				point.Y = e.Y;
				// No modifier flags are sent with the press, unlike the moves, which carry the
				// left-button flag.
				uint nFlags = 0x0000;
				if (_openGraph_Cli != null)
					_openGraph_Cli.OnLButtonDown(ref rcClient, nFlags, point);
			}
		}
		/// <summary>
		/// Every paint asks the renderer to redraw the whole scene; this form draws nothing itself.
		/// </summary>
		private void Form1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (_openGraph_Cli != null)
				_openGraph_Cli.Render();
		}
		/// <summary>
		/// Updates the stored drawing size and tells the renderer, but does not call Render itself.
		/// </summary>
		private void Form1_Resize(object sender, System.EventArgs e)
		{
			if (_openGraph_Cli != null)
			{
				m_nCx = ClientSize.Width;
				m_nCy = ClientSize.Height - menuStrip1.Height;
				_openGraph_Cli.SetWindowSize(m_nCx, m_nCy);
			}
		}

		/// <summary>
		/// Selection handlers change entity state in the renderer and then call Render so the
		/// change shows at once.
		/// </summary>
		private void selectAllToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			_openGraph_Cli.SelectAll();
			_openGraph_Cli.Render();
		}

		private void unselectAllToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			_openGraph_Cli.UnSelectAll();
			_openGraph_Cli.Render();
		}

		private void reverseSelectToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			_openGraph_Cli.ReverseSelectAll();
			_openGraph_Cli.Render();
		}

		/// <summary>
		/// Asks the renderer for the selected entities and shows each as "[uid, id]; " in one
		/// message box; with nothing selected, only the heading line appears.
		/// </summary>
		private void showSelectedToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			List<CIdentity_Cli> list = new List<CIdentity_Cli>();
			_openGraph_Cli.GetSelected(ref list);
			StringBuilder sb = new StringBuilder();
			sb.Append("The following entities are selected:\n");
			for (int i = 0; i < list.Count; i++)
			{
				sb.Append(String.Format("[{0}, {1}]; ", list[i].uid, list[i].id));
			}
			MessageBox.Show(sb.ToString());
		}

		/// <summary>
		/// The three view handlers only change the camera and do not call Render here.
		/// </summary>
		private void viewFrontToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			_openGraph_Cli.SetFrontView();
		}

		private void viewIsometricToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			_openGraph_Cli.SetIsometricView();
		}

		private void resetViewToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			_openGraph_Cli.ZoomExtentView();
		}

		/// <summary>
		/// Projects the world origin through the current view and shows the three resulting
		/// coordinates; the numbers change with pan, rotate and zoom.
		/// </summary>
		private void projectPointToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			CPointf_Cli wpt = new CPointf_Cli(0, 0, 0);
			CPointf_Cli spt = _openGraph_Cli.GetProjectedPoint(wpt);
			String str = String.Format("projected point for (0, 0, 0) is: {0}, {1}, {2}", spt.X, spt.Y, spt.Z);
			MessageBox.Show(str);
		}

		/// <summary>
		/// Adds 10 groups of 40 randomly placed nodes, each with a numeric label, plus one large
		/// marker node 99999 at the default point.
		/// </summary>
		private void drawNodesToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// font
			int font_id = _openGraph_Cli.AddFont("Times New Roman", 30, 0, 0x0000);
			// draw nodes
			Random rand = new Random();
			// Each group shares one random point colour, one point size and the tag "Tag_j", and
			// is added with a single AddNodes call.
			for (int j = 0; j < 10; j++)
			{
				// get random line color
				CColor_Cli line_color = new CColor_Cli((byte)rand.Next(0, 256), (byte)rand.Next(0, 256), (byte)rand.Next(0, 256));
				// get random text color
				CColor_Cli text_color = new CColor_Cli(255, 0, 0);
				// coordinates, node id and tag
				List<CPointf_Cli> cur_pts = new List<CPointf_Cli>();
				List<int> cur_nids = new List<int>();
				// rand.Next(0, 256) % 8 gives a point size from 0 to 7.
				int nPointSize = rand.Next(0, 256) % 8;
				String strTag = String.Format("Tag_{0}", j);
				for (int i = 0; i < 40; ++i)
				{
					// random coordinate
					double dX = rand.Next(0, 256) / 256.0;
					// Maps a value v in 0..255 to (v/256 - 0.5) * 4, which lies in -2..1.984. For
					// example, v = 192 gives 0.75, then 0.25, then 1.0.
					dX -= 0.5;
					dX *= 4;
					double dY = rand.Next(0, 256) / 256.0;
					dY -= 0.5;
					dY *= 4;
					double dZ = rand.Next(0, 256) / 256.0;
					dZ -= 0.5;
					dZ *= 4;

					// add node
					String str_text;
					// Node ids run from 1 to 400 with no repeats across groups. For example, j = 2
					// and i = 5 give 86.
					int node_id = j * 40 + i + 1;
					str_text = String.Format("{0}", node_id);
					// Even-indexed labels use font id 0 and odd-indexed labels use the font just
					// added by AddFont, so both fonts appear side by side.
					if (i % 2 == 0)
						_openGraph_Cli.AddText(node_id, 0, new CPointf_Cli(dX, dY, dZ), str_text, new CColor_Cli(125, 123, 0),
							text_color, CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);
					else
						_openGraph_Cli.AddText(node_id, font_id, new CPointf_Cli(dX, dY, dZ), str_text, new CColor_Cli(0, 123, 123),
							text_color, CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);
					// cur_nids and cur_pts are built in step, so element i of each describes the
					// same node for AddNodes.
					cur_nids.Add(node_id);
					cur_pts.Add(new CPointf_Cli(dX, dY, dZ));
				}

				List<CIdentity_Cli> it = new List<CIdentity_Cli>();
				_openGraph_Cli.AddNodes(ref it, cur_nids, cur_pts, nPointSize, line_color, text_color, CStatus_Cli.STATUS_UNSELECTED, strTag);
			}

			// a 15 x 15 point, node id is 99999, will be below zero plane.
			_openGraph_Cli.AddNode(99999, new CPointf_Cli(), 15, new CColor_Cli(255, 255, 0), new CColor_Cli(0, 255, 255), 0);
			// The label shares id 99999 and the default point with the marker node added just
			// above it.
			_openGraph_Cli.AddText(99999, 0, new CPointf_Cli(), "99999", new CColor_Cli(125, 123, 0), 
				new CColor_Cli(0, 255, 255), CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);
			_openGraph_Cli.Render();
		}

		private void drawLinesToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// draw lines
			Random rand = new Random();
			for (int j = 0; j < 30; j++)
			{
				// get random line color
				CColor_Cli line_color = new CColor_Cli((byte)rand.Next(0, 256), (byte)rand.Next(0, 256), (byte)rand.Next(0, 256));
				// get random text color
				CColor_Cli text_color = new CColor_Cli(255, 0, 0);
				// coordinates, line id and tag
				List<CPointf_Cli> cur_pts = new List<CPointf_Cli>();
				List<CPointf_Cli> cur_epts = new List<CPointf_Cli>();
				List<int> cur_lids = new List<int>();
				int nPointSize = rand.Next(0, 256) % 8;
				String strTag = String.Format("Tag_{0}", j);
				for (int i = 0; i < 10; ++i)
				{
					// random coordinate
					double dX1 = (rand.Next(0, 256) / 256.0 - 0.5) * 4;
					double dY1 = (rand.Next(0, 256) / 256.0 - 0.5) * 4;
					double dZ1 = (rand.Next(0, 256) / 256.0 - 0.5) * 4;
					// End-point offsets differ per axis, so ends lie in X -1.2..2.78, Y -0.8..3.18
					// and Z -1.6..2.38, while start points lie in -2..1.98.
					double dX2 = (rand.Next(0, 256) / 256.0 - 0.3) * 4;
					double dY2 = (rand.Next(0, 256) / 256.0 - 0.2) * 4;
					double dZ2 = (rand.Next(0, 256) / 256.0 - 0.4) * 4;

					// add line
					int line_id = j * 10 + i + 1;
					cur_lids.Add(line_id);
					cur_pts.Add(new CPointf_Cli(dX1, dY1, dZ1));
					cur_epts.Add(new CPointf_Cli(dX2, dY2, dZ2));
					String str_text;
					str_text = String.Format("{0}", line_id);
					// The label uses cur_pts[i] and cur_epts[i], which hold this line's points
					// because both lists have just had element i appended.
					_openGraph_Cli.AddText(line_id, 0, new CPointf_Cli((cur_pts[i].X + cur_epts[i].X) / 2, (cur_pts[i].Y + cur_epts[i].Y) / 2, 
						(cur_pts[i].Z + cur_epts[i].Z) / 2), str_text, new CColor_Cli(255, 0, 0), text_color, CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);
				}

				List<CIdentity_Cli> it = new List<CIdentity_Cli>();
				_openGraph_Cli.AddLines(ref it, cur_lids, cur_pts, cur_epts, nPointSize, line_color, text_color, 0, strTag);
			}

			// add a special line and id is 99999 and will be below zero plane.
			_openGraph_Cli.AddLine(99999, new CPointf_Cli(-2, 0, 0), new CPointf_Cli(2, 0, 0), 15, new CColor_Cli(255, 255, 0), new CColor_Cli(0, 255, 255), 0);
			_openGraph_Cli.AddText(99999, 0, new CPointf_Cli(0, 0, 0), "99999", new CColor_Cli(125, 123, 0), new CColor_Cli(0, 123, 0),
				CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);
			_openGraph_Cli.Render();
		}

		/// <summary>
		/// Builds a tetrahedron from four triangles, then adds two more triangles with one batch
		/// call and labels them at their centroids.
		/// </summary>
		private void drawTrianglesToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			CPointf_Cli[] pt = new CPointf_Cli[4];
			// pt[0], pt[1] and pt[2] lie in the Y = 0 plane and pt[3] is the apex at height 2, so
			// triangle 1 is the base and triangles 2 to 4 are the sides.
			pt[0] = new CPointf_Cli(0.5, 0, -0.5);
			pt[1] = new CPointf_Cli(0.5, 0, 0.5);
			pt[2] = new CPointf_Cli(-0.5, 0, 0.5);
			pt[3] = new CPointf_Cli(0, 2, 0);
			CColor_Cli pcolor = new CColor_Cli(255, 255, 0);
			String str = "";

			// draw triangles
			_openGraph_Cli.AddTriangle(1, pt[0], pt[1], pt[2], new CColor_Cli(123, 0, 123), pcolor, 1.0f, 0, str);
			_openGraph_Cli.AddTriangle(2, pt[0], pt[1], pt[3], new CColor_Cli(65, 0, 0), pcolor, 1.0f, 0, str);
			_openGraph_Cli.AddTriangle(3, pt[0], pt[3], pt[2], new CColor_Cli(123, 0, 0), pcolor, 1.0f, 0, str);
			_openGraph_Cli.AddTriangle(4, pt[2], pt[3], pt[1], new CColor_Cli(225, 0, 0), pcolor, 1.0f, 0, str);

			// draw triangles
			List<CPointf_Cli> pts = new List<CPointf_Cli>();
			// The batch lists are parallel: triangle tids[i] takes element i of pts, pts1 and
			// pts2. Both triangles share their first two corners and differ only in the third.
			pts.Add(new CPointf_Cli(-1.5, -1.5, 1));
			pts.Add(new CPointf_Cli(-1.5, -1.5, 1));
			List<CPointf_Cli> pts1 = new List<CPointf_Cli>();
			pts1.Add(new CPointf_Cli(1.2, 1.5, 1));
			pts1.Add(new CPointf_Cli(1.2, 1.5, 1));
			List<CPointf_Cli> pts2 = new List<CPointf_Cli>();
			pts2.Add(new CPointf_Cli(-2, 2.2, 1));
			pts2.Add(new CPointf_Cli(2, 0.2, 1));
			List<int> tids = new List<int>();
			tids.Add(5);
			tids.Add(6);
			List<CIdentity_Cli> it = new List<CIdentity_Cli>();
			_openGraph_Cli.AddTriangles(ref it, tids, pts, pts1, pts2, new CColor_Cli(0, 0, 255), pcolor, 0.5f, 0, str);

			// add text
			_openGraph_Cli.AddText(5, 0, new CPointf_Cli((pts[0].X + pts1[0].X + pts2[0].X) / 3, (pts[0].Y + pts1[0].Y + pts2[0].Y) / 3, (pts[0].Z + pts1[0].Z + pts2[0].Z) / 3),
				"5", new CColor_Cli(125, 123, 0), pcolor, CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);
			// Labels sit at the centroid, the mean of the three corners. For triangle 5 that is
			// (-2.3/3, 2.2/3, 1), about (-0.77, 0.73, 1).
			_openGraph_Cli.AddText(6, 0, new CPointf_Cli((pts[1].X + pts1[1].X + pts2[1].X) / 3, (pts[1].Y + pts1[1].Y + pts2[1].Y) / 3, (pts[1].Z + pts1[1].Z + pts2[1].Z) / 3),
				"6", new CColor_Cli(125, 123, 0), pcolor, CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);
			_openGraph_Cli.Render();
		}

		/// <summary>
		/// Fills eight existing points with the corners of an axis-aligned box around ptCenter.
		/// pt[0] to pt[3] form the top ring at +fDeltaZ/2 and pt[4] to pt[7] form the bottom ring.
		/// </summary>
		private void BoxPts(ref CPointf_Cli[] pt, CPointf_Cli ptCenter, double fDeltaX, double fDeltaY, double fDeltaZ)
		{
			// pt must already hold eight non-null points, because fields are written in place.
			// drawQuadsToolStripMenuItem_Click creates them first.
			pt[0].X = ptCenter.X + fDeltaX / 2;
			pt[0].Y = ptCenter.Y + fDeltaY / 2;
			pt[0].Z = ptCenter.Z + fDeltaZ / 2;
			// Each next ring corner starts from the previous one through Copy and then changes one
			// coordinate. With center (0,0,0) and deltas 0.5, 2, 1 the top ring is (0.25,1,0.5),
			// (-0.25,1,0.5), (-0.25,-1,0.5), (0.25,-1,0.5).
			CPointf_Cli.Copy(pt[1], pt[0]);
			pt[1].X = ptCenter.X - fDeltaX / 2;
			CPointf_Cli.Copy(pt[2], pt[1]);
			pt[2].Y = ptCenter.Y - fDeltaY / 2;
			CPointf_Cli.Copy(pt[3], pt[2]);
			pt[3].X = pt[0].X;
			// z delta
			for (int i = 0; i < 4; i++)
			{
				// pt[i + 4] repeats pt[i]'s X and Y at the lower Z, so vertical edges join i and i
				// + 4.
				CPointf_Cli.Copy(pt[i + 4], pt[i]);
				pt[i + 4].Z = ptCenter.Z - fDeltaZ / 2;
			}
		}

		/// <summary>
		/// Draws a closed box from six quads around the origin, then two side-by-side flat quads at
		/// Z = 10 with labels at their centres.
		/// </summary>
		private void drawQuadsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			CColor_Cli ecolor = new CColor_Cli(123, 0, 255);
			String str = "";
			CPointf_Cli[] pt = new CPointf_Cli[8];
			for (int i = 0; i < 8; i++)
				pt[i] = new CPointf_Cli(0, 0, 0);

			// box
			BoxPts(ref pt, new CPointf_Cli(0, 0, 0), 0.5, 2, 1);
			// draw quads
			_openGraph_Cli.AddQuad(1, pt[1], pt[0], pt[4], pt[5], new CColor_Cli(65, 0, 0), ecolor, 1.0f, 0, str);
			// Quads 1 to 4 are the side faces, each joining two top corners to the matching bottom
			// corners; quads 5 and 6 are the top and bottom rings, the bottom listed in reverse
			// order.
			_openGraph_Cli.AddQuad(2, pt[3], pt[2], pt[6], pt[7], new CColor_Cli(65, 0, 0), ecolor, 1.0f, 0, str);
			_openGraph_Cli.AddQuad(3, pt[2], pt[1], pt[5], pt[6], new CColor_Cli(123, 0, 0), ecolor, 1.0f, 0, str);
			_openGraph_Cli.AddQuad(4, pt[0], pt[3], pt[7], pt[4], new CColor_Cli(123, 0, 0), ecolor, 1.0f, 0, str);
			_openGraph_Cli.AddQuad(5, pt[0], pt[1], pt[2], pt[3], new CColor_Cli(225, 0, 0), ecolor, 1.0f, 0, str);
			_openGraph_Cli.AddQuad(6, pt[7], pt[6], pt[5], pt[4], new CColor_Cli(225, 0, 0), ecolor, 1.0f, 0, str);

			// draw quads
			List<CPointf_Cli> pts = new List<CPointf_Cli>();
			// Quad 7 spans X -1.5..0 and quad 8 spans X 0..1.5, both over Y -1.5..1.5, so they
			// share the edge at X = 0.
			pts.Add(new CPointf_Cli(-1.5, -1.5, 10));
			pts.Add(new CPointf_Cli(0, -1.5, 10));
			List<CPointf_Cli> pts1 = new List<CPointf_Cli>();
			pts1.Add(new CPointf_Cli(0, -1.5, 10));
			pts1.Add(new CPointf_Cli(1.5, -1.5, 10));
			List<CPointf_Cli> pts2 = new List<CPointf_Cli>();
			pts2.Add(new CPointf_Cli(0, 1.5, 10));
			pts2.Add(new CPointf_Cli(1.5, 1.5, 10));
			List<CPointf_Cli> pts3 = new List<CPointf_Cli>();
			pts3.Add(new CPointf_Cli(-1.5, 1.5, 10));
			pts3.Add(new CPointf_Cli(0, 1.5, 10));
			List<int> qids = new List<int>();
			qids.Add(7);
			qids.Add(8);
			List<CIdentity_Cli> it = new List<CIdentity_Cli>();
			_openGraph_Cli.AddQuads(ref it, qids, pts, pts1, pts2, pts3, new CColor_Cli(0, 0, 255), ecolor, 0.5f, 0, str);

			// add text
			_openGraph_Cli.AddText(7, 0, new CPointf_Cli((pts[0].X + pts2[0].X) / 2, (pts[0].Y + pts2[0].Y) / 2, 
				(pts[0].Z + pts2[0].Z) / 2), "7", new CColor_Cli(125, 123, 0), ecolor,
				CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);
			// The label point is the midpoint of corners 0 and 2, a diagonal, which is the centre
			// of these rectangles; for quad 7 it is (-0.75, 0, 10).
			_openGraph_Cli.AddText(8, 0, new CPointf_Cli((pts[1].X + pts2[1].X) / 2, (pts[1].Y + pts2[1].Y) / 2, 
				(pts[1].Z + pts2[1].Z) / 2), "8", new CColor_Cli(125, 123, 0), ecolor,
				CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);
			_openGraph_Cli.Render();
		}

		/// <summary>
		/// Adds 4 groups of 10 nodes at random pixel positions, ids 1 to 40, plus node 99999 at the
		/// centre of the drawing area.
		/// </summary>
		private void drawWindowNodesToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Random rand = new Random();
			// font
			int font_id = _openGraph_Cli.AddFont("Times New Roman", 30, 0, 0x0000);
			// draw nodes
			for (int j = 0; j < 4; j++)
			{
				// get random line color
				CColor_Cli line_color = new CColor_Cli((byte)rand.Next(0, 256), (byte)rand.Next(0, 256), (byte)rand.Next(0, 256));
				// get random text color
				CColor_Cli text_color = new CColor_Cli(255, 0, 0);
				// coordinates, node id and tag
				List<CPointf_Cli> cur_pts = new List<CPointf_Cli>();
				List<int> cur_nids = new List<int>();
				int nPointSize = rand.Next(0, 256) % 8;
				String strTag = String.Format("Tag_{0}", j);
				for (int i = 0; i < 10; ++i)
				{
					// random coordinate
					double dX = rand.Next(1, 3000) % m_nCx;
					double dY = rand.Next(1, 3000) % m_nCy;
					double dZ = 0;

					// add node
					String str_text;
					int node_id = j * 10 + i + 1;
					str_text = String.Format("{0}", node_id);
					if (i % 2 == 0)
						_openGraph_Cli.AddWindowText(node_id, 0, new CPointf_Cli(dX, dY, dZ), str_text, new CColor_Cli(125, 123, 0),
							text_color, CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);
					else
						_openGraph_Cli.AddWindowText(node_id, font_id, new CPointf_Cli(dX, dY, dZ), str_text, new CColor_Cli(0, 123, 123),
							text_color, CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);
					cur_nids.Add(node_id);
					cur_pts.Add(new CPointf_Cli(dX, dY, dZ));
				}
				List<CIdentity_Cli> it = new List<CIdentity_Cli>();
				_openGraph_Cli.AddWindowNodes(ref it, cur_nids, cur_pts, nPointSize, line_color, text_color, 0, strTag);
			}
			// a 10 x 10 point, node id is 99999.
			_openGraph_Cli.AddWindowNode(99999, new CPointf_Cli(m_nCx / 2, m_nCy / 2, 0), 10, new CColor_Cli(255, 255, 0), new CColor_Cli(0, 255, 255), 0);
			_openGraph_Cli.AddWindowText(99999, 0, new CPointf_Cli(m_nCx / 2, m_nCy / 2, 0), "99999", new CColor_Cli(255, 0, 0), new CColor_Cli(0, 255, 0),
				CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);
			_openGraph_Cli.Render();
		}

		/// <summary>
		/// Adds 10 groups of 2 random pixel-space lines, ids 1 to 20, then a red frame inset 5
		/// pixels from the left and top and 10 pixels from the right and bottom.
		/// </summary>
		private void drawWindowLinesToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Random rand = new Random();
			// font
			int font_id = _openGraph_Cli.AddFont("Times New Roman", 30, 0, 0x0000);
			// draw lines
			for (int j = 0; j < 10; j++)
			{
				// get random line color
				CColor_Cli line_color = new CColor_Cli((byte)rand.Next(0, 256), (byte)rand.Next(0, 256), (byte)rand.Next(0, 256));
				// get random text color
				CColor_Cli text_color = new CColor_Cli(255, 0, 0);
				// coordinates, line id and tag
				List<CPointf_Cli> cur_pts = new List<CPointf_Cli>();
				List<CPointf_Cli> cur_epts = new List<CPointf_Cli>();
				List<int> cur_lids = new List<int>();
				int nPointSize = rand.Next(0, 256) % 8;
				String strTag = String.Format("Tag_{0}", j);
				for (int i = 0; i < 2; ++i)
				{
					// random coordinate
					double dX1 = rand.Next(1, 3000) % m_nCx;
					double dY1 = rand.Next(1, 3000) % m_nCy;
					double dZ1 = 0;
					// The end point is shifted by -300 and -20 and then made non-negative with
					// Math.Abs. For example, a remainder of 100 gives 200 and a remainder of 500
					// also gives 200.
					double dX2 = Math.Abs(rand.Next(1, 3000) % m_nCx - 300);
					double dY2 = Math.Abs(rand.Next(1, 3000) % m_nCy - 20);
					double dZ2 = 0;

					// add line
					int line_id = j * 2 + i + 1;
					cur_lids.Add(line_id);
					cur_pts.Add(new CPointf_Cli(dX1, dY1, dZ1));
					cur_epts.Add(new CPointf_Cli(dX2, dY2, dZ2));
					String str_text;
					str_text = String.Format("{0}", line_id);
					// draw text
					_openGraph_Cli.AddWindowText(line_id, 0, new CPointf_Cli((cur_pts[i].X + cur_epts[i].X) / 2, (cur_pts[i].Y + cur_epts[i].Y) / 2,
						(cur_pts[i].Z + cur_epts[i].Z) / 2), str_text, new CColor_Cli(125, 123, 0), text_color, CTextAlignment_Cli.ALIGN_LEFT | CTextAlignment_Cli.ALIGN_BOTTOM, CStatus_Cli.STATUS_UNSELECTED);
				}
				List<CIdentity_Cli> it = new List<CIdentity_Cli>();
				_openGraph_Cli.AddWindowLines(ref it, cur_lids, cur_pts, cur_epts, nPointSize, line_color, text_color, 0, strTag);
			}

			// draw a rect
			List<CPointf_Cli> pts = new List<CPointf_Cli>();
			pts.Add(new CPointf_Cli(5, 5, 0));
			pts.Add(new CPointf_Cli(m_nCx - 10, 5, 0));
			pts.Add(new CPointf_Cli(m_nCx - 10, m_nCy - 10, 0));
			pts.Add(new CPointf_Cli(5, m_nCy - 10, 0));
			_openGraph_Cli.AddWindowLine(1, pts[0], pts[1], 3, new CColor_Cli(255, 0, 0), new CColor_Cli(255, 255, 0), 0, "");
			_openGraph_Cli.AddWindowLine(2, pts[1], pts[2], 3, new CColor_Cli(255, 0, 0), new CColor_Cli(255, 255, 0), 0, "");
			_openGraph_Cli.AddWindowLine(3, pts[2], pts[3], 3, new CColor_Cli(255, 0, 0), new CColor_Cli(255, 255, 0), 0, "");
			_openGraph_Cli.AddWindowLine(4, pts[3], pts[0], 3, new CColor_Cli(255, 0, 0), new CColor_Cli(255, 255, 0), 0, "");
			_openGraph_Cli.Render();
		}

		/// <summary>
		/// Places window-space triangles at fractions of the drawing size, so their shape follows
		/// the window size at the time of the click.
		/// </summary>
		private void drawWindowTrianglesToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			CPointf_Cli[] pt = new CPointf_Cli[3];
			// m_nCx / 8 is integer division while m_nCx / 1.5 is floating point. For 801 by 418
			// the first triangle is (100,52), (534,52.25), (400,209).
			pt[0] = new CPointf_Cli(m_nCx / 8, m_nCy / 8, 0);
			pt[1] = new CPointf_Cli(m_nCx / 1.5, m_nCy / 8, 0);
			pt[2] = new CPointf_Cli(m_nCx / 2, m_nCy / 2, 0);
			CColor_Cli pcolor = new CColor_Cli(255, 255, 0);
			String str = "";

			// draw triangles
			_openGraph_Cli.AddWindowTriangle(1, pt[0], pt[1], pt[2], new CColor_Cli(123, 0, 123), pcolor, 1.0f, 0, str);

			// draw triangles
			List<CPointf_Cli> pts = new List<CPointf_Cli>();
			// Triangle tids[i] takes element i of each list. Triangle 2 starts near the bottom
			// edge at m_nCy / 1.1, and triangle 3 stays in the upper-left area.
			pts.Add(new CPointf_Cli(m_nCx / 4, m_nCy / 1.1, 0));
			pts.Add(new CPointf_Cli(m_nCx / 1.5, m_nCy / 1.1, 0));
			List<CPointf_Cli> pts1 = new List<CPointf_Cli>();
			pts1.Add(new CPointf_Cli(m_nCx / 2, m_nCy / 5, 0));
			pts1.Add(new CPointf_Cli(m_nCx / 4, m_nCy / 4, 0));
			List<CPointf_Cli> pts2 = new List<CPointf_Cli>();
			pts2.Add(new CPointf_Cli(10, 10, 0));
			pts2.Add(new CPointf_Cli(m_nCx / 3, m_nCy / 8, 0));
			List<CIdentity_Cli> it = new List<CIdentity_Cli>();
			List<int> tids = new List<int>();
			tids.Add(2);
			tids.Add(3);
			_openGraph_Cli.AddWindowTriangles(ref it, tids, pts, pts1, pts2, new CColor_Cli(123, 123, 123), pcolor, 0.5f, 0, str);
			_openGraph_Cli.Render();
		}

		/// <summary>
		/// Draws one half-transparent quad inset 25 pixels from the drawing area's edges, then two
		/// narrower quads inset 50 pixels that split its width into thirds.
		/// </summary>
		private void drawWindowQuadsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			CPointf_Cli[] pt = new CPointf_Cli[4];
			pt[0] = new CPointf_Cli(25, 25, 0);
			pt[1] = new CPointf_Cli(m_nCx - 25, 25, 0);
			pt[2] = new CPointf_Cli(m_nCx - 25, m_nCy - 25, 0);
			pt[3] = new CPointf_Cli(25, m_nCy - 25, 0);
			CColor_Cli pcolor = new CColor_Cli(255, 255, 0);
			String str = "";

			// draw quads
			_openGraph_Cli.AddWindowQuad(1, pt[0], pt[1], pt[2], pt[3], new CColor_Cli(123, 0, 123), pcolor, 0.5f, 0, str);

			// draw quads
			List<CPointf_Cli> pts = new List<CPointf_Cli>();
			pts.Add(new CPointf_Cli(50, 50, 0));
			// m_nCx * 2 / 3 multiplies before the integer division, giving 534 for 801, while
			// m_nCx / 3 gives 267. So quad 2 spans X 50..267 and quad 3 spans X 534..751.
			pts.Add(new CPointf_Cli(m_nCx * 2 / 3, 50, 0));
			List<CPointf_Cli> pts1 = new List<CPointf_Cli>();
			pts1.Add(new CPointf_Cli(m_nCx / 3, 50, 0));
			pts1.Add(new CPointf_Cli(m_nCx - 50, 50, 0));
			List<CPointf_Cli> pts2 = new List<CPointf_Cli>();
			pts2.Add(new CPointf_Cli(m_nCx / 3, m_nCy - 50, 0));
			pts2.Add(new CPointf_Cli(m_nCx - 50, m_nCy - 50, 0));
			List<CPointf_Cli> pts3 = new List<CPointf_Cli>();
			pts3.Add(new CPointf_Cli(50, m_nCy - 50, 0));
			pts3.Add(new CPointf_Cli(m_nCx * 2 / 3, m_nCy - 50, 0));
			List<CIdentity_Cli> it = new List<CIdentity_Cli>();
			List<int> qids = new List<int>();
			qids.Add(2);
			qids.Add(3);
			_openGraph_Cli.AddWindowQuads(ref it, qids, pts, pts1, pts2, pts3, new CColor_Cli(123, 123, 123), pcolor, 0.5f, 0, str);
			_openGraph_Cli.Render();
		}

		/// <summary>
		/// Removes all entities from the renderer and redraws the now empty scene.
		/// </summary>
		private void clearToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			_openGraph_Cli.Clear();
			_openGraph_Cli.Render();
		}

		private void saveImageToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			bool bTransparent = false;
			// Writes the current image to a fixed file path with no transparency, then shows that
			// path in a message box. Nothing here checks whether the save worked.
			_openGraph_Cli.SaveImage("c:\\temp\\test_winform.bmp", bTransparent);
			MessageBox.Show("c:\\temp\\test_winform.bmp");
		}

		/// <summary>
		/// Mode handlers only switch the renderer's interaction mode; the forwarded mouse events
		/// then act under that mode.
		/// </summary>
		private void defaultToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			_openGraph_Cli.SetMode(COpenGraph_Cli.Mode.DEFAULT);
		}

		private void trackToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			_openGraph_Cli.SetMode(COpenGraph_Cli.Mode.TRACK);
		}

		private void selectToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			_openGraph_Cli.SetMode(COpenGraph_Cli.Mode.SELECT);
		}

		private void panToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			_openGraph_Cli.SetMode(COpenGraph_Cli.Mode.PAN);
		}

		private void rotateToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			_openGraph_Cli.SetMode(COpenGraph_Cli.Mode.ROTATE);
		}

		private void windowZoomToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			_openGraph_Cli.SetMode(COpenGraph_Cli.Mode.WINDOW_ZOOM);
		}

		/// <summary>
		/// Pans the view directly by fixed offsets of 20 and 10 on each click, rather than
		/// switching to a mode.
		/// </summary>
		private void pixelPanToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// test pan
			_openGraph_Cli.Pan(20, 10);
		}
	}
}
