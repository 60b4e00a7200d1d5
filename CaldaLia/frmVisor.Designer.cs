namespace CaldaLia
{
    partial class frmVisor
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
            this.components = new System.ComponentModel.Container();
            this.picFoto = new System.Windows.Forms.PictureBox();
            this.lblNombre = new System.Windows.Forms.Label();
            this.lblResultado = new System.Windows.Forms.Label();
            this.lblObservacion = new System.Windows.Forms.Label();
            this.lblUcp = new System.Windows.Forms.Label();
            this.lblControlador = new System.Windows.Forms.Label();
            this.timerStandBy = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picFoto)).BeginInit();
            this.SuspendLayout();
            // 
            // picFoto
            // 
            this.picFoto.Location = new System.Drawing.Point(12, 20);
            this.picFoto.Name = "picFoto";
            this.picFoto.Size = new System.Drawing.Size(240, 240);
            this.picFoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFoto.TabIndex = 0;
            this.picFoto.TabStop = false;
            // 
            // lblNombre
            // 
            this.lblNombre.Font = new System.Drawing.Font("Microsoft Sans Serif", 28F, System.Drawing.FontStyle.Bold);
            this.lblNombre.Location = new System.Drawing.Point(270, 20);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(510, 90);
            this.lblNombre.TabIndex = 1;
            // 
            // lblResultado
            // 
            this.lblResultado.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold);
            this.lblResultado.Location = new System.Drawing.Point(270, 120);
            this.lblResultado.Name = "lblResultado";
            this.lblResultado.Size = new System.Drawing.Size(510, 60);
            this.lblResultado.TabIndex = 2;
            this.lblResultado.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblObservacion
            // 
            this.lblObservacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular);
            this.lblObservacion.Location = new System.Drawing.Point(270, 190);
            this.lblObservacion.Name = "lblObservacion";
            this.lblObservacion.Size = new System.Drawing.Size(510, 80);
            this.lblObservacion.TabIndex = 3;
            // 
            // lblUcp
            // 
            this.lblUcp.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.lblUcp.Location = new System.Drawing.Point(270, 280);
            this.lblUcp.Name = "lblUcp";
            this.lblUcp.Size = new System.Drawing.Size(510, 40);
            this.lblUcp.TabIndex = 4;
            // 
            // lblControlador
            // 
            this.lblControlador.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular);
            this.lblControlador.Location = new System.Drawing.Point(270, 330);
            this.lblControlador.Name = "lblControlador";
            this.lblControlador.Size = new System.Drawing.Size(510, 40);
            this.lblControlador.TabIndex = 5;
            // 
            // timerStandBy
            // 
            this.timerStandBy.Tick += new System.EventHandler(this.timerStandBy_Tick);
            // 
            // frmVisor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 390);
            this.Controls.Add(this.lblControlador);
            this.Controls.Add(this.lblUcp);
            this.Controls.Add(this.lblObservacion);
            this.Controls.Add(this.lblResultado);
            this.Controls.Add(this.lblNombre);
            this.Controls.Add(this.picFoto);
            this.Name = "frmVisor";
            this.Text = "Visor";
            ((System.ComponentModel.ISupportInitialize)(this.picFoto)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox picFoto;
        private System.Windows.Forms.Label lblNombre;
        private System.Windows.Forms.Label lblResultado;
        private System.Windows.Forms.Label lblObservacion;
        private System.Windows.Forms.Label lblUcp;
        private System.Windows.Forms.Label lblControlador;
        private System.Windows.Forms.Timer timerStandBy;
    }
}
