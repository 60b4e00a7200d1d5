using System;
using System.Windows.Forms;

namespace CaldaLia
{
    /// <summary>
    /// Pregunta si se abre el archivo exportado: Sí devuelve OK, No devuelve Cancel.
    /// </summary>
    public partial class frmAbrirArchivo : Form
    {
        public frmAbrirArchivo()
        {
            InitializeComponent();
        }
    }
}
