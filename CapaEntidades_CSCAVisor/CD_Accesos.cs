/*
 * Plain data object pairing an integer identifier with a description string, each kept in a
 * private field behind an unchecked get/set property.
 */
namespace CapaEntidades_CSCAVisor
{
    public class CD_Accesos
    {

        private int id_Acceso;

        public int Id_Acceso
        {
            get { return id_Acceso; }
            set { id_Acceso = value; }
        }


        private string descripcion;

        public string Descripcion
        {
            get { return descripcion; }
            set { descripcion = value; }
        }
    }
}
