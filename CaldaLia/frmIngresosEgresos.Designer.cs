namespace CaldaLia
{
    partial class frmIngresosEgresos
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

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIngresosEgresos));
            this.dgvIngresos = new System.Windows.Forms.DataGridView();
            this.Fecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Apellido_Nombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Resultado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Observacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UCP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Controlador = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Foto = new System.Windows.Forms.DataGridViewImageColumn();
            this.Id_Cliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvEgresos = new System.Windows.Forms.DataGridView();
            this.Fecha_Salida = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Apellido_Nombre_Salida = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Resultado_Salida = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Observacion_Salida = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ucp_Salida = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Controlador_Salida = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Foto_Salida = new System.Windows.Forms.DataGridViewImageColumn();
            this.Id_Cliente_Salida = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblIngresos = new System.Windows.Forms.Label();
            this.lblEgresos = new System.Windows.Forms.Label();
            this.timerIngreso = new System.Windows.Forms.Timer(this.components);
            this.timerEgreso = new System.Windows.Forms.Timer(this.components);
            this.btnRptLog = new System.Windows.Forms.Button();
            this.btnRptResumen = new System.Windows.Forms.Button();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.btnRptDetallado = new System.Windows.Forms.Button();
            this.btnAdmin = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIngresos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEgresos)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvIngresos
            // 
            this.dgvIngresos.AllowUserToAddRows = false;
            this.dgvIngresos.AllowUserToDeleteRows = false;
            this.dgvIngresos.AllowUserToResizeColumns = false;
            this.dgvIngresos.AllowUserToResizeRows = false;
            this.dgvIngresos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvIngresos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvIngresos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvIngresos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Fecha,
            this.Apellido_Nombre,
            this.Resultado,
            this.Observacion,
            this.UCP,
            this.Controlador,
            this.Foto,
            this.Id_Cliente});
            this.dgvIngresos.Location = new System.Drawing.Point(12, 45);
            this.dgvIngresos.Name = "dgvIngresos";
            this.dgvIngresos.ReadOnly = true;
            this.dgvIngresos.RowTemplate.Height = 20;
            this.dgvIngresos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvIngresos.ShowEditingIcon = false;
            this.dgvIngresos.Size = new System.Drawing.Size(849, 157);
            this.dgvIngresos.TabIndex = 1;
            this.dgvIngresos.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvIngresos_CellClick);
            // 
            // Fecha
            // 
            this.Fecha.DataPropertyName = "Fecha";
            this.Fecha.HeaderText = "Fecha";
            this.Fecha.Name = "Fecha";
            this.Fecha.ReadOnly = true;
            this.Fecha.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Apellido_Nombre
            // 
            this.Apellido_Nombre.DataPropertyName = "Apellido_Nombre";
            this.Apellido_Nombre.HeaderText = "Apellido y Nombre";
            this.Apellido_Nombre.Name = "Apellido_Nombre";
            this.Apellido_Nombre.ReadOnly = true;
            this.Apellido_Nombre.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Resultado
            // 
            this.Resultado.DataPropertyName = "Resultado";
            this.Resultado.HeaderText = "Resultado";
            this.Resultado.Name = "Resultado";
            this.Resultado.ReadOnly = true;
            this.Resultado.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Observacion
            // 
            this.Observacion.HeaderText = "Observacion";
            this.Observacion.Name = "Observacion";
            this.Observacion.ReadOnly = true;
            this.Observacion.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // UCP
            // 
            this.UCP.HeaderText = "U.C.P.";
            this.UCP.Name = "UCP";
            this.UCP.ReadOnly = true;
            this.UCP.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Controlador
            // 
            this.Controlador.DataPropertyName = "Controlador";
            this.Controlador.HeaderText = "Controlador";
            this.Controlador.Name = "Controlador";
            this.Controlador.ReadOnly = true;
            this.Controlador.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Foto
            // 
            this.Foto.DataPropertyName = "Foto";
            this.Foto.HeaderText = "Foto";
            this.Foto.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Stretch;
            this.Foto.Name = "Foto";
            this.Foto.ReadOnly = true;
            // 
            // Id_Cliente
            // 
            this.Id_Cliente.HeaderText = "Id_Cliente";
            this.Id_Cliente.Name = "Id_Cliente";
            this.Id_Cliente.ReadOnly = true;
            this.Id_Cliente.Visible = false;
            // 
            // dgvEgresos
            // 
            this.dgvEgresos.AllowUserToAddRows = false;
            this.dgvEgresos.AllowUserToDeleteRows = false;
            this.dgvEgresos.AllowUserToResizeColumns = false;
            this.dgvEgresos.AllowUserToResizeRows = false;
            this.dgvEgresos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvEgresos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvEgresos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEgresos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Fecha_Salida,
            this.Apellido_Nombre_Salida,
            this.Resultado_Salida,
            this.Observacion_Salida,
            this.Ucp_Salida,
            this.Controlador_Salida,
            this.Foto_Salida,
            this.Id_Cliente_Salida});
            this.dgvEgresos.Location = new System.Drawing.Point(12, 237);
            this.dgvEgresos.Name = "dgvEgresos";
            this.dgvEgresos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvEgresos.Size = new System.Drawing.Size(849, 158);
            this.dgvEgresos.TabIndex = 2;
            this.dgvEgresos.Visible = false;
            this.dgvEgresos.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEgresos_CellClick);
            // 
            // Fecha_Salida
            // 
            this.Fecha_Salida.HeaderText = "Fecha";
            this.Fecha_Salida.Name = "Fecha_Salida";
            this.Fecha_Salida.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Apellido_Nombre_Salida
            // 
            this.Apellido_Nombre_Salida.HeaderText = "Apellido y Nombre";
            this.Apellido_Nombre_Salida.Name = "Apellido_Nombre_Salida";
            this.Apellido_Nombre_Salida.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Resultado_Salida
            // 
            this.Resultado_Salida.HeaderText = "Resultado";
            this.Resultado_Salida.Name = "Resultado_Salida";
            this.Resultado_Salida.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Observacion_Salida
            // 
            this.Observacion_Salida.HeaderText = "Observacion";
            this.Observacion_Salida.Name = "Observacion_Salida";
            this.Observacion_Salida.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Ucp_Salida
            // 
            this.Ucp_Salida.HeaderText = "U.C.P.";
            this.Ucp_Salida.Name = "Ucp_Salida";
            // 
            // Controlador_Salida
            // 
            this.Controlador_Salida.HeaderText = "Controlador";
            this.Controlador_Salida.Name = "Controlador_Salida";
            this.Controlador_Salida.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Foto_Salida
            // 
            this.Foto_Salida.HeaderText = "Foto";
            this.Foto_Salida.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Stretch;
            this.Foto_Salida.Name = "Foto_Salida";
            this.Foto_Salida.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Foto_Salida.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Id_Cliente_Salida
            // 
            this.Id_Cliente_Salida.HeaderText = "Id_Cliente";
            this.Id_Cliente_Salida.Name = "Id_Cliente_Salida";
            this.Id_Cliente_Salida.Visible = false;
            // 
            // lblIngresos
            // 
            this.lblIngresos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblIngresos.AutoSize = true;
            this.lblIngresos.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIngresos.Location = new System.Drawing.Point(12, 13);
            this.lblIngresos.Name = "lblIngresos";
            this.lblIngresos.Size = new System.Drawing.Size(139, 29);
            this.lblIngresos.TabIndex = 3;
            this.lblIngresos.Text = "INGRESOS";
            // 
            // lblEgresos
            // 
            this.lblEgresos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEgresos.AutoSize = true;
            this.lblEgresos.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEgresos.Location = new System.Drawing.Point(12, 205);
            this.lblEgresos.Name = "lblEgresos";
            this.lblEgresos.Size = new System.Drawing.Size(131, 29);
            this.lblEgresos.TabIndex = 4;
            this.lblEgresos.Text = "EGRESOS";
            this.lblEgresos.Visible = false;
            // 
            // timerIngreso
            // 
            this.timerIngreso.Interval = 1000;
            this.timerIngreso.Tick += new System.EventHandler(this.timerIngreso_Tick);
            // 
            // timerEgreso
            // 
            this.timerEgreso.Interval = 3000;
            this.timerEgreso.Tick += new System.EventHandler(this.timerEgreso_Tick);
            // 
            // btnRptLog
            // 
            this.btnRptLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRptLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnRptLog.Image = global::CaldaLia.Properties.Resources.icono_log;
            this.btnRptLog.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRptLog.Location = new System.Drawing.Point(243, 414);
            this.btnRptLog.Name = "btnRptLog";
            this.btnRptLog.Size = new System.Drawing.Size(150, 35);
            this.btnRptLog.TabIndex = 6;
            this.btnRptLog.Text = "Rpt. &Log";
            this.btnRptLog.UseVisualStyleBackColor = true;
            this.btnRptLog.Click += new System.EventHandler(this.btnRptLog_Click);
            // 
            // btnRptResumen
            // 
            this.btnRptResumen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRptResumen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnRptResumen.Image = global::CaldaLia.Properties.Resources.icono_reporte;
            this.btnRptResumen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRptResumen.Location = new System.Drawing.Point(555, 414);
            this.btnRptResumen.Name = "btnRptResumen";
            this.btnRptResumen.Size = new System.Drawing.Size(150, 35);
            this.btnRptResumen.TabIndex = 5;
            this.btnRptResumen.Text = "Rpt. R&esumen";
            this.btnRptResumen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRptResumen.UseVisualStyleBackColor = true;
            this.btnRptResumen.Click += new System.EventHandler(this.btnRptResumen_Click);
            // 
            // btnCerrar
            // 
            this.btnCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCerrar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnCerrar.Image = global::CaldaLia.Properties.Resources.icono_cancelar;
            this.btnCerrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCerrar.Location = new System.Drawing.Point(711, 414);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(150, 35);
            this.btnCerrar.TabIndex = 0;
            this.btnCerrar.Text = "&Cerrar";
            this.btnCerrar.UseVisualStyleBackColor = true;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // btnRptDetallado
            // 
            this.btnRptDetallado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRptDetallado.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnRptDetallado.Image = global::CaldaLia.Properties.Resources.icono_reporte;
            this.btnRptDetallado.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRptDetallado.Location = new System.Drawing.Point(399, 414);
            this.btnRptDetallado.Name = "btnRptDetallado";
            this.btnRptDetallado.Size = new System.Drawing.Size(150, 35);
            this.btnRptDetallado.TabIndex = 7;
            this.btnRptDetallado.Text = "&Rpt. Detallado";
            this.btnRptDetallado.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRptDetallado.UseVisualStyleBackColor = true;
            this.btnRptDetallado.Click += new System.EventHandler(this.btnRptDetallado_Click);
            // 
            // btnAdmin
            // 
            this.btnAdmin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdmin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btnAdmin.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdmin.Location = new System.Drawing.Point(12, 414);
            this.btnAdmin.Name = "btnAdmin";
            this.btnAdmin.Size = new System.Drawing.Size(104, 35);
            this.btnAdmin.TabIndex = 8;
            this.btnAdmin.Text = "Configuración";
            this.btnAdmin.UseVisualStyleBackColor = true;
            this.btnAdmin.Click += new System.EventHandler(this.btnAdmin_Click);
            // 
            // frmIngresosEgresos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(873, 461);
            this.Controls.Add(this.btnAdmin);
            this.Controls.Add(this.btnRptDetallado);
            this.Controls.Add(this.btnRptLog);
            this.Controls.Add(this.btnRptResumen);
            this.Controls.Add(this.lblEgresos);
            this.Controls.Add(this.lblIngresos);
            this.Controls.Add(this.dgvEgresos);
            this.Controls.Add(this.dgvIngresos);
            this.Controls.Add(this.btnCerrar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmIngresosEgresos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ingresos y Egresos";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmIngresosEgresos_FormClosing);
            this.Load += new System.EventHandler(this.frmIngresosEgresos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvIngresos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEgresos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCerrar;
        private System.Windows.Forms.DataGridView dgvIngresos;
        private System.Windows.Forms.DataGridView dgvEgresos;
        private System.Windows.Forms.Label lblIngresos;
        private System.Windows.Forms.Label lblEgresos;
        private System.Windows.Forms.Timer timerIngreso;
        private System.Windows.Forms.Timer timerEgreso;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fecha;
        private System.Windows.Forms.DataGridViewTextBoxColumn Apellido_Nombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn Resultado;
        private System.Windows.Forms.DataGridViewTextBoxColumn Observacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn UCP;
        private System.Windows.Forms.DataGridViewTextBoxColumn Controlador;
        private System.Windows.Forms.DataGridViewImageColumn Foto;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id_Cliente;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fecha_Salida;
        private System.Windows.Forms.DataGridViewTextBoxColumn Apellido_Nombre_Salida;
        private System.Windows.Forms.DataGridViewTextBoxColumn Resultado_Salida;
        private System.Windows.Forms.DataGridViewTextBoxColumn Observacion_Salida;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ucp_Salida;
        private System.Windows.Forms.DataGridViewTextBoxColumn Controlador_Salida;
        private System.Windows.Forms.DataGridViewImageColumn Foto_Salida;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id_Cliente_Salida;
        private System.Windows.Forms.Button btnRptResumen;
        private System.Windows.Forms.Button btnRptLog;
        private System.Windows.Forms.Button btnRptDetallado;
        private System.Windows.Forms.Button btnAdmin;
    }
}
