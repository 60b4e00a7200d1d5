/*
 * Shows a detailed access-control log in a grid and exports the same query to an Excel file. On
 * load it fills the access and controller combo boxes and runs the query once. Each refresh or
 * export rebuilds the filter strings from the check boxes and combos, then calls
 * CP_Browse_CD_ES_Log with the date range, the client id and those strings. The check box handlers
 * enable the matching inputs and keep the access and controller filters exclusive by setting
 * Filtro_Tipo_Filtro to "A", "C" or empty, which both query methods read. The client picker fills
 * the disabled person text box that both query methods parse.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CapaLogica_CSCAVisor;
using Clientes = CapaEntidades_CSCAVisor.Clientes;

namespace CaldaLia
{
    public partial class frmRptDetallado : Form
    {
        //Variables generales
        string Filtro_TipoEntSal,Filtro_Resultado,Filtro_Accesos,Filtro_Controladores;

        //Variables de filtro
        string Filtro_Tipo_Filtro = "";
        /// <summary>
        /// Client id sent to the query; 0 when the person filter is off. TryParse writes it
        /// directly, so a failed parse also leaves 0 here before the early return.
        /// </summary>
        Int32 Id_Cliente = 0;

        //Instancias de logica
        CD_Controladores ObjLogicaControladores = new CD_Controladores();
        CD_Accesos ObjLogicaAccesos = new CD_Accesos();

        /// <summary>
        /// Shared by cargarRpt and exportarExcel for the log query.
        /// </summary>
        Cd_Es ObjLogicaCD_ES = new Cd_Es();

        public frmRptDetallado()
        {
            InitializeComponent();
        }

        //EVENTOS 
        private void frmRptDetallado_Load(object sender, EventArgs e)
        {
            // Combos and dates must be set before cargarRpt reads them. At first load only the
            // date filter is checked, so the query gets today's range, "ES", an empty result
            // filter and client 0.
            inicializar();
            cargarRpt();
        }

        //FUNCIONES
        private void inicializar()
        {
            cargarFechas();
            cargarControladores();
            cargarAccesos();
        }

        private void cargarFechas()
        {
            // Both pickers get the current date and time; the date check box handler repeats this
            // when it is re-checked.
            dtpFecha_Desde.Value = System.DateTime.Now;
            dtpFecha_Hasta.Value = System.DateTime.Now;
        }

        private void cargarControladores()
        {
            // DataSource is set first; ValueMember then decides what SelectedValue returns, and
            // that value becomes the controller filter string in both query methods.
            cmbControlador.DataSource = ObjLogicaControladores.TraerTodosControladores();
            cmbControlador.ValueMember = "Id_Controlador";
            cmbControlador.DisplayMember = "Descripcion";
        }

        private void cargarAccesos()
        {
            cmbAcceso.DataSource = ObjLogicaAccesos.TraerTodosAccesos();
            cmbAcceso.ValueMember = "Id_Acceso";
            cmbAcceso.DisplayMember = "Descripcion";
        }
        
        private void cargarRpt() 
        {
            // Rows are added by hand below, and Rows.Clear is only allowed on an unbound grid, so
            // the DataSource is cleared first.
            dgvReporteDetallado.DataSource = null;
            dgvReporteDetallado.Rows.Clear();

            // Example: filter checked with "Salidas" chosen gives "S"; filter off gives "ES". The
            // handler selects "Entradas" when the box is checked, so SelectedItem is set whenever
            // this branch runs.
            if (chkFiltroPorTipoEntradaSalida.Checked)
            {
                if (cmbTipoEntradaSalida.SelectedItem.ToString() == "Entradas")
                {
                    Filtro_TipoEntSal = "E";
                }
                else 
                {
                    Filtro_TipoEntSal = "S";
                }
            }
            else 
            {
                Filtro_TipoEntSal = "ES";
            }
            
            if (chkFiltroResultadoSatisfactorioErroneo.Checked)
            { 
                // Any item other than "Satisfactorios" maps to "E"; an empty string means no
                // result filter.
                if(cmbResultadoSatisfactorioErroneo.SelectedItem.ToString() == "Satisfactorios"){
                    Filtro_Resultado = "S";
                }else{
                        Filtro_Resultado = "E";
                }
            }
            else 
            {
                Filtro_Resultado ="";
            }

            // Filtro_Tipo_Filtro is set only by the two check box handlers, so at most one of the
            // access and controller strings is non-empty. Example: access checked with an item
            // whose Id_Acceso is 3 gives Filtro_Accesos "3" and Filtro_Controladores "".
            if (Filtro_Tipo_Filtro == "A" && chkFiltroPorAcceso.Checked)
            {
                Filtro_Accesos = cmbAcceso.SelectedValue.ToString();
            }
            else 
            {
                Filtro_Accesos = "";
            }

            if (Filtro_Tipo_Filtro == "C" && chkFiltroPorControlador.Checked)
            {
                Filtro_Controladores = cmbControlador.SelectedValue.ToString();
            }
            else 
            {
                Filtro_Controladores = "";
            }

            if (chkFiltroPorPersona.Checked)
            {
                // The text must hold one integer id. An empty text, or a comma-separated list such
                // as 12,15, is refused.
                if (!Int32.TryParse(txtFiltroPorPersona.Text, out Id_Cliente))
                {
                    MessageBox.Show("No se seleccionó ningun cliente");
                    return;
                }
            }
            else 
            {
                Id_Cliente = 0;
            }

            // The date pickers are always passed; with the date filter off they hold 1900-01-01
            // through the current moment.
            DataTable tabla = ObjLogicaCD_ES.CP_Browse_CD_ES_Log(dtpFecha_Desde.Value,dtpFecha_Hasta.Value,Id_Cliente,Filtro_TipoEntSal,Filtro_Resultado,Filtro_Tipo_Filtro,Filtro_Accesos,Filtro_Controladores);

            // Copies by position: table column i goes to grid column i in the Designer order,
            // Codigo through Controlador. The result therefore needs at least 16 columns in that
            // order. Every value is stored as its string form.
            foreach (DataRow fila in tabla.Rows)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(dgvReporteDetallado);
                row.Cells[0].Value = fila[0].ToString();
                row.Cells[1].Value = fila[1].ToString();
                row.Cells[2].Value = fila[2].ToString();
                row.Cells[3].Value = fila[3].ToString();
                row.Cells[4].Value = fila[4].ToString();
                row.Cells[5].Value = fila[5].ToString();
                row.Cells[6].Value = fila[6].ToString();
                row.Cells[7].Value = fila[7].ToString();
                row.Cells[8].Value = fila[8].ToString();
                row.Cells[9].Value = fila[9].ToString();
                row.Cells[10].Value = fila[10].ToString();
                row.Cells[11].Value = fila[11].ToString();
                row.Cells[12].Value = fila[12].ToString();
                row.Cells[13].Value = fila[13].ToString();
                row.Cells[14].Value = fila[14].ToString();
                row.Cells[15].Value = fila[15].ToString();
                
                dgvReporteDetallado.Rows.Add(row);
            }
        }

        //EVENTOS           
        private void btnActualizar_Click(object sender, EventArgs e)
        {
            cargarRpt();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Handlers
        /// <summary>
        /// Checking one of the access and controller boxes disables the other, so only one kind of
        /// filter is active. Unchecking re-enables the other box and clears Filtro_Tipo_Filtro. The
        /// other box is normally already unchecked here, so setting its Checked to false does not
        /// raise its handler.
        /// </summary>
        private void chkFiltroPorControlador_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFiltroPorControlador.Checked)
            {
                cmbControlador.Enabled = true;
                chkFiltroPorAcceso.Checked = false;
                chkFiltroPorAcceso.Enabled = false;
                Filtro_Tipo_Filtro = "C";
            }
            else 
            {
                cmbControlador.Enabled = false;
                chkFiltroPorAcceso.Checked = false;
                chkFiltroPorAcceso.Enabled = true;
                Filtro_Tipo_Filtro = "";
            }
        }

        private void chkFiltroPorAcceso_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFiltroPorAcceso.Checked)
            {
                cmbAcceso.Enabled = true;
                chkFiltroPorControlador.Checked = false;
                chkFiltroPorControlador.Enabled = false;
                Filtro_Tipo_Filtro = "A";
            }
            else 
            {
                cmbAcceso.Enabled = false;
                chkFiltroPorControlador.Checked = false;
                chkFiltroPorControlador.Enabled = true;
                Filtro_Tipo_Filtro = "";
            }
        }

        private void chkFiltroResultadoSatisfactorioErroneo_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFiltroResultadoSatisfactorioErroneo.Checked){
                cmbResultadoSatisfactorioErroneo.Enabled = true;
                // Preselecting an item keeps SelectedItem from being null when cargarRpt or
                // exportarExcel reads it.
                cmbResultadoSatisfactorioErroneo.SelectedItem = "Satisfactorios";
            }else{
                    cmbResultadoSatisfactorioErroneo.Enabled = false;
            }
        }

        private void chkFiltroPorTipoEntradaSalida_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFiltroPorTipoEntradaSalida.Checked){
                cmbTipoEntradaSalida.Enabled = true;
                // Same reason as the result filter: both query methods read SelectedItem without a
                // null check.
                cmbTipoEntradaSalida.SelectedItem = "Entradas";
            }else{
                    cmbTipoEntradaSalida.Enabled = false;
            }
        }

        private void chkFiltroPorPersona_CheckedChanged(object sender, EventArgs e)
        {
            // Only the picker button is toggled. The text box stays disabled and keeps its text,
            // which the query methods ignore while this box is unchecked.
            if (chkFiltroPorPersona.Checked)
            {
                btnSeleccionarPersona.Enabled = true;
            }
            else 
            {
                btnSeleccionarPersona.Enabled = false;
            }
        }

        private void chkFiltroPorFecha_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFiltroPorFecha.Checked)
            {
                // Re-checking resets both pickers to now, dropping any range chosen earlier.
                dtpFecha_Desde.Enabled = true;
                dtpFecha_Hasta.Enabled = true;
                dtpFecha_Desde.Value = System.DateTime.Now;
                dtpFecha_Hasta.Value = System.DateTime.Now;
            }
            else 
            {
                dtpFecha_Desde.Enabled = false;
                dtpFecha_Hasta.Enabled = false;
                // With the filter off the pickers are disabled but still supply a range, from
                // 1900-01-01 to the current moment.
                dtpFecha_Desde.Value = new DateTime(1900, 1, 1);
                dtpFecha_Hasta.Value = System.DateTime.Now;
            }
        }
        #endregion

        private void btnExportarExcel_Click(object sender, EventArgs e)
        {
            exportarExcel();
        }

        private void exportarExcel()
        {
            // Builds the same filters as cargarRpt. The export queries again instead of reading
            // the grid, so the file follows the current controls even if the grid was not
            // refreshed.
            if (chkFiltroPorTipoEntradaSalida.Checked)
            {
                if (cmbTipoEntradaSalida.SelectedItem.ToString() == "Entradas")
                {
                    Filtro_TipoEntSal = "E";
                }
                else 
                {
                    Filtro_TipoEntSal = "S";
                }
            }
            else 
            {
                Filtro_TipoEntSal = "ES";
            }
            
            if (chkFiltroResultadoSatisfactorioErroneo.Checked)
            { 
                if(cmbResultadoSatisfactorioErroneo.SelectedItem.ToString() == "Satisfactorios"){
                    Filtro_Resultado = "S";
                }else{
                        Filtro_Resultado = "E";
                }
            }
            else 
            {
                Filtro_Resultado ="";
            }

            if (Filtro_Tipo_Filtro == "A" && chkFiltroPorAcceso.Checked)
            {
                Filtro_Accesos = cmbAcceso.SelectedValue.ToString(); 
            }
            else 
            {
                Filtro_Accesos = "";
            }

            if (Filtro_Tipo_Filtro == "C" && chkFiltroPorControlador.Checked)
            {   
                Filtro_Controladores = cmbControlador.SelectedValue.ToString();
            }
            else 
            {
                Filtro_Controladores = "";
            }
            if (chkFiltroPorPersona.Checked)
            {
                if (!Int32.TryParse(txtFiltroPorPersona.Text, out Id_Cliente))
                {
                    MessageBox.Show("No se seleccionó ningun cliente");
                    return;
                }
            }
            else 
            {
                Id_Cliente = 0;
            }
            string Fecha;
            // The format yyyyMMdd_HHmm gives eight date digits, an underscore and four time digits
            // after the file name prefix.
            Fecha = System.DateTime.Now.ToString("yyyyMMdd_HHmm");
            saveFileDialogExcel.FileName = "Reporte_Control_Acceso_" + Fecha + ".xlsx";
            if (saveFileDialogExcel.ShowDialog() == DialogResult.OK)
            {
                ArchExcel objArchExcel = new CapaLogica_CSCAVisor.ArchExcel();
                String NombrePlanilla = "Reporte_CaldaLia";
                // Names of 31 or more characters are cut to their first 30; the current
                // 16-character name passes unchanged.
                if (NombrePlanilla.Length >= 31)
                {
                    NombrePlanilla = NombrePlanilla.Substring(0, 30);
                }
                DataTable tabla = ObjLogicaCD_ES.CP_Browse_CD_ES_Log(dtpFecha_Desde.Value, dtpFecha_Hasta.Value, Id_Cliente, Filtro_TipoEntSal, Filtro_Resultado, Filtro_Tipo_Filtro, Filtro_Accesos, Filtro_Controladores);
                objArchExcel.guardarArchivoExcel(
                    tabla,
                    NombrePlanilla,
                    saveFileDialogExcel.FileName);
                // The file is already written at this point; only an OK result passes the saved
                // path to Process.Start.
                frmAbrirArchivo formulario = new frmAbrirArchivo();
                if (formulario.ShowDialog() == DialogResult.OK)
                {
                    System.Diagnostics.Process.Start(saveFileDialogExcel.FileName);
                }
                formulario.Dispose();
            }
        }

        private void btnSeleccionarPersona_Click(object sender, EventArgs e)
        {
            frmClientes formulario = new frmClientes();

            // The dialog is owned by this form. On OK the selected ids are joined with commas; a
            // single client gives a bare id that the query methods can parse. An empty list leaves
            // the text unchanged. Cancel shows a message and keeps the old text.
            if (formulario.ShowDialog(this) == DialogResult.OK)
            {
                List<Clientes> ObjListaClientesSeleccionados = formulario.ObjListaClientesSeleccionadosRetorno;
                if (ObjListaClientesSeleccionados.Count() > 0)
                {
                    txtFiltroPorPersona.Text = "";
                    foreach (Clientes itemSeleccionado in ObjListaClientesSeleccionados) 
                    {
                        if (txtFiltroPorPersona.Text == "")
                        {
                            txtFiltroPorPersona.Text += itemSeleccionado.Id_Cliente;
                        }
                        else 
                        {
                            txtFiltroPorPersona.Text += "," + itemSeleccionado.Id_Cliente;
                        }
                    }
                } 
            }         
            else 
            {     
                MessageBox.Show("No se seleccionó ningun cliente");
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after its result has been read.
            formulario.Dispose();
        }
    }
}
