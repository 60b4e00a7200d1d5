using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CaldaLia
{
    /// <summary>
    /// Pantalla del visor: muestra en grande el último ingreso y, pasados Tiempo_Seg_Visor segundos
    /// sin otro ingreso, vuelve a la imagen de espera.
    /// </summary>
    public partial class frmVisor : Form
    {
        CapaLogica_CSCAVisor.Cd_Es ObjLogicaCdEs = new CapaLogica_CSCAVisor.Cd_Es();

        public frmVisor()
        {
            InitializeComponent();
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            timerStandBy.Interval = Convert.ToInt32(config.AppSettings.Settings["Tiempo_Seg_Visor"].Value) * 1000;
            standBy();
        }

        public void actualizarDatos(CapaEntidades_CSCAVisor.Cd_Es pMovimiento)
        {
            timerStandBy.Stop();

            lblNombre.Text = pMovimiento.Apellido_Nombre;
            lblResultado.Text = pMovimiento.Resultado;
            // Mismo criterio que la grilla: sólo "ERRONEO" va en rojo.
            lblResultado.BackColor = pMovimiento.Resultado == "ERRONEO" ? Color.Red : Color.Green;
            lblObservacion.Text = pMovimiento.Observacion;
            lblUcp.Text = "U.C.P.: " + pMovimiento.Ucp.ToString("dd-MM-yyyy");
            lblControlador.Text = pMovimiento.Controlador;
            picFoto.Image = traerFoto(pMovimiento);

            timerStandBy.Start();
        }

        /// <summary>
        /// La foto se elige como en la grilla: Clientes_Fotos, si no el archivo de Foto, si no la de espera.
        /// </summary>
        private Image traerFoto(CapaEntidades_CSCAVisor.Cd_Es pMovimiento)
        {
            byte[] arrayFoto = null;

            if (pMovimiento.Id_Cliente > 0)
            {
                if (ObjLogicaCdEs.Foto_Clientes_Fotos(pMovimiento.Id_Cliente, out arrayFoto) == true)
                {
                    return Image.FromStream(new MemoryStream(arrayFoto));
                }

                if (pMovimiento.Foto != "" && File.Exists(pMovimiento.Foto))
                {
                    using (var stream = new FileStream(pMovimiento.Foto, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (Image daImg = Image.FromStream(stream))
                    {
                        return (Image)daImg.Clone();
                    }
                }
            }

            return Image.FromFile("imgStandBy.jpg");
        }

        private void standBy()
        {
            lblNombre.Text = "";
            lblResultado.Text = "";
            lblResultado.BackColor = this.BackColor;
            lblObservacion.Text = "";
            lblUcp.Text = "";
            lblControlador.Text = "";
            picFoto.Image = Image.FromFile("imgStandBy.jpg");
        }

        private void timerStandBy_Tick(object sender, EventArgs e)
        {
            timerStandBy.Stop();
            standBy();
        }
    }
}
