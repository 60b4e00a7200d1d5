/*
 * Plain data object for one controller record: an integer identifier and a description string,
 * stored in private fields and exposed through properties without validation.
 */
namespace CapaEntidades_CSCAVisor
{
    public class CD_Controladores
    {

        private int id_Controlador;

        public int Id_Controlador
        {
            get { return id_Controlador; }
            set { id_Controlador = value; }
        }


        private string descripcion;

        public string Descripcion
        {
            get { return descripcion; }
            set { descripcion = value; }
        }

    }
}
