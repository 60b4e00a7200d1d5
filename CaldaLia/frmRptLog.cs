/*
 * Shows the CD_Log report for a chosen date. Load sets the picker to now and loads once.
 * Actualizar reloads for whatever date the picker holds.
 */
using System;
using System.Windows.Forms;
using CapaLogica_CSCAVisor;

namespace CaldaLia
{
    /// <summary>
    /// Líneas de CD_Log de la fecha elegida.
    /// </summary>
    public partial class frmRptLog : Form
    {
        CD_Log ObjLogicaCD_Log = new CD_Log();

        public frmRptLog()
        {
            InitializeComponent();
        }

        private void frmRptLog_Load(object sender, EventArgs e)
        {
            dtpFecha.Value = System.DateTime.Now;
            cargarRpt();
        }

        private void cargarRpt()
        {
            // The picker's Value carries the time of day too, and Rpt_Log receives it unchanged.
            dgvLog.DataSource = ObjLogicaCD_Log.Rpt_Log(dtpFecha.Value);
        }

        private void btnActualizar_Click(object sender, EventArgs e)
        {
            cargarRpt();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
