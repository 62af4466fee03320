namespace OpenGraphWpfClient
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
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
            this.openGLUserControl = new OpenGLUserControl();
            this.showAxesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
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
            this.menuStrip1.Size = new System.Drawing.Size(839, 24);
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
            this.projectPointToolStripMenuItem,
								this.toolStripSeparator6,
												this.showAxesToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // unselectAllToolStripMenuItem
            // 
            this.unselectAllToolStripMenuItem.Name = "unselectAllToolStripMenuItem";
            this.unselectAllToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.unselectAllToolStripMenuItem.Text = "Unselect All";
            this.unselectAllToolStripMenuItem.Click += new System.EventHandler(this.unselectAllToolStripMenuItem_Click);
            // 
            // reverseSelectToolStripMenuItem
            // 
            this.reverseSelectToolStripMenuItem.Name = "reverseSelectToolStripMenuItem";
            this.reverseSelectToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.reverseSelectToolStripMenuItem.Text = "Reverse Select";
            this.reverseSelectToolStripMenuItem.Click += new System.EventHandler(this.reverseSelectToolStripMenuItem_Click);
            // 
            // showSelectedToolStripMenuItem
            // 
            this.showSelectedToolStripMenuItem.Name = "showSelectedToolStripMenuItem";
            this.showSelectedToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.showSelectedToolStripMenuItem.Text = "Show Selected";
            this.showSelectedToolStripMenuItem.Click += new System.EventHandler(this.showSelectedToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(149, 6);
            // 
            // viewFrontToolStripMenuItem
            // 
            this.viewFrontToolStripMenuItem.Name = "viewFrontToolStripMenuItem";
            this.viewFrontToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.viewFrontToolStripMenuItem.Text = "View Front";
            this.viewFrontToolStripMenuItem.Click += new System.EventHandler(this.viewFrontToolStripMenuItem_Click);
            // 
            // viewIsometricToolStripMenuItem
            // 
            this.viewIsometricToolStripMenuItem.Name = "viewIsometricToolStripMenuItem";
            this.viewIsometricToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.viewIsometricToolStripMenuItem.Text = "View Isometric";
            this.viewIsometricToolStripMenuItem.Click += new System.EventHandler(this.viewIsometricToolStripMenuItem_Click);
            // 
            // resetViewToolStripMenuItem
            // 
            this.resetViewToolStripMenuItem.Name = "resetViewToolStripMenuItem";
            this.resetViewToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.resetViewToolStripMenuItem.Text = "Reset View";
            this.resetViewToolStripMenuItem.Click += new System.EventHandler(this.resetViewToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(149, 6);
            // 
            // projectPointToolStripMenuItem
            // 
            this.projectPointToolStripMenuItem.Name = "projectPointToolStripMenuItem";
            this.projectPointToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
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
            // openGLUserControl
            // 
            this.openGLUserControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.openGLUserControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.openGLUserControl.Location = new System.Drawing.Point(107, 27);
            this.openGLUserControl.Name = "openGLUserControl";
            this.openGLUserControl.Size = new System.Drawing.Size(700, 476);
            this.openGLUserControl.TabIndex = 1;
            // 
            // showAxesToolStripMenuItem
            // 
            this.showAxesToolStripMenuItem.Name = "showAxesToolStripMenuItem";
            this.showAxesToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.showAxesToolStripMenuItem.Text = "Show Axes";
            this.showAxesToolStripMenuItem.Click += new System.EventHandler(this.showAxesToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(149, 6);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(839, 539);
            this.Controls.Add(this.openGLUserControl);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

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
        private OpenGLUserControl openGLUserControl;
				private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
				private System.Windows.Forms.ToolStripMenuItem showAxesToolStripMenuItem;
    }
}
