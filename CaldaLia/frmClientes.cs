/*
 * Lets the user search people by name and hand one chosen row back to the caller. Buscar binds the
 * grid to the logic layer's results for the typed text. Aceptar copies the selected bound rows
 * into the public list and sets DialogResult to OK. Cancelar sets Cancel and leaves the list
 * untouched.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CaldaLia
{
    /// <summary>
    /// Búsqueda de personas por nombre. Aceptar devuelve la fila elegida en
    /// ObjListaClientesSeleccionadosRetorno (una sola: el reporte filtra por un Id_Cliente).
    /// </summary>
    public partial class frmClientes : Form
    {
        public List<CapaEntidades_CSCAVisor.Clientes> ObjListaClientesSeleccionadosRetorno = new List<CapaEntidades_CSCAVisor.Clientes>();

        CapaLogica_CSCAVisor.Clientes ObjLogicaClientes = new CapaLogica_CSCAVisor.Clientes();

        public frmClientes()
        {
            InitializeComponent();
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            dgvClientes.DataSource = ObjLogicaClientes.BuscarClientes("Razon_Social", 0, txtNombre.Text, "");
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // Clearing first keeps rows from an earlier Aceptar from accumulating. Because
            // MultiSelect is off, the list ends with one row or none.
            ObjListaClientesSeleccionadosRetorno.Clear();
            foreach (DataGridViewRow fila in dgvClientes.SelectedRows)
            {
                ObjListaClientesSeleccionadosRetorno.Add((CapaEntidades_CSCAVisor.Clientes)fila.DataBoundItem);
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
