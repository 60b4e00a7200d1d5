namespace CaldaLia
{
    partial class frmVisor2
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlPantalla1 = new System.Windows.Forms.Panel();
            this.pnlPantalla2 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlPantalla1
            // 
            this.pnlPantalla1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPantalla1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPantalla1.Location = new System.Drawing.Point(0, 0);
            this.pnlPantalla1.Name = "pnlPantalla1";
            this.pnlPantalla1.Size = new System.Drawing.Size(792, 392);
            this.pnlPantalla1.TabIndex = 0;
            // 
            // pnlPantalla2
            // 
            this.pnlPantalla2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPantalla2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPantalla2.Location = new System.Drawing.Point(0, 392);
            this.pnlPantalla2.Name = "pnlPantalla2";
            this.pnlPantalla2.Size = new System.Drawing.Size(792, 392);
            this.pnlPantalla2.TabIndex = 1;
            // 
            // frmVisor2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 784);
            this.Controls.Add(this.pnlPantalla2);
            this.Controls.Add(this.pnlPantalla1);
            this.Name = "frmVisor2";
            this.Text = "Visor";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlPantalla1;
        private System.Windows.Forms.Panel pnlPantalla2;
    }
}
