namespace LineAduster
{
    partial class fmAxisSetting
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
            this.lb_xMin = new System.Windows.Forms.Label();
            this.tb_xMin = new System.Windows.Forms.TextBox();
            this.lb_xMax = new System.Windows.Forms.Label();
            this.tb_xMax = new System.Windows.Forms.TextBox();
            this.lb_yMin = new System.Windows.Forms.Label();
            this.tb_yMin = new System.Windows.Forms.TextBox();
            this.lb_yMax = new System.Windows.Forms.Label();
            this.tb_yMax = new System.Windows.Forms.TextBox();
            this.lb_xTitle = new System.Windows.Forms.Label();
            this.tb_xTitle = new System.Windows.Forms.TextBox();
            this.lb_yTitle = new System.Windows.Forms.Label();
            this.tb_yTitle = new System.Windows.Forms.TextBox();
            this.cb_showMajorGrid = new System.Windows.Forms.CheckBox();
            this.cb_showMinorGrid = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lb_xMin
            // 
            this.lb_xMin.AutoSize = true;
            this.lb_xMin.Location = new System.Drawing.Point(40, 44);
            this.lb_xMin.Name = "lb_xMin";
            this.lb_xMin.Size = new System.Drawing.Size(130, 24);
            this.lb_xMin.TabIndex = 0;
            this.lb_xMin.Text = "X轴最小值：";
            // 
            // tb_xMin
            // 
            this.tb_xMin.Location = new System.Drawing.Point(220, 40);
            this.tb_xMin.Name = "tb_xMin";
            this.tb_xMin.Size = new System.Drawing.Size(260, 35);
            this.tb_xMin.TabIndex = 1;
            // 
            // lb_xMax
            // 
            this.lb_xMax.AutoSize = true;
            this.lb_xMax.Location = new System.Drawing.Point(40, 104);
            this.lb_xMax.Name = "lb_xMax";
            this.lb_xMax.Size = new System.Drawing.Size(130, 24);
            this.lb_xMax.TabIndex = 2;
            this.lb_xMax.Text = "X轴最大值：";
            // 
            // tb_xMax
            // 
            this.tb_xMax.Location = new System.Drawing.Point(220, 100);
            this.tb_xMax.Name = "tb_xMax";
            this.tb_xMax.Size = new System.Drawing.Size(260, 35);
            this.tb_xMax.TabIndex = 3;
            // 
            // lb_yMin
            // 
            this.lb_yMin.AutoSize = true;
            this.lb_yMin.Location = new System.Drawing.Point(40, 164);
            this.lb_yMin.Name = "lb_yMin";
            this.lb_yMin.Size = new System.Drawing.Size(130, 24);
            this.lb_yMin.TabIndex = 4;
            this.lb_yMin.Text = "Y轴最小值：";
            // 
            // tb_yMin
            // 
            this.tb_yMin.Location = new System.Drawing.Point(220, 160);
            this.tb_yMin.Name = "tb_yMin";
            this.tb_yMin.Size = new System.Drawing.Size(260, 35);
            this.tb_yMin.TabIndex = 5;
            // 
            // lb_yMax
            // 
            this.lb_yMax.AutoSize = true;
            this.lb_yMax.Location = new System.Drawing.Point(40, 224);
            this.lb_yMax.Name = "lb_yMax";
            this.lb_yMax.Size = new System.Drawing.Size(130, 24);
            this.lb_yMax.TabIndex = 6;
            this.lb_yMax.Text = "Y轴最大值：";
            // 
            // tb_yMax
            // 
            this.tb_yMax.Location = new System.Drawing.Point(220, 220);
            this.tb_yMax.Name = "tb_yMax";
            this.tb_yMax.Size = new System.Drawing.Size(260, 35);
            this.tb_yMax.TabIndex = 7;
            // 
            // lb_xTitle
            // 
            this.lb_xTitle.AutoSize = true;
            this.lb_xTitle.Location = new System.Drawing.Point(40, 284);
            this.lb_xTitle.Name = "lb_xTitle";
            this.lb_xTitle.Size = new System.Drawing.Size(130, 24);
            this.lb_xTitle.TabIndex = 8;
            this.lb_xTitle.Text = "X轴标题：";
            // 
            // tb_xTitle
            // 
            this.tb_xTitle.Location = new System.Drawing.Point(220, 280);
            this.tb_xTitle.Name = "tb_xTitle";
            this.tb_xTitle.Size = new System.Drawing.Size(260, 35);
            this.tb_xTitle.TabIndex = 9;
            // 
            // lb_yTitle
            // 
            this.lb_yTitle.AutoSize = true;
            this.lb_yTitle.Location = new System.Drawing.Point(40, 344);
            this.lb_yTitle.Name = "lb_yTitle";
            this.lb_yTitle.Size = new System.Drawing.Size(130, 24);
            this.lb_yTitle.TabIndex = 10;
            this.lb_yTitle.Text = "Y轴标题：";
            // 
            // tb_yTitle
            // 
            this.tb_yTitle.Location = new System.Drawing.Point(220, 340);
            this.tb_yTitle.Name = "tb_yTitle";
            this.tb_yTitle.Size = new System.Drawing.Size(260, 35);
            this.tb_yTitle.TabIndex = 11;
            // 
            // cb_showMajorGrid
            // 
            this.cb_showMajorGrid.AutoSize = true;
            this.cb_showMajorGrid.Location = new System.Drawing.Point(40, 400);
            this.cb_showMajorGrid.Name = "cb_showMajorGrid";
            this.cb_showMajorGrid.Size = new System.Drawing.Size(162, 28);
            this.cb_showMajorGrid.TabIndex = 12;
            this.cb_showMajorGrid.Text = "显示主网格";
            this.cb_showMajorGrid.UseVisualStyleBackColor = true;
            // 
            // cb_showMinorGrid
            // 
            this.cb_showMinorGrid.AutoSize = true;
            this.cb_showMinorGrid.Location = new System.Drawing.Point(40, 450);
            this.cb_showMinorGrid.Name = "cb_showMinorGrid";
            this.cb_showMinorGrid.Size = new System.Drawing.Size(162, 28);
            this.cb_showMinorGrid.TabIndex = 13;
            this.cb_showMinorGrid.Text = "显示次网格";
            this.cb_showMinorGrid.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(220, 520);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(150, 46);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // fmAxisSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(540, 606);
            this.Controls.Add(this.lb_xMin);
            this.Controls.Add(this.tb_xMin);
            this.Controls.Add(this.lb_xMax);
            this.Controls.Add(this.tb_xMax);
            this.Controls.Add(this.lb_yMin);
            this.Controls.Add(this.tb_yMin);
            this.Controls.Add(this.lb_yMax);
            this.Controls.Add(this.tb_yMax);
            this.Controls.Add(this.lb_xTitle);
            this.Controls.Add(this.tb_xTitle);
            this.Controls.Add(this.lb_yTitle);
            this.Controls.Add(this.tb_yTitle);
            this.Controls.Add(this.cb_showMajorGrid);
            this.Controls.Add(this.cb_showMinorGrid);
            this.Controls.Add(this.btnOK);
            this.Name = "fmAxisSetting";
            this.Text = "坐标系调整设置";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lb_xMin;
        private System.Windows.Forms.TextBox tb_xMin;
        private System.Windows.Forms.Label lb_xMax;
        private System.Windows.Forms.TextBox tb_xMax;
        private System.Windows.Forms.Label lb_yMin;
        private System.Windows.Forms.TextBox tb_yMin;
        private System.Windows.Forms.Label lb_yMax;
        private System.Windows.Forms.TextBox tb_yMax;
        private System.Windows.Forms.Label lb_xTitle;
        private System.Windows.Forms.TextBox tb_xTitle;
        private System.Windows.Forms.Label lb_yTitle;
        private System.Windows.Forms.TextBox tb_yTitle;
        private System.Windows.Forms.CheckBox cb_showMajorGrid;
        private System.Windows.Forms.CheckBox cb_showMinorGrid;
        public System.Windows.Forms.Button btnOK;
    }
}
