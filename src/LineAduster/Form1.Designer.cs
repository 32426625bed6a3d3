namespace LineAduster
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mainMenu_file = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenu_file_import = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenu_file_export = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenu_view = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenu_view_zoom = new System.Windows.Forms.ToolStripMenuItem();
            this.插入新点ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenu_insert_insertNewPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenu_insert_clearAllPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenu_lineType = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenu_lineType_line = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenu_lineType_spline = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenu_lineType_bezier = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenu_setting = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenu_setting_setting1 = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGuanWang = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSoftwareRegester = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.pn_mainLeft = new System.Windows.Forms.Panel();
            this.pn_InterType = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pn_InterType_bazier = new System.Windows.Forms.RadioButton();
            this.pn_InterType_spline = new System.Windows.Forms.RadioButton();
            this.pn_InterType_line = new System.Windows.Forms.RadioButton();
            this.cb_showGrid = new System.Windows.Forms.CheckBox();
            this.lb_xyShower = new System.Windows.Forms.Label();
            this.openFileDialog_import = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog_export = new System.Windows.Forms.SaveFileDialog();
            this.pb_mainGrid = new System.Windows.Forms.PictureBox();
            this.pb_mainMap = new System.Windows.Forms.PictureBox();
            this.menuStrip1.SuspendLayout();
            this.pn_mainLeft.SuspendLayout();
            this.pn_InterType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_mainGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_mainMap)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.GripMargin = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainMenu_file,
            this.mainMenu_view,
            this.插入新点ToolStripMenuItem,
            this.mainMenu_lineType,
            this.mainMenu_setting,
            this.帮助ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1302, 42);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "mainMenu";
            this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
            // 
            // mainMenu_file
            // 
            this.mainMenu_file.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainMenu_file_import,
            this.mainMenu_file_export});
            this.mainMenu_file.Name = "mainMenu_file";
            this.mainMenu_file.Size = new System.Drawing.Size(82, 38);
            this.mainMenu_file.Text = "文件";
            // 
            // mainMenu_file_import
            // 
            this.mainMenu_file_import.Name = "mainMenu_file_import";
            this.mainMenu_file_import.Size = new System.Drawing.Size(243, 44);
            this.mainMenu_file_import.Text = "导入数据";
            this.mainMenu_file_import.Click += new System.EventHandler(this.mainMenu_file_import_Click);
            // 
            // mainMenu_file_export
            // 
            this.mainMenu_file_export.Name = "mainMenu_file_export";
            this.mainMenu_file_export.Size = new System.Drawing.Size(243, 44);
            this.mainMenu_file_export.Text = "导出数据";
            this.mainMenu_file_export.Click += new System.EventHandler(this.mainMenu_file_export_Click);
            // 
            // mainMenu_view
            // 
            this.mainMenu_view.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainMenu_view_zoom});
            this.mainMenu_view.Name = "mainMenu_view";
            this.mainMenu_view.Size = new System.Drawing.Size(82, 38);
            this.mainMenu_view.Text = "视图";
            this.mainMenu_view.Visible = false;
            // 
            // mainMenu_view_zoom
            // 
            this.mainMenu_view_zoom.Name = "mainMenu_view_zoom";
            this.mainMenu_view_zoom.Size = new System.Drawing.Size(267, 44);
            this.mainMenu_view_zoom.Text = "放大镜缩放";
            // 
            // 插入新点ToolStripMenuItem
            // 
            this.插入新点ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainMenu_insert_insertNewPoint,
            this.mainMenu_insert_clearAllPoint});
            this.插入新点ToolStripMenuItem.Name = "插入新点ToolStripMenuItem";
            this.插入新点ToolStripMenuItem.Size = new System.Drawing.Size(154, 38);
            this.插入新点ToolStripMenuItem.Text = "数据点操作";
            // 
            // mainMenu_insert_insertNewPoint
            // 
            this.mainMenu_insert_insertNewPoint.Name = "mainMenu_insert_insertNewPoint";
            this.mainMenu_insert_insertNewPoint.Size = new System.Drawing.Size(315, 44);
            this.mainMenu_insert_insertNewPoint.Text = "插入新数据点";
            this.mainMenu_insert_insertNewPoint.Click += new System.EventHandler(this.mainMenu_insert_insertNewPoint_Click);
            // 
            // mainMenu_insert_clearAllPoint
            // 
            this.mainMenu_insert_clearAllPoint.Name = "mainMenu_insert_clearAllPoint";
            this.mainMenu_insert_clearAllPoint.Size = new System.Drawing.Size(315, 44);
            this.mainMenu_insert_clearAllPoint.Text = "清空所有数据点";
            this.mainMenu_insert_clearAllPoint.Click += new System.EventHandler(this.mainMenu_insert_clearAllPoint_Click);
            // 
            // mainMenu_lineType
            // 
            this.mainMenu_lineType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainMenu_lineType_line,
            this.mainMenu_lineType_spline,
            this.mainMenu_lineType_bezier});
            this.mainMenu_lineType.Name = "mainMenu_lineType";
            this.mainMenu_lineType.Size = new System.Drawing.Size(130, 38);
            this.mainMenu_lineType.Text = "线条类型";
            // 
            // mainMenu_lineType_line
            // 
            this.mainMenu_lineType_line.CheckOnClick = true;
            this.mainMenu_lineType_line.Name = "mainMenu_lineType_line";
            this.mainMenu_lineType_line.Size = new System.Drawing.Size(267, 44);
            this.mainMenu_lineType_line.Text = "直线";
            this.mainMenu_lineType_line.Click += new System.EventHandler(this.mainMenu_lineType_line_Click);
            // 
            // mainMenu_lineType_spline
            // 
            this.mainMenu_lineType_spline.CheckOnClick = true;
            this.mainMenu_lineType_spline.Name = "mainMenu_lineType_spline";
            this.mainMenu_lineType_spline.Size = new System.Drawing.Size(267, 44);
            this.mainMenu_lineType_spline.Text = "样条曲线";
            this.mainMenu_lineType_spline.Visible = false;
            this.mainMenu_lineType_spline.Click += new System.EventHandler(this.mainMenu_lineType_spline_Click);
            // 
            // mainMenu_lineType_bezier
            // 
            this.mainMenu_lineType_bezier.CheckOnClick = true;
            this.mainMenu_lineType_bezier.Name = "mainMenu_lineType_bezier";
            this.mainMenu_lineType_bezier.Size = new System.Drawing.Size(267, 44);
            this.mainMenu_lineType_bezier.Text = "贝塞尔曲线";
            this.mainMenu_lineType_bezier.Click += new System.EventHandler(this.mainMenu_lineType_bezier_Click);
            // 
            // mainMenu_setting
            // 
            this.mainMenu_setting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainMenu_setting_setting1});
            this.mainMenu_setting.Name = "mainMenu_setting";
            this.mainMenu_setting.Size = new System.Drawing.Size(202, 38);
            this.mainMenu_setting.Text = "坐标系调整设置";
            // 
            // mainMenu_setting_setting1
            // 
            this.mainMenu_setting_setting1.Name = "mainMenu_setting_setting1";
            this.mainMenu_setting_setting1.Size = new System.Drawing.Size(315, 44);
            this.mainMenu_setting_setting1.Text = "坐标系调整设置";
            this.mainMenu_setting_setting1.Click += new System.EventHandler(this.mainMenu_setting_setting1_Click);
            // 
            // 帮助ToolStripMenuItem
            // 
            this.帮助ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuGuanWang,
            this.menuSoftwareRegester,
            this.menuHelp});
            this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
            this.帮助ToolStripMenuItem.Size = new System.Drawing.Size(178, 38);
            this.帮助ToolStripMenuItem.Text = "软件使用手册";
            // 
            // menuGuanWang
            // 
            this.menuGuanWang.Name = "menuGuanWang";
            this.menuGuanWang.Size = new System.Drawing.Size(359, 44);
            this.menuGuanWang.Text = "官网";
            this.menuGuanWang.Click += new System.EventHandler(this.menuGuanWang_Click);
            // 
            // menuSoftwareRegester
            // 
            this.menuSoftwareRegester.Name = "menuSoftwareRegester";
            this.menuSoftwareRegester.Size = new System.Drawing.Size(359, 44);
            this.menuSoftwareRegester.Text = "注册软件";
            this.menuSoftwareRegester.Click += new System.EventHandler(this.menuSoftwareRegester_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.Size = new System.Drawing.Size(359, 44);
            this.menuHelp.Text = "软件使用手册";
            this.menuHelp.Click += new System.EventHandler(this.menuHelp_Click);
            // 
            // pn_mainLeft
            // 
            this.pn_mainLeft.Controls.Add(this.pn_InterType);
            this.pn_mainLeft.Controls.Add(this.cb_showGrid);
            this.pn_mainLeft.Location = new System.Drawing.Point(30, 94);
            this.pn_mainLeft.Name = "pn_mainLeft";
            this.pn_mainLeft.Size = new System.Drawing.Size(238, 678);
            this.pn_mainLeft.TabIndex = 1;
            // 
            // pn_InterType
            // 
            this.pn_InterType.Controls.Add(this.label1);
            this.pn_InterType.Controls.Add(this.pn_InterType_bazier);
            this.pn_InterType.Controls.Add(this.pn_InterType_spline);
            this.pn_InterType.Controls.Add(this.pn_InterType_line);
            this.pn_InterType.Location = new System.Drawing.Point(22, 109);
            this.pn_InterType.Name = "pn_InterType";
            this.pn_InterType.Size = new System.Drawing.Size(206, 176);
            this.pn_InterType.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 24);
            this.label1.TabIndex = 3;
            this.label1.Text = "线条形式：";
            // 
            // pn_InterType_bazier
            // 
            this.pn_InterType_bazier.AutoSize = true;
            this.pn_InterType_bazier.Location = new System.Drawing.Point(31, 124);
            this.pn_InterType_bazier.Name = "pn_InterType_bazier";
            this.pn_InterType_bazier.Size = new System.Drawing.Size(161, 28);
            this.pn_InterType_bazier.TabIndex = 2;
            this.pn_InterType_bazier.TabStop = true;
            this.pn_InterType_bazier.Text = "贝塞尔曲线";
            this.pn_InterType_bazier.UseVisualStyleBackColor = true;
            // 
            // pn_InterType_spline
            // 
            this.pn_InterType_spline.AutoSize = true;
            this.pn_InterType_spline.Location = new System.Drawing.Point(31, 89);
            this.pn_InterType_spline.Name = "pn_InterType_spline";
            this.pn_InterType_spline.Size = new System.Drawing.Size(137, 28);
            this.pn_InterType_spline.TabIndex = 1;
            this.pn_InterType_spline.TabStop = true;
            this.pn_InterType_spline.Text = "样条插值";
            this.pn_InterType_spline.UseVisualStyleBackColor = true;
            // 
            // pn_InterType_line
            // 
            this.pn_InterType_line.AutoSize = true;
            this.pn_InterType_line.Location = new System.Drawing.Point(31, 54);
            this.pn_InterType_line.Name = "pn_InterType_line";
            this.pn_InterType_line.Size = new System.Drawing.Size(89, 28);
            this.pn_InterType_line.TabIndex = 0;
            this.pn_InterType_line.TabStop = true;
            this.pn_InterType_line.Text = "直线";
            this.pn_InterType_line.UseVisualStyleBackColor = true;
            // 
            // cb_showGrid
            // 
            this.cb_showGrid.AutoSize = true;
            this.cb_showGrid.Location = new System.Drawing.Point(22, 65);
            this.cb_showGrid.Name = "cb_showGrid";
            this.cb_showGrid.Size = new System.Drawing.Size(138, 28);
            this.cb_showGrid.TabIndex = 0;
            this.cb_showGrid.Text = "显示网格";
            this.cb_showGrid.UseVisualStyleBackColor = true;
            // 
            // lb_xyShower
            // 
            this.lb_xyShower.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_xyShower.AutoSize = true;
            this.lb_xyShower.Location = new System.Drawing.Point(1018, 715);
            this.lb_xyShower.Name = "lb_xyShower";
            this.lb_xyShower.Size = new System.Drawing.Size(106, 24);
            this.lb_xyShower.TabIndex = 3;
            this.lb_xyShower.Text = "x=  ,y= ";
            this.lb_xyShower.Visible = false;
            // 
            // openFileDialog_import
            // 
            this.openFileDialog_import.FileName = "openFileDialog1";
            this.openFileDialog_import.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog_import_FileOk);
            // 
            // saveFileDialog_export
            // 
            this.saveFileDialog_export.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog_export_FileOk);
            // 
            // pb_mainGrid
            // 
            this.pb_mainGrid.Location = new System.Drawing.Point(174, 133);
            this.pb_mainGrid.Name = "pb_mainGrid";
            this.pb_mainGrid.Size = new System.Drawing.Size(983, 517);
            this.pb_mainGrid.TabIndex = 4;
            this.pb_mainGrid.TabStop = false;
            this.pb_mainGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pb_mainGrid_MouseDown);
            this.pb_mainGrid.MouseLeave += new System.EventHandler(this.pb_mainGrid_MouseLeave);
            this.pb_mainGrid.MouseHover += new System.EventHandler(this.pb_mainGrid_MouseHover);
            this.pb_mainGrid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pb_mainGrid_MouseMove);
            this.pb_mainGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pb_mainGrid_MouseUp);
            this.pb_mainGrid.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.pb_mainGrid_MouseWheel);
            // 
            // pb_mainMap
            // 
            this.pb_mainMap.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_mainMap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_mainMap.Location = new System.Drawing.Point(33, 75);
            this.pb_mainMap.Name = "pb_mainMap";
            this.pb_mainMap.Size = new System.Drawing.Size(1196, 622);
            this.pb_mainMap.TabIndex = 2;
            this.pb_mainMap.TabStop = false;
            this.pb_mainMap.MouseLeave += new System.EventHandler(this.pb_mainMap_MouseLeave);
            this.pb_mainMap.MouseHover += new System.EventHandler(this.pb_mainMap_MouseHover);
            this.pb_mainMap.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pb_mainMap_MouseMove);
            this.pb_mainMap.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pb_mainMap_MouseUp);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1302, 852);
            this.Controls.Add(this.pb_mainGrid);
            this.Controls.Add(this.lb_xyShower);
            this.Controls.Add(this.pb_mainMap);
            this.Controls.Add(this.pn_mainLeft);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "坐标点调整优化大师PointAdjuster_v1.0";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResizeBegin += new System.EventHandler(this.Form1_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.Form1_ResizeEnd);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.pn_mainLeft.ResumeLayout(false);
            this.pn_mainLeft.PerformLayout();
            this.pn_InterType.ResumeLayout(false);
            this.pn_InterType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_mainGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_mainMap)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_file;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_file_import;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_file_export;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_view;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_view_zoom;
        private System.Windows.Forms.Panel pn_mainLeft;
        private System.Windows.Forms.Panel pn_InterType;
        private System.Windows.Forms.RadioButton pn_InterType_bazier;
        private System.Windows.Forms.RadioButton pn_InterType_spline;
        private System.Windows.Forms.RadioButton pn_InterType_line;
        private System.Windows.Forms.CheckBox cb_showGrid;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pb_mainMap;
        private System.Windows.Forms.Label lb_xyShower;
        private System.Windows.Forms.PictureBox pb_mainGrid;
        private System.Windows.Forms.ToolStripMenuItem 插入新点ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_insert_insertNewPoint;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_setting;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_setting_setting1;
        private System.Windows.Forms.OpenFileDialog openFileDialog_import;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_export;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_lineType;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_lineType_line;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_lineType_spline;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_lineType_bezier;
        private System.Windows.Forms.ToolStripMenuItem mainMenu_insert_clearAllPoint;
        private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuGuanWang;
        private System.Windows.Forms.ToolStripMenuItem menuHelp;
        private System.Windows.Forms.ToolStripMenuItem menuSoftwareRegester;
    }
}
