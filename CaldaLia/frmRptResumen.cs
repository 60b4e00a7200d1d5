/*
 * Shows a one-day summary grid. The constructor stores the access type, filter kind and the access
 * and controller id lists it is given. Load sets the date picker to now and fills the grid, and
 * the update button queries again with whatever date the picker then holds, while the four stored
 * values stay the same.
 */
using System;
using System.Windows.Forms;
using CapaLogica_CSCAVisor;

namespace CaldaLia
{
    /// <summary>
    /// Resumen del día por acceso y tipo, con el Tipo_Acceso y el filtro del visor.
    /// </summary>
    public partial class frmRptResumen : Form
    {
        private string TipoAcceso;
        private string TipoFiltro;
        private string Id_Accesos;
        private string Id_Controladores;

        Cd_Es ObjLogicaCD_ES = new Cd_Es();

        public frmRptResumen(string pTipoAcceso, string pTipoFiltro, string pId_Accesos, string pId_Controladores)
        {
            InitializeComponent();
            TipoAcceso = pTipoAcceso;
            TipoFiltro = pTipoFiltro;
            Id_Accesos = pId_Accesos;
            Id_Controladores = pId_Controladores;
        }

        private void frmRptResumen_Load(object sender, EventArgs e)
        {
            dtpFecha.Value = System.DateTime.Now;
            cargarRpt();
        }

        private void cargarRpt()
        {
            // The grid is rebound on every call, so the rows of a previous date are replaced
            // rather than added to.
            dgvResumen.DataSource = ObjLogicaCD_ES.CP_SCA_Rpt_Resumen(dtpFecha.Value, TipoAcceso, TipoFiltro, Id_Accesos, Id_Controladores);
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
