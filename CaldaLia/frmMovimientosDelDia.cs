/*
 * Shows one person's movements for the day. The constructor stores the id and displays the name.
 * Load, which runs later, uses that stored id to fetch both the extra-data text and the grid rows
 * from the Cd_Es logic object.
 */
using System;
using System.Windows.Forms;
using CapaLogica_CSCAVisor;

namespace CaldaLia
{
    /// <summary>
    /// Movimientos de hoy de una persona, con sus datos adicionales.
    /// </summary>
    public partial class frmMovimientosDelDia : Form
    {
        private int Id_Cliente;

        Cd_Es ObjLogicaCD_ES = new Cd_Es();

        public frmMovimientosDelDia(int pId_Cliente, string pNombreCliente)
        {
            InitializeComponent();
            Id_Cliente = pId_Cliente;
            lblNombreCliente.Text = pNombreCliente;
        }

        private void frmMovimientosDelDia_Load(object sender, EventArgs e)
        {
            lblDatosAdicionales.Text = ObjLogicaCD_ES.TraerDatosAdicionales(Id_Cliente);
            dgvMovimientos.DataSource = ObjLogicaCD_ES.MovimientosCliente_EnElDia(Id_Cliente);
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
