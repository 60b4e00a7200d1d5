/*
 * Shows access-control movements in two grids, entries always and exits only when Tipo_Acceso is
 * "ES", and adds new rows as they appear in the data layer. Load protects the config sections,
 * reads the settings into fields, sizes the grids and records the newest entry id as a starting
 * watermark. It then starts the polling timers. Each tick asks Cd_Es for the newest id, fetches
 * the ids after the watermark, and builds one row per movement with a photo. Entry rows are also
 * sent to one or two visor windows. A password-gated admin button lets the config file be edited
 * in Notepad or exported in plain text, and it reprotects the file after editing.
 */
using CapaLogica_CSCAVisor;
using CaldaLia.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CaldaLia
{
    public partial class frmIngresosEgresos : Form
    {
        #region Declaraciones

        /// <summary>
        /// Opened once when the form is built and read only by cargarConfiguraciones. A key missing
        /// from appSettings makes its Settings[...] lookup return null, so the .Value read there
        /// throws.
        /// </summary>
        System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        CapaLogica_CSCAVisor.Cd_Es ObjLogicaCdEs = new CapaLogica_CSCAVisor.Cd_Es();

        /// <summary>
        /// Only one of Id_Accesos and Id_Controladores is filled, chosen by
        /// Tipo_Filtro_Vista_PorAcceso_PorControlador. The other stays null but is still passed to
        /// every Cd_Es and CD_Controladores query.
        /// </summary>
        private string Id_Accesos;
        private string Id_Controladores;
        private string TipoAcceso;
        private string Tipo_Filtro_Vista_PorAcceso_PorControlador;

        /// <summary>
        /// Watermarks holding the id of the last movement shown in each grid. Zero on the exit side
        /// means no exit has been shown yet, and timerEgreso_Tick reads it that way.
        /// </summary>
        int Ult_Id_Es_Ingreso = 0;
        int Ult_Id_Es_Egreso = 0;

        /// <summary>
        /// Only the visor field that matches Cant_Visores is created in Load. The other stays null,
        /// and the ticks pick the visor with the same switch so they never touch the null one.
        /// </summary>
        private Boolean Flag_Utiliza_Visor = false;
        private int Cant_Visores = 0;
        private frmVisor ObjVisor1;
        private frmVisor2 ObjVisor2;

        /// <summary>
        /// The position of a controller in this list, not its id, decides which half of frmVisor2
        /// receives a movement. Reordering what TraerControladores returns changes the routing.
        /// </summary>
        private List<int> Controladores = new List<int>();

        private Boolean Flag_GenerarSonidoAccesoOK = false;
        private Boolean Flag_GenerarSonidoAccesoERROR = false;

        #endregion

        public frmIngresosEgresos()
        {
            InitializeComponent();
        }

        // ==========================================================
        //   ASEGURAR PROTECCIÓN
        // ==========================================================
        static void EnsureConfigProtected()
        {
            // Opens its own Configuration instance, separate from the config field, and applies
            // the same provider to both sections.
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            ProtectIfNeeded(config, "appSettings", "DataProtectionConfigurationProvider");
            ProtectIfNeeded(config, "connectionStrings", "DataProtectionConfigurationProvider");
        }

        static void ProtectIfNeeded(Configuration config, string sectionName, string provider)
        {
            // A section absent from the file comes back null and is skipped without error.
            var section = config.GetSection(sectionName);
            if (section == null) return;

            var info = section.SectionInformation;

            // A section that is already protected or is locked is left as it is, so repeated
            // startups do not re-encrypt or rewrite the file.
            if (!info.IsProtected && !info.IsLocked)
            {
                info.ProtectSection(provider);
                // ForceSave makes Save write the section even though no setting value changed.
                // RefreshSection then makes later ConfigurationManager reads load it again from
                // disk.
                info.ForceSave = true;

                config.Save(ConfigurationSaveMode.Full);
                ConfigurationManager.RefreshSection(sectionName);
            }
        }

        // ==========================================================
        //   DIAGNÓSTICO VISUAL
        // ==========================================================
        void DiagnosticoConfigVisual()
        {
            Configuration cfg = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Reports the protection state and the decrypted values read through a fresh
            // Configuration. The ?. operators print an empty value for a missing key instead of
            // throwing.
            bool appProt = cfg.AppSettings.SectionInformation.IsProtected;
            bool conProt = cfg.ConnectionStrings.SectionInformation.IsProtected;

            MessageBox.Show(
                $"appSettings protegida: {appProt}\n" +
                $"connectionStrings protegida: {conProt}",
                "Diagnóstico de configuración");

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine("Valores leídos del archivo:");
            sb.AppendLine("Tipo_Acceso: " + cfg.AppSettings.Settings["Tipo_Acceso"]?.Value);
            sb.AppendLine("Flag_Utiliza_Visor: " + cfg.AppSettings.Settings["Flag_Utiliza_Visor"]?.Value);
            sb.AppendLine("Cant_Visores: " + cfg.AppSettings.Settings["Cant_Visores"]?.Value);
            sb.AppendLine("Tiempo_Seg_Visor: " + cfg.AppSettings.Settings["Tiempo_Seg_Visor"]?.Value);
            sb.AppendLine("Id_Accesos: " + cfg.AppSettings.Settings["Id_Accesos"]?.Value);
            sb.AppendLine("Id_Controladores: " + cfg.AppSettings.Settings["Id_Controladores"]?.Value);

            MessageBox.Show(sb.ToString(), "Valores desencriptados");
        }


        private void frmIngresosEgresos_Load(object sender, EventArgs e)
        {
            // The steps run in this order: protect the file, load the settings, set the title, lay
            // out, take the watermark, start the entry timer, open the visors and load the
            // controller list. The settings must be loaded before any of the later steps use the
            // filter or ids.
            CD_Controladores ObjCDControladores = new CD_Controladores();

            EnsureConfigProtected();   // ← protección automática funciona acá

            cargarConfiguraciones();

            // Any filter value other than "A" is treated as per-controller, both here and in
            // cargarConfiguraciones.
            if (Tipo_Filtro_Vista_PorAcceso_PorControlador == "A")
            {
                this.Text = System.Windows.Forms.Application.ProductName + " - " + System.Windows.Forms.Application.ProductVersion + ". ACCESOS: " + Id_Accesos;
            }
            else
            {
                this.Text = System.Windows.Forms.Application.ProductName + " - " + System.Windows.Forms.Application.ProductVersion + ". CONTROLADORES: " + Id_Controladores;
            }

            // The grid heights come from the Cerrar button's top edge at load time. For example,
            // with Y = 414, each grid in "ES" mode gets (414 − 80) / 2 = 167 px, while in
            // entries-only mode the entry grid gets 414 − 50 = 364 px.
            int PosicionInicialBtnCerrar = btnCerrar.Location.Y;

            if (TipoAcceso == "ES")
            {
                // ingresos y egresos
                lblEgresos.Visible = true;
                dgvEgresos.Visible = true;
                // The exit timer is enabled only here, so in any mode other than "ES" exits are
                // never polled. Its interval is 3 s, against 1 s for entries.
                timerEgreso.Enabled = true;

                // ingresos 50%
                dgvIngresos.Size = new Size(dgvIngresos.Size.Width, (PosicionInicialBtnCerrar - 80) / 2);

                // egresos 50%
                dgvEgresos.Size = new Size(dgvEgresos.Size.Width, (PosicionInicialBtnCerrar - 80) / 2);
            }
            else
            {
                // sólo ingresos
                dgvIngresos.Size = new Size(dgvIngresos.Size.Width, (PosicionInicialBtnCerrar - 50));
            }

            // Starting the entry watermark at the newest existing entry means movements already on
            // record are not listed. Only those that arrive after the form opens are shown.
            Ult_Id_Es_Ingreso = ObjLogicaCdEs.Traer_Id_UltimoMovimiento("E", Tipo_Filtro_Vista_PorAcceso_PorControlador, Id_Controladores, Id_Accesos);

            timerIngreso.Enabled = true;

            if (Flag_Utiliza_Visor == true)
            {
                // The switch has no default branch, so a Cant_Visores other than 1 or 2 opens no
                // visor even when the flag is set.
                switch (Cant_Visores)
                {
                    case 1:
                        ObjVisor1 = new frmVisor();
                        ObjVisor1.Show();
                        break;

                    case 2:
                        ObjVisor2 = new frmVisor2();
                        ObjVisor2.Show();
                        break;
                }
            }

            // This is filled at the end of Load, but WinForms timer ticks run on the UI thread
            // only after Load returns, so the list is ready before the first tick routes a
            // movement.
            Controladores = ObjCDControladores.TraerControladores(Tipo_Filtro_Vista_PorAcceso_PorControlador, Id_Controladores, Id_Accesos);

        }

        private void cargarConfiguraciones()
        {
            // The filter value decides which id list is read next. Only the key that matches the
            // filter must be present.
            Tipo_Filtro_Vista_PorAcceso_PorControlador = config.AppSettings.Settings["Tipo_Filtro_Vista_PorAcceso_PorControlador"].Value;

            if (Tipo_Filtro_Vista_PorAcceso_PorControlador == "A")
            {
                Id_Accesos = config.AppSettings.Settings["Id_Accesos"].Value;
            }
            else
            {
                Id_Controladores = config.AppSettings.Settings["Id_Controladores"].Value;
            }

            TipoAcceso = config.AppSettings.Settings["Tipo_Acceso"].Value;

            // Only the exact text "S" turns a flag on. Any other value, including "s", leaves it
            // off.
            if (config.AppSettings.Settings["Flag_Utiliza_Visor"].Value == "S")
            {
                Flag_Utiliza_Visor = true;
            }
            else
            {
                Flag_Utiliza_Visor = false;
            }

            // Convert.ToInt32 throws on a non-numeric value, and that exception propagates out of
            // Load.
            Cant_Visores = Convert.ToInt32(config.AppSettings.Settings["Cant_Visores"].Value);

            if (config.AppSettings.Settings["Flag_GenerarSonidoAccesoOK"].Value == "S")
            {
                Flag_GenerarSonidoAccesoOK = true;
            }
            else
            {
                Flag_GenerarSonidoAccesoOK = false;
            }

            if (config.AppSettings.Settings["Flag_GenerarSonidoAccesoERROR"].Value == "S")
            {
                Flag_GenerarSonidoAccesoERROR = true;
            }
            else
            {
                Flag_GenerarSonidoAccesoERROR = false;
            }

        }

        private void btnRptResumen_Click(object sender, EventArgs e)
        {
            // Only the summary report receives the current filter and ids. The detailed and log
            // reports are opened without parameters.
            frmRptResumen ObjfrmRptResumen = new frmRptResumen(TipoAcceso, Tipo_Filtro_Vista_PorAcceso_PorControlador, Id_Accesos, Id_Controladores);
            ObjfrmRptResumen.Show();
        }

        private void btnRptDetallado_Click(object sender, EventArgs e)
        {
            frmRptDetallado ObjfrmRptDetallado = new frmRptDetallado();
            ObjfrmRptDetallado.Show();
        }

        private void btnRptLog_Click(object sender, EventArgs e)
        {
            frmRptLog ObjfrmRptLog = new frmRptLog();
            ObjfrmRptLog.Show();
        }


        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Stopping both timers keeps ticks from querying the data layer or updating the grids
        /// while the form is closing.
        /// </summary>
        private void frmIngresosEgresos_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (timerIngreso.Enabled == true)
            {
                timerIngreso.Enabled = false;
            }

            if (timerEgreso.Enabled == true)
            {
                timerEgreso.Enabled = false;
            }

        }

        private void timerIngreso_Tick(object sender, EventArgs e)
        {
            // Polls the newest entry id. Rows are built only when it differs from the watermark,
            // so an idle tick costs one query.
            int Ult_Id_Es_Ingreso_Aux = ObjLogicaCdEs.Traer_Id_UltimoMovimiento("E", Tipo_Filtro_Vista_PorAcceso_PorControlador, Id_Controladores, Id_Accesos);

            if (Ult_Id_Es_Ingreso_Aux != Ult_Id_Es_Ingreso)
            {

                // Asks for the entry ids that lie after the last one shown, up to the newest one,
                // with the same filter as the poll.
                List<int> Ingresos = ObjLogicaCdEs.TraerMovimientos("E", Ult_Id_Es_Ingreso, Ult_Id_Es_Ingreso_Aux, Tipo_Filtro_Vista_PorAcceso_PorControlador, Id_Controladores, Id_Accesos);

                foreach (int id in Ingresos)
                {
                    // The watermark advances with each id as it is handled, not once after the
                    // loop.
                    Ult_Id_Es_Ingreso = id;
                    CapaEntidades_CSCAVisor.Cd_Es objEntidadesCdES = ObjLogicaCdEs.TraerMovimiento(id);

                    // Cells are filled by position and must match the designer column order: 0
                    // Fecha, 1 name, 2 Resultado, 3 Observacion, 4 UCP, 5 Controlador, 6 Foto and
                    // 7 the hidden Id_Cliente. The CellClick handlers read positions 1 and 7.
                    DataGridViewRow fila = new DataGridViewRow();
                    fila.CreateCells(dgvIngresos);

                    fila.Height = 100;


                    fila.Cells[0].Style.Font = new Font(FontFamily.GenericSansSerif, 12, System.Drawing.FontStyle.Bold);
                    fila.Cells[0].Value = objEntidadesCdES.Fecha;

                    fila.Cells[1].Style.Font = new Font(FontFamily.GenericSansSerif, 10, System.Drawing.FontStyle.Bold);
                    fila.Cells[1].Value = objEntidadesCdES.Apellido_Nombre;

                    fila.Cells[2].Value = objEntidadesCdES.Resultado;
                    fila.Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    // Only the exact text "ERRONEO" gives a red cell and the error sound. Every
                    // other result gives green and the OK sound. The selection color matches so
                    // the color stays visible on a selected row.
                    if (objEntidadesCdES.Resultado == "ERRONEO")
                    {
                        if (Flag_GenerarSonidoAccesoERROR == true)
                        {
                            System.Media.SystemSounds.Exclamation.Play();
                        }

                        fila.Cells[2].Style.SelectionBackColor = Color.Red;
                        fila.Cells[2].Style.BackColor = Color.Red;
                    }
                    else
                    {
                        if (Flag_GenerarSonidoAccesoOK == true)
                        {
                            System.Media.SystemSounds.Hand.Play();
                        }

                        fila.Cells[2].Style.SelectionBackColor = Color.Green;
                        fila.Cells[2].Style.BackColor = Color.Green;
                    }


                    fila.Cells[3].Style.WrapMode = DataGridViewTriState.True;
                    fila.Cells[3].Value = objEntidadesCdES.Observacion;

                    fila.Cells[4].Style.Font = new Font(FontFamily.GenericSansSerif, 15, System.Drawing.FontStyle.Bold);
                    // Ucp is shown as a date in day-month-year order with dashes, not as a raw
                    // value.
                    fila.Cells[4].Value = objEntidadesCdES.Ucp.ToString("dd-MM-yyyy");

                    fila.Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    fila.Cells[5].Value = objEntidadesCdES.Controlador;

                    fila.Cells[7].Value = objEntidadesCdES.Id_Cliente;

                    // The photo is taken from the first source available: the stored client photo,
                    // then the file path held in Foto, then the local imgStandBy.jpg. A client id
                    // of zero or less goes straight to the placeholder.
                    byte[] arrayFoto = null;

                    if (objEntidadesCdES.Id_Cliente > 0)
                    {
                        if (ObjLogicaCdEs.Foto_Clientes_Fotos(objEntidadesCdES.Id_Cliente, out arrayFoto) == true)
                        {
                            // The MemoryStream is left open because a GDI+ image read from a
                            // stream needs that stream for the image's whole lifetime.
                            fila.Cells[6].Value = Image.FromStream(new MemoryStream(arrayFoto));
                        }
                        else
                        {
                            if (objEntidadesCdES.Foto != "" && File.Exists(objEntidadesCdES.Foto))
                            {
                                using (var stream = new FileStream(objEntidadesCdES.Foto, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                                {
                                    Image daImg = Image.FromStream(stream);
                                    // The stream is closed at the end of the using block, so the
                                    // cell receives a clone, and the image that was read from it
                                    // is released.
                                    fila.Cells[6].Value = daImg.Clone();
                                    daImg.Dispose();
                                }
                            }
                            else
                            {
                                // The relative path resolves against the process's current
                                // directory. Image.FromFile throws FileNotFoundException if the
                                // file is not there.
                                fila.Cells[6].Value = Image.FromFile("imgStandBy.jpg");
                            }
                        }
                    }
                    else
                    {
                        fila.Cells[6].Value = Image.FromFile("imgStandBy.jpg");
                    }

                    dgvIngresos.Rows.Add(fila);

                    // Disposing the row after Rows.Add releases the template object, while the
                    // grid keeps the row it added.
                    fila.Dispose();

                    // The grid is sorted by column 0 in descending order after every added row, so
                    // the newest Fecha value appears at the top.
                    dgvIngresos.Sort(dgvIngresos.Columns[0], ListSortDirection.Descending);

                    if (Flag_Utiliza_Visor == true)
                    {
                        switch (Cant_Visores)
                        {
                            case 1:

                                ObjVisor1.actualizarDatos(objEntidadesCdES);
                                break;

                            case 2:
                                {
                                    // For example, with Controladores = [7, 9, 12], a movement
                                    // from controller 12 has index 2, which is even, so it goes to
                                    // half 1. Controller 9 has index 1 and goes to half 2. A
                                    // controller missing from the list gives −1, and −1 % 2 is −1
                                    // in C#, so it goes to half 2.
                                    int lugarControlador = Controladores.FindIndex(x => x == objEntidadesCdES.Id_Controlador);

                                    if (lugarControlador % 2 == 0)
                                    {
                                        ObjVisor2.actualizarDatos(objEntidadesCdES, 1);
                                    }
                                    else
                                    {
                                        ObjVisor2.actualizarDatos(objEntidadesCdES, 2);
                                    }

                                    break;
                                }
                        }
                    }
                }
            }
        }

        private void timerEgreso_Tick(object sender, EventArgs e)
        {
            // Same polling as entries but with "S". It runs only when Load enabled timerEgreso.
            int Ult_Id_Es_Egreso_Aux = ObjLogicaCdEs.Traer_Id_UltimoMovimiento("S", Tipo_Filtro_Vista_PorAcceso_PorControlador, Id_Controladores, Id_Accesos);

            if (Ult_Id_Es_Egreso_Aux != Ult_Id_Es_Egreso)
            {
                // Every exit after the last one shown is listed, as for entries. On the first tick
                // none has been shown yet, and only the latest exit on record is listed.
                List<int> Egresos = ObjLogicaCdEs.TraerMovimientos("S", Ult_Id_Es_Egreso == 0 ? Ult_Id_Es_Egreso_Aux - 1 : Ult_Id_Es_Egreso, Ult_Id_Es_Egreso_Aux, Tipo_Filtro_Vista_PorAcceso_PorControlador, Id_Controladores, Id_Accesos);

                foreach (int id in Egresos)
                {
                    Ult_Id_Es_Egreso = id;
                    // Exit rows are built cell for cell like entry rows, but they are never sent
                    // to the visors.
                    CapaEntidades_CSCAVisor.Cd_Es objEntidadesCdES = ObjLogicaCdEs.TraerMovimiento(Ult_Id_Es_Egreso);


                    DataGridViewRow fila = new DataGridViewRow();
                    fila.CreateCells(dgvEgresos);

                    fila.Height = 100;

                    fila.Cells[0].Style.Font = new Font(FontFamily.GenericSansSerif, 12, System.Drawing.FontStyle.Bold);
                    fila.Cells[0].Value = objEntidadesCdES.Fecha;

                    fila.Cells[1].Style.Font = new Font(FontFamily.GenericSansSerif, 10, System.Drawing.FontStyle.Bold);
                    fila.Cells[1].Value = objEntidadesCdES.Apellido_Nombre;

                    fila.Cells[2].Value = objEntidadesCdES.Resultado;
                    fila.Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    if (objEntidadesCdES.Resultado == "ERRONEO")
                    {
                        if (Flag_GenerarSonidoAccesoERROR == true)
                        {
                            System.Media.SystemSounds.Exclamation.Play();
                        }

                        fila.Cells[2].Style.SelectionBackColor = Color.Red;
                        fila.Cells[2].Style.BackColor = Color.Red;
                    }
                    else
                    {
                        if (Flag_GenerarSonidoAccesoOK == true)
                        {
                            System.Media.SystemSounds.Hand.Play();
                        }

                        fila.Cells[2].Style.SelectionBackColor = Color.Green;
                        fila.Cells[2].Style.BackColor = Color.Green;
                    }

                    fila.Cells[3].Style.WrapMode = DataGridViewTriState.True;
                    fila.Cells[3].Value = objEntidadesCdES.Observacion;

                    fila.Cells[4].Style.Font = new Font(FontFamily.GenericSansSerif, 15, System.Drawing.FontStyle.Bold);
                    fila.Cells[4].Value = objEntidadesCdES.Ucp.ToString("dd-MM-yyyy");

                    fila.Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    fila.Cells[5].Value = objEntidadesCdES.Controlador;

                    fila.Cells[7].Value = objEntidadesCdES.Id_Cliente;

                    byte[] arrayFoto = null;

                    if (objEntidadesCdES.Id_Cliente > 0)
                    {
                        if (ObjLogicaCdEs.Foto_Clientes_Fotos(objEntidadesCdES.Id_Cliente, out arrayFoto) == true)
                        {
                            fila.Cells[6].Value = Image.FromStream(new MemoryStream(arrayFoto));
                        }
                        else
                        {
                            if (objEntidadesCdES.Foto != "" && File.Exists(objEntidadesCdES.Foto))
                            {
                                using (var stream = new FileStream(objEntidadesCdES.Foto, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                                {
                                    Image daImg = Image.FromStream(stream);
                                    fila.Cells[6].Value = daImg.Clone();
                                    daImg.Dispose();
                                }
                            }
                            else
                            {
                                fila.Cells[6].Value = Image.FromFile("imgStandBy.jpg");
                            }
                        }
                    }
                    else
                    {
                        fila.Cells[6].Value = Image.FromFile("imgStandBy.jpg");
                    }

                    dgvEgresos.Rows.Add(fila);

                    fila.Dispose();

                    // Sorting here applies only to the exit grid and, as on the entry side, runs
                    // after each row.
                    dgvEgresos.Sort(dgvEgresos.Columns[0], ListSortDirection.Descending);
                }
            }
        }

        private void dgvIngresos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click has RowIndex −1 and opens nothing.
            if (e.RowIndex < 0) return;

            DataGridViewRow fila = dgvIngresos.Rows[e.RowIndex];

            // The client id is read back from the hidden column 7. The dialog then lists that
            // client's movements for the day.
            int Id_Cliente = Convert.ToInt32(fila.Cells[7].FormattedValue);
            string NombreCliente = fila.Cells[1].FormattedValue.ToString();

            frmMovimientosDelDia ObjfrmMovimientosDelDia = new frmMovimientosDelDia(Id_Cliente, NombreCliente);
            // ShowDialog is modal, but WinForms timers still tick inside its message loop, so new
            // rows keep arriving while it is open.
            ObjfrmMovimientosDelDia.ShowDialog();

        }

        /// <summary>
        /// Same behavior as the entry-grid handler, applied to rows of the exit grid.
        /// </summary>
        private void dgvEgresos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            DataGridViewRow fila = dgvEgresos.Rows[e.RowIndex];

            int Id_Cliente = Convert.ToInt32(fila.Cells[7].FormattedValue);
            string NombreCliente = fila.Cells[1].FormattedValue.ToString();

            frmMovimientosDelDia ObjfrmMovimientosDelDia = new frmMovimientosDelDia(Id_Cliente, NombreCliente);
            ObjfrmMovimientosDelDia.ShowDialog();
        }

        private void btnAdmin_Click(object sender, EventArgs e)
        {
            // 1. Pedir clave
            string clave = PromptPassword("Modo Admin", "Ingrese la clave:");
            // PromptPassword returns null on Cancel or when the dialog is closed. OK with an empty
            // box returns "", and both are treated as a cancel.
            if (string.IsNullOrEmpty(clave)) return; // Canceló

            if (!AdminAuth.Verify(clave))
            {
                MessageBox.Show("Clave inválida.", "Admin", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // This instance is used only to unprotect the sections and to get the file path for
            // Notepad.
            var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            // 2. Preguntar qué opción quiere realizar
            var opcion = MessageBox.Show(
                "Sí = Editar (desproteger → abrir en Notepad → proteger)\n" +
                "No = Exportar copia en plano\n" +
                "Cancelar = salir",
                "Modo Admin",
                MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Question);

            if (opcion == DialogResult.Yes) // EDITAR
            {
                try
                {
                    // 3. Desproteger temporalmente
                    ConfigSecurity.Unprotect(config, "connectionStrings");
                    // Both sections stay in plain text on disk until they are protected again
                    // below or the catch branch handles the failure.
                    ConfigSecurity.Unprotect(config, "appSettings");

                    // 4. Abrir Notepad
                    var procInfo = System.Diagnostics.Process.Start("notepad.exe", $"\"{config.FilePath}\"");
                    // WaitForExit blocks the UI thread, so the grids and timers freeze until
                    // Notepad closes.
                    procInfo.WaitForExit(); // El programa espera a que cierren el notepad

                    // 5. Al volver, releer el archivo (que pudo haber cambiado)
                    var configAfterEdit = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

                    // 6. Volver a proteger y guardar los cambios ya editados
                    ConfigSecurity.Protect(configAfterEdit, "connectionStrings");
                    // The sections are protected on a Configuration reread after editing, because
                    // saving the earlier in-memory instance would write back the values read
                    // before the Notepad edit.
                    ConfigSecurity.Protect(configAfterEdit, "appSettings");

                    // Refreshing both sections makes later ConfigurationManager reads in this
                    // process use the saved file.
                    ConfigurationManager.RefreshSection("connectionStrings");
                    ConfigurationManager.RefreshSection("appSettings");

                    MessageBox.Show("Configuración protegida nuevamente.", "Admin", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception)
                {
                    // Si no se pudo volver a proteger la configuración editada,
                    // se ofrece reiniciar la aplicación para que la lea y la proteja.

                    var respuestaReinicio = MessageBox.Show(
                        "Se detectaron cambios en la configuración mientras estaba abierta.\n" +
                        "Para aplicar los cambios de forma segura es necesario cerrar y reiniciar la aplicación.\n\n" +
                        "¿Querés cerrar y reiniciar ahora?",
                        "Reinicio necesario",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning);

                    // Any exception in the edit block, whether it comes from unprotecting, Notepad
                    // or reprotecting, leads to this restart prompt.
                    if (respuestaReinicio == DialogResult.Yes)
                    {
                        Application.Restart();
                        // Application.Restart starts a new instance, and Environment.Exit then
                        // ends this process at once without running the closing handlers.
                        Environment.Exit(0); // Aseguramos cierre limpio del proceso
                    }
                    else
                    {
                        MessageBox.Show(
                            "La configuración quedó sin reproteger. Se recomienda reiniciar manualmente.",
                            "Advertencia",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                    }
                }
            }
            else if (opcion == DialogResult.No) // EXPORTAR COPIA EN PLANO
            {
                try
                {
                    // Any exception from the export is shown with its message, and the form keeps
                    // running.
                    ConfigSecurity.ExportPlainCopy();
                    MessageBox.Show("Copia en plano exportada correctamente.", "Admin", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error exportando la configuración: " + ex.Message, "Admin", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Si es Cancel, no hace nada.
        }


    string PromptPassword(string title = "Modo Admin", string message = "Ingrese la clave:")
        {
            // A dialog built in code for the password. Its result decides whether the typed text
            // or null is returned.
            Form prompt = new Form()
            {
                Width = 360,
                Height = 160,
                Text = title,
                StartPosition = FormStartPosition.CenterParent
            };

            Label lbl = new Label()
            {
                Left = 15,
                Top = 15,
                Text = message,
                AutoSize = true
            };

            TextBox txt = new TextBox()
            {
                Left = 15,
                Top = 40,
                Width = 310,
                UseSystemPasswordChar = true // oculta la clave
            };

            Button btnOk = new Button()
            {
                Text = "OK",
                Left = 165,
                Width = 75,
                Top = 75,
                DialogResult = DialogResult.OK
            };

            Button btnCancel = new Button()
            {
                Text = "Cancelar",
                Left = 250,
                Width = 75,
                Top = 75,
                DialogResult = DialogResult.Cancel
            };

            // Agregamos controles
            prompt.Controls.Add(lbl);
            prompt.Controls.Add(txt);
            prompt.Controls.Add(btnOk);
            prompt.Controls.Add(btnCancel);

            // Enter presses OK and Esc presses Cancel. Each button's DialogResult closes the modal
            // dialog with that result.
            prompt.AcceptButton = btnOk;
            prompt.CancelButton = btnCancel;

            return prompt.ShowDialog() == DialogResult.OK ? txt.Text : null;
        }
    }
}
