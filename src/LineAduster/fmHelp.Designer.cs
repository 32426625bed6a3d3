namespace LineAduster
{
    partial class fmHelp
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
            this.pb_help = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pb_help)).BeginInit();
            this.SuspendLayout();
            // 
            // pb_help
            // 
            this.pb_help.Image = global::PointAdjuster.Properties.Resources.help;
            this.pb_help.Location = new System.Drawing.Point(0, 0);
            this.pb_help.Name = "pb_help";
            this.pb_help.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pb_help.TabIndex = 0;
            this.pb_help.TabStop = false;
            // 
            // fmHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1200, 900);
            this.Controls.Add(this.pb_help);
            this.Name = "fmHelp";
            this.Text = "软件使用手册";
            ((System.ComponentModel.ISupportInitialize)(this.pb_help)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox pb_help;
    }
}
