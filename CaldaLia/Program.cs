using System;
using System.Windows.Forms;

namespace CaldaLia
{
    static class Program
    {
        /// <summary>
        /// Punto de entrada: abre la pantalla de ingresos y egresos.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmIngresosEgresos());
        }
    }
}
