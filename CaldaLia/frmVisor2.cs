using System.Windows.Forms;

namespace CaldaLia
{
    /// <summary>
    /// Visor en dos mitades, cada una con su propio frmVisor: la pantalla 1 arriba y la 2 abajo.
    /// </summary>
    public partial class frmVisor2 : Form
    {
        private frmVisor[] ObjPantallas;

        public frmVisor2()
        {
            InitializeComponent();
            ObjPantallas = new frmVisor[] { crearPantalla(pnlPantalla1), crearPantalla(pnlPantalla2) };
        }

        private static frmVisor crearPantalla(Panel pContenedor)
        {
            frmVisor ObjPantalla = new frmVisor();
            ObjPantalla.TopLevel = false;
            ObjPantalla.FormBorderStyle = FormBorderStyle.None;
            ObjPantalla.Dock = DockStyle.Fill;
            pContenedor.Controls.Add(ObjPantalla);
            ObjPantalla.Show();
            return ObjPantalla;
        }

        /// <summary>
        /// pPantalla 1 llena la mitad de arriba y 2 la de abajo.
        /// </summary>
        public void actualizarDatos(CapaEntidades_CSCAVisor.Cd_Es pMovimiento, int pPantalla)
        {
            ObjPantallas[pPantalla - 1].actualizarDatos(pMovimiento);
        }
    }
}
