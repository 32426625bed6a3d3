namespace LineAduster
{
    partial class Form_InsertPoint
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
            this.lb_index = new System.Windows.Forms.Label();
            this.lb_x = new System.Windows.Forms.Label();
            this.lb_y = new System.Windows.Forms.Label();
            this.tb_index = new System.Windows.Forms.TextBox();
            this.tb_x = new System.Windows.Forms.TextBox();
            this.tb_y = new System.Windows.Forms.TextBox();
            this.btnInsert = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lb_index
            // 
            this.lb_index.AutoSize = true;
            this.lb_index.Location = new System.Drawing.Point(40, 44);
            this.lb_index.Name = "lb_index";
            this.lb_index.Size = new System.Drawing.Size(130, 24);
            this.lb_index.TabIndex = 0;
            this.lb_index.Text = "插入位置：";
            // 
            // lb_x
            // 
            this.lb_x.AutoSize = true;
            this.lb_x.Location = new System.Drawing.Point(40, 104);
            this.lb_x.Name = "lb_x";
            this.lb_x.Size = new System.Drawing.Size(130, 24);
            this.lb_x.TabIndex = 2;
            this.lb_x.Text = "X：";
            // 
            // lb_y
            // 
            this.lb_y.AutoSize = true;
            this.lb_y.Location = new System.Drawing.Point(40, 164);
            this.lb_y.Name = "lb_y";
            this.lb_y.Size = new System.Drawing.Size(130, 24);
            this.lb_y.TabIndex = 4;
            this.lb_y.Text = "Y：";
            // 
            // tb_index
            // 
            this.tb_index.Location = new System.Drawing.Point(200, 40);
            this.tb_index.Name = "tb_index";
            this.tb_index.Size = new System.Drawing.Size(260, 35);
            this.tb_index.TabIndex = 1;
            // 
            // tb_x
            // 
            this.tb_x.Location = new System.Drawing.Point(200, 100);
            this.tb_x.Name = "tb_x";
            this.tb_x.Size = new System.Drawing.Size(260, 35);
            this.tb_x.TabIndex = 3;
            // 
            // tb_y
            // 
            this.tb_y.Location = new System.Drawing.Point(200, 160);
            this.tb_y.Name = "tb_y";
            this.tb_y.Size = new System.Drawing.Size(260, 35);
            this.tb_y.TabIndex = 5;
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(200, 228);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(150, 46);
            this.btnInsert.TabIndex = 6;
            this.btnInsert.Text = "插入";
            this.btnInsert.UseVisualStyleBackColor = true;
            // 
            // Form_InsertPoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 310);
            this.Controls.Add(this.lb_index);
            this.Controls.Add(this.tb_index);
            this.Controls.Add(this.lb_x);
            this.Controls.Add(this.tb_x);
            this.Controls.Add(this.lb_y);
            this.Controls.Add(this.tb_y);
            this.Controls.Add(this.btnInsert);
            this.Name = "Form_InsertPoint";
            this.Text = "插入新数据点";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lb_index;
        private System.Windows.Forms.Label lb_x;
        private System.Windows.Forms.Label lb_y;
        public System.Windows.Forms.TextBox tb_index;
        public System.Windows.Forms.TextBox tb_x;
        public System.Windows.Forms.TextBox tb_y;
        public System.Windows.Forms.Button btnInsert;
    }
}
