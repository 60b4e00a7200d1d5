namespace CaldaLia
{
    partial class frmRptDetallado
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptDetallado));
            this.dgvReporteDetallado = new System.Windows.Forms.DataGridView();
            this.chkFiltroPorPersona = new System.Windows.Forms.CheckBox();
            this.chkFiltroPorFecha = new System.Windows.Forms.CheckBox();
            this.chkFiltroPorTipoEntradaSalida = new System.Windows.Forms.CheckBox();
            this.chkFiltroResultadoSatisfactorioErroneo = new System.Windows.Forms.CheckBox();
            this.chkFiltroPorAcceso = new System.Windows.Forms.CheckBox();
            this.chkFiltroPorControlador = new System.Windows.Forms.CheckBox();
            this.gbFiltros = new System.Windows.Forms.GroupBox();
            this.btnSeleccionarPersona = new System.Windows.Forms.Button();
            this.txtFiltroPorPersona = new System.Windows.Forms.TextBox();
            this.lblFecha_Hasta = new System.Windows.Forms.Label();
            this.dtpFecha_Hasta = new System.Windows.Forms.DateTimePicker();
            this.lblFecha_Desde = new System.Windows.Forms.Label();
            this.dtpFecha_Desde = new System.Windows.Forms.DateTimePicker();
            this.cmbControlador = new System.Windows.Forms.ComboBox();
            this.cmbAcceso = new System.Windows.Forms.ComboBox();
            this.cmbResultadoSatisfactorioErroneo = new System.Windows.Forms.ComboBox();
            this.cmbTipoEntradaSalida = new System.Windows.Forms.ComboBox();
            this.saveFileDialogExcel = new System.Windows.Forms.SaveFileDialog();
            this.btnExportarExcel = new System.Windows.Forms.Button();
            this.btnActualizar = new System.Windows.Forms.Button();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.Codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Origen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Credencial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pers_Cod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pers_Nro_Socio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pers_Nombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pers_Categ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Hora = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Resultado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Observacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Id_Acceso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Acceso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Id_Controlador = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Controlador = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReporteDetallado)).BeginInit();
            this.gbFiltros.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvReporteDetallado
            // 
            this.dgvReporteDetallado.AllowUserToAddRows = false;
            this.dgvReporteDetallado.AllowUserToDeleteRows = false;
            this.dgvReporteDetallado.AllowUserToResizeRows = false;
            this.dgvReporteDetallado.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvReporteDetallado.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvReporteDetallado.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Codigo,
            this.Tipo,
            this.Origen,
            this.Credencial,
            this.Pers_Cod,
            this.Pers_Nro_Socio,
            this.Pers_Nombre,
            this.Pers_Categ,
            this.Fecha,
            this.Hora,
            this.Resultado,
            this.Observacion,
            this.Id_Acceso,
            this.Acceso,
            this.Id_Controlador,
            this.Controlador});
            this.dgvReporteDetallado.Location = new System.Drawing.Point(12, 181);
            this.dgvReporteDetallado.Name = "dgvReporteDetallado";
            this.dgvReporteDetallado.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvReporteDetallado.Size = new System.Drawing.Size(1183, 322);
            this.dgvReporteDetallado.TabIndex = 5;
            // 
            // chkFiltroPorPersona
            // 
            this.chkFiltroPorPersona.AutoSize = true;
            this.chkFiltroPorPersona.Location = new System.Drawing.Point(6, 42);
            this.chkFiltroPorPersona.Name = "chkFiltroPorPersona";
            this.chkFiltroPorPersona.Size = new System.Drawing.Size(96, 17);
            this.chkFiltroPorPersona.TabIndex = 6;
            this.chkFiltroPorPersona.Text = "Filtrar Persona:";
            this.chkFiltroPorPersona.UseVisualStyleBackColor = true;
            this.chkFiltroPorPersona.CheckedChanged += new System.EventHandler(this.chkFiltroPorPersona_CheckedChanged);
            // 
            // chkFiltroPorFecha
            // 
            this.chkFiltroPorFecha.AutoSize = true;
            this.chkFiltroPorFecha.Checked = true;
            this.chkFiltroPorFecha.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFiltroPorFecha.Location = new System.Drawing.Point(6, 19);
            this.chkFiltroPorFecha.Name = "chkFiltroPorFecha";
            this.chkFiltroPorFecha.Size = new System.Drawing.Size(87, 17);
            this.chkFiltroPorFecha.TabIndex = 7;
            this.chkFiltroPorFecha.Text = "Filtrar Fecha:";
            this.chkFiltroPorFecha.UseVisualStyleBackColor = true;
            this.chkFiltroPorFecha.CheckedChanged += new System.EventHandler(this.chkFiltroPorFecha_CheckedChanged);
            // 
            // chkFiltroPorTipoEntradaSalida
            // 
            this.chkFiltroPorTipoEntradaSalida.AutoSize = true;
            this.chkFiltroPorTipoEntradaSalida.Location = new System.Drawing.Point(6, 65);
            this.chkFiltroPorTipoEntradaSalida.Name = "chkFiltroPorTipoEntradaSalida";
            this.chkFiltroPorTipoEntradaSalida.Size = new System.Drawing.Size(123, 17);
            this.chkFiltroPorTipoEntradaSalida.TabIndex = 8;
            this.chkFiltroPorTipoEntradaSalida.Text = "Filtrar Tipo (Ent/Sal):";
            this.chkFiltroPorTipoEntradaSalida.UseVisualStyleBackColor = true;
            this.chkFiltroPorTipoEntradaSalida.CheckedChanged += new System.EventHandler(this.chkFiltroPorTipoEntradaSalida_CheckedChanged);
            // 
            // chkFiltroResultadoSatisfactorioErroneo
            // 
            this.chkFiltroResultadoSatisfactorioErroneo.AutoSize = true;
            this.chkFiltroResultadoSatisfactorioErroneo.Location = new System.Drawing.Point(6, 88);
            this.chkFiltroResultadoSatisfactorioErroneo.Name = "chkFiltroResultadoSatisfactorioErroneo";
            this.chkFiltroResultadoSatisfactorioErroneo.Size = new System.Drawing.Size(161, 17);
            this.chkFiltroResultadoSatisfactorioErroneo.TabIndex = 9;
            this.chkFiltroResultadoSatisfactorioErroneo.Text = "Filtrar Resultado (Satisf/Err.):";
            this.chkFiltroResultadoSatisfactorioErroneo.UseVisualStyleBackColor = true;
            this.chkFiltroResultadoSatisfactorioErroneo.CheckedChanged += new System.EventHandler(this.chkFiltroResultadoSatisfactorioErroneo_CheckedChanged);
            // 
            // chkFiltroPorAcceso
            // 
            this.chkFiltroPorAcceso.AutoSize = true;
            this.chkFiltroPorAcceso.Location = new System.Drawing.Point(6, 111);
            this.chkFiltroPorAcceso.Name = "chkFiltroPorAcceso";
            this.chkFiltroPorAcceso.Size = new System.Drawing.Size(93, 17);
            this.chkFiltroPorAcceso.TabIndex = 10;
            this.chkFiltroPorAcceso.Text = "Filtrar Acceso:";
            this.chkFiltroPorAcceso.UseVisualStyleBackColor = true;
            this.chkFiltroPorAcceso.CheckedChanged += new System.EventHandler(this.chkFiltroPorAcceso_CheckedChanged);
            // 
            // chkFiltroPorControlador
            // 
            this.chkFiltroPorControlador.AutoSize = true;
            this.chkFiltroPorControlador.Location = new System.Drawing.Point(6, 134);
            this.chkFiltroPorControlador.Name = "chkFiltroPorControlador";
            this.chkFiltroPorControlador.Size = new System.Drawing.Size(111, 17);
            this.chkFiltroPorControlador.TabIndex = 11;
            this.chkFiltroPorControlador.Text = "Filtrar Controlador:";
            this.chkFiltroPorControlador.UseVisualStyleBackColor = true;
            this.chkFiltroPorControlador.CheckedChanged += new System.EventHandler(this.chkFiltroPorControlador_CheckedChanged);
            // 
            // gbFiltros
            // 
            this.gbFiltros.Controls.Add(this.btnSeleccionarPersona);
            this.gbFiltros.Controls.Add(this.txtFiltroPorPersona);
            this.gbFiltros.Controls.Add(this.lblFecha_Hasta);
            this.gbFiltros.Controls.Add(this.dtpFecha_Hasta);
            this.gbFiltros.Controls.Add(this.lblFecha_Desde);
            this.gbFiltros.Controls.Add(this.dtpFecha_Desde);
            this.gbFiltros.Controls.Add(this.cmbControlador);
            this.gbFiltros.Controls.Add(this.cmbAcceso);
            this.gbFiltros.Controls.Add(this.cmbResultadoSatisfactorioErroneo);
            this.gbFiltros.Controls.Add(this.cmbTipoEntradaSalida);
            this.gbFiltros.Controls.Add(this.chkFiltroPorControlador);
            this.gbFiltros.Controls.Add(this.chkFiltroPorPersona);
            this.gbFiltros.Controls.Add(this.chkFiltroPorAcceso);
            this.gbFiltros.Controls.Add(this.chkFiltroPorFecha);
            this.gbFiltros.Controls.Add(this.chkFiltroResultadoSatisfactorioErroneo);
            this.gbFiltros.Controls.Add(this.chkFiltroPorTipoEntradaSalida);
            this.gbFiltros.Location = new System.Drawing.Point(12, 12);
            this.gbFiltros.Name = "gbFiltros";
            this.gbFiltros.Size = new System.Drawing.Size(550, 163);
            this.gbFiltros.TabIndex = 12;
            this.gbFiltros.TabStop = false;
            this.gbFiltros.Text = "Filtros";
            // 
            // btnSeleccionarPersona
            // 
            this.btnSeleccionarPersona.Enabled = false;
            this.btnSeleccionarPersona.Location = new System.Drawing.Point(506, 39);
            this.btnSeleccionarPersona.Name = "btnSeleccionarPersona";
            this.btnSeleccionarPersona.Size = new System.Drawing.Size(29, 20);
            this.btnSeleccionarPersona.TabIndex = 22;
            this.btnSeleccionarPersona.Text = "...";
            this.btnSeleccionarPersona.UseVisualStyleBackColor = true;
            this.btnSeleccionarPersona.Click += new System.EventHandler(this.btnSeleccionarPersona_Click);
            // 
            // txtFiltroPorPersona
            // 
            this.txtFiltroPorPersona.Enabled = false;
            this.txtFiltroPorPersona.Location = new System.Drawing.Point(187, 39);
            this.txtFiltroPorPersona.Name = "txtFiltroPorPersona";
            this.txtFiltroPorPersona.Size = new System.Drawing.Size(313, 20);
            this.txtFiltroPorPersona.TabIndex = 21;
            // 
            // lblFecha_Hasta
            // 
            this.lblFecha_Hasta.AutoSize = true;
            this.lblFecha_Hasta.Location = new System.Drawing.Point(369, 20);
            this.lblFecha_Hasta.Name = "lblFecha_Hasta";
            this.lblFecha_Hasta.Size = new System.Drawing.Size(38, 13);
            this.lblFecha_Hasta.TabIndex = 19;
            this.lblFecha_Hasta.Text = "Hasta:";
            // 
            // dtpFecha_Hasta
            // 
            this.dtpFecha_Hasta.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFecha_Hasta.Location = new System.Drawing.Point(416, 16);
            this.dtpFecha_Hasta.Name = "dtpFecha_Hasta";
            this.dtpFecha_Hasta.Size = new System.Drawing.Size(119, 20);
            this.dtpFecha_Hasta.TabIndex = 18;
            // 
            // lblFecha_Desde
            // 
            this.lblFecha_Desde.AutoSize = true;
            this.lblFecha_Desde.Location = new System.Drawing.Point(184, 20);
            this.lblFecha_Desde.Name = "lblFecha_Desde";
            this.lblFecha_Desde.Size = new System.Drawing.Size(41, 13);
            this.lblFecha_Desde.TabIndex = 17;
            this.lblFecha_Desde.Text = "Desde:";
            // 
            // dtpFecha_Desde
            // 
            this.dtpFecha_Desde.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFecha_Desde.Location = new System.Drawing.Point(231, 16);
            this.dtpFecha_Desde.Name = "dtpFecha_Desde";
            this.dtpFecha_Desde.Size = new System.Drawing.Size(119, 20);
            this.dtpFecha_Desde.TabIndex = 16;
            // 
            // cmbControlador
            // 
            this.cmbControlador.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbControlador.Enabled = false;
            this.cmbControlador.FormattingEnabled = true;
            this.cmbControlador.Location = new System.Drawing.Point(187, 130);
            this.cmbControlador.Name = "cmbControlador";
            this.cmbControlador.Size = new System.Drawing.Size(348, 21);
            this.cmbControlador.TabIndex = 15;
            // 
            // cmbAcceso
            // 
            this.cmbAcceso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAcceso.Enabled = false;
            this.cmbAcceso.FormattingEnabled = true;
            this.cmbAcceso.Location = new System.Drawing.Point(187, 107);
            this.cmbAcceso.Name = "cmbAcceso";
            this.cmbAcceso.Size = new System.Drawing.Size(348, 21);
            this.cmbAcceso.TabIndex = 14;
            // 
            // cmbResultadoSatisfactorioErroneo
            // 
            this.cmbResultadoSatisfactorioErroneo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbResultadoSatisfactorioErroneo.Enabled = false;
            this.cmbResultadoSatisfactorioErroneo.FormattingEnabled = true;
            this.cmbResultadoSatisfactorioErroneo.Items.AddRange(new object[] {
            "Satisfactorios",
            "Errorneos"});
            this.cmbResultadoSatisfactorioErroneo.Location = new System.Drawing.Point(187, 84);
            this.cmbResultadoSatisfactorioErroneo.Name = "cmbResultadoSatisfactorioErroneo";
            this.cmbResultadoSatisfactorioErroneo.Size = new System.Drawing.Size(348, 21);
            this.cmbResultadoSatisfactorioErroneo.TabIndex = 13;
            // 
            // cmbTipoEntradaSalida
            // 
            this.cmbTipoEntradaSalida.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoEntradaSalida.Enabled = false;
            this.cmbTipoEntradaSalida.FormattingEnabled = true;
            this.cmbTipoEntradaSalida.Items.AddRange(new object[] {
            "Entradas",
            "Salidas"});
            this.cmbTipoEntradaSalida.Location = new System.Drawing.Point(187, 61);
            this.cmbTipoEntradaSalida.Name = "cmbTipoEntradaSalida";
            this.cmbTipoEntradaSalida.Size = new System.Drawing.Size(348, 21);
            this.cmbTipoEntradaSalida.TabIndex = 12;
            // 
            // btnExportarExcel
            // 
            this.btnExportarExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportarExcel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnExportarExcel.Image = global::CaldaLia.Properties.Resources.icono_excel_2;
            this.btnExportarExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportarExcel.Location = new System.Drawing.Point(889, 509);
            this.btnExportarExcel.Name = "btnExportarExcel";
            this.btnExportarExcel.Size = new System.Drawing.Size(150, 40);
            this.btnExportarExcel.TabIndex = 21;
            this.btnExportarExcel.Text = "&Exportar";
            this.btnExportarExcel.UseVisualStyleBackColor = true;
            this.btnExportarExcel.Click += new System.EventHandler(this.btnExportarExcel_Click);
            // 
            // btnActualizar
            // 
            this.btnActualizar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnActualizar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnActualizar.Image = global::CaldaLia.Properties.Resources.icono_resetear;
            this.btnActualizar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnActualizar.Location = new System.Drawing.Point(568, 132);
            this.btnActualizar.Name = "btnActualizar";
            this.btnActualizar.Size = new System.Drawing.Size(150, 40);
            this.btnActualizar.TabIndex = 20;
            this.btnActualizar.Text = "&Actualizar";
            this.btnActualizar.UseVisualStyleBackColor = true;
            this.btnActualizar.Click += new System.EventHandler(this.btnActualizar_Click);
            // 
            // btnCerrar
            // 
            this.btnCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCerrar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnCerrar.Image = global::CaldaLia.Properties.Resources.icono_cancelar;
            this.btnCerrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCerrar.Location = new System.Drawing.Point(1045, 509);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(150, 40);
            this.btnCerrar.TabIndex = 4;
            this.btnCerrar.Text = "&Cerrar";
            this.btnCerrar.UseVisualStyleBackColor = true;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // Codigo
            // 
            this.Codigo.HeaderText = "Codigo";
            this.Codigo.Name = "Codigo";
            this.Codigo.Width = 50;
            // 
            // Tipo
            // 
            this.Tipo.HeaderText = "Tipo";
            this.Tipo.Name = "Tipo";
            // 
            // Origen
            // 
            this.Origen.HeaderText = "Origen";
            this.Origen.Name = "Origen";
            // 
            // Credencial
            // 
            this.Credencial.HeaderText = "Credencial";
            this.Credencial.Name = "Credencial";
            // 
            // Pers_Cod
            // 
            this.Pers_Cod.HeaderText = "Pers_Cod";
            this.Pers_Cod.Name = "Pers_Cod";
            this.Pers_Cod.Width = 70;
            // 
            // Pers_Nro_Socio
            // 
            this.Pers_Nro_Socio.HeaderText = "Pers_Nro_Socio";
            this.Pers_Nro_Socio.Name = "Pers_Nro_Socio";
            // 
            // Pers_Nombre
            // 
            this.Pers_Nombre.HeaderText = "Pers_Nombre";
            this.Pers_Nombre.Name = "Pers_Nombre";
            // 
            // Pers_Categ
            // 
            this.Pers_Categ.HeaderText = "Pers_Categ";
            this.Pers_Categ.Name = "Pers_Categ";
            // 
            // Fecha
            // 
            this.Fecha.HeaderText = "Fecha";
            this.Fecha.Name = "Fecha";
            // 
            // Hora
            // 
            this.Hora.HeaderText = "Hora";
            this.Hora.Name = "Hora";
            this.Hora.Width = 50;
            // 
            // Resultado
            // 
            this.Resultado.HeaderText = "Resultado";
            this.Resultado.Name = "Resultado";
            this.Resultado.Width = 70;
            // 
            // Observacion
            // 
            this.Observacion.HeaderText = "Observacion";
            this.Observacion.Name = "Observacion";
            this.Observacion.Width = 200;
            // 
            // Id_Acceso
            // 
            this.Id_Acceso.HeaderText = "Id_Acceso";
            this.Id_Acceso.Name = "Id_Acceso";
            this.Id_Acceso.Width = 70;
            // 
            // Acceso
            // 
            this.Acceso.HeaderText = "Acceso";
            this.Acceso.Name = "Acceso";
            // 
            // Id_Controlador
            // 
            this.Id_Controlador.HeaderText = "Id_Controlador";
            this.Id_Controlador.Name = "Id_Controlador";
            this.Id_Controlador.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Id_Controlador.Width = 50;
            // 
            // Controlador
            // 
            this.Controlador.HeaderText = "Controlador";
            this.Controlador.Name = "Controlador";
            // 
            // frmRptDetallado
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1207, 561);
            this.ControlBox = false;
            this.Controls.Add(this.btnExportarExcel);
            this.Controls.Add(this.gbFiltros);
            this.Controls.Add(this.dgvReporteDetallado);
            this.Controls.Add(this.btnActualizar);
            this.Controls.Add(this.btnCerrar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRptDetallado";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reporte Control de Acceso Detallado";
            this.Load += new System.EventHandler(this.frmRptDetallado_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvReporteDetallado)).EndInit();
            this.gbFiltros.ResumeLayout(false);
            this.gbFiltros.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvReporteDetallado;
        private System.Windows.Forms.Button btnCerrar;
        private System.Windows.Forms.CheckBox chkFiltroPorPersona;
        private System.Windows.Forms.CheckBox chkFiltroPorFecha;
        private System.Windows.Forms.CheckBox chkFiltroPorTipoEntradaSalida;
        private System.Windows.Forms.CheckBox chkFiltroResultadoSatisfactorioErroneo;
        private System.Windows.Forms.CheckBox chkFiltroPorAcceso;
        private System.Windows.Forms.CheckBox chkFiltroPorControlador;
        private System.Windows.Forms.GroupBox gbFiltros;
        private System.Windows.Forms.Button btnActualizar;
        private System.Windows.Forms.Label lblFecha_Hasta;
        private System.Windows.Forms.DateTimePicker dtpFecha_Hasta;
        private System.Windows.Forms.Label lblFecha_Desde;
        private System.Windows.Forms.DateTimePicker dtpFecha_Desde;
        private System.Windows.Forms.ComboBox cmbControlador;
        private System.Windows.Forms.ComboBox cmbAcceso;
        private System.Windows.Forms.ComboBox cmbResultadoSatisfactorioErroneo;
        private System.Windows.Forms.ComboBox cmbTipoEntradaSalida;
        private System.Windows.Forms.Button btnSeleccionarPersona;
        private System.Windows.Forms.TextBox txtFiltroPorPersona;
        private System.Windows.Forms.Button btnExportarExcel;
        private System.Windows.Forms.SaveFileDialog saveFileDialogExcel;
        private System.Windows.Forms.DataGridViewTextBoxColumn Codigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Origen;
        private System.Windows.Forms.DataGridViewTextBoxColumn Credencial;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pers_Cod;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pers_Nro_Socio;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pers_Nombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pers_Categ;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fecha;
        private System.Windows.Forms.DataGridViewTextBoxColumn Hora;
        private System.Windows.Forms.DataGridViewTextBoxColumn Resultado;
        private System.Windows.Forms.DataGridViewTextBoxColumn Observacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id_Acceso;
        private System.Windows.Forms.DataGridViewTextBoxColumn Acceso;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id_Controlador;
        private System.Windows.Forms.DataGridViewTextBoxColumn Controlador;
    }
}
