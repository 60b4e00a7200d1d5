/*
 * Plain data object for a client: an integer internal identifier, a string external identifier and
 * a Razon_Social string, each behind a get/set property.
 */
namespace CapaEntidades_CSCAVisor
{
    public class Clientes
    {
        private int id_Cliente;

        public int Id_Cliente
        {
            get { return id_Cliente; }
            set { id_Cliente = value; }
        }

        /// <summary>
        /// Typed as a string, so the external identifier need not be numeric and may be null.
        /// </summary>
        private string id_Cliente_Externo;

        public string Id_Cliente_Externo
        {
            get { return id_Cliente_Externo; }
            set { id_Cliente_Externo = value; }
        }

        private string razon_Social;

        public string Razon_Social
        {
            get { return razon_Social; }
            set { razon_Social = value; }
        }




    }
}
