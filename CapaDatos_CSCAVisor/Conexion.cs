/*
 * Holds the connection string, read once from the strSQL entry of the application config, and a
 * helper that turns comma-separated text into a list of integers for IN clauses.
 */
using System.Collections.Generic;
using System.Configuration;

namespace CapaDatos_CSCAVisor
{
    public class Conexion
    {
        public static string strConexion = ConfigurationManager.ConnectionStrings["strSQL"].ConnectionString;

        internal static string ListaEnteros(string pLista)
        {
            List<string> vValores = new List<string>();
            if (pLista != null)
            {
                foreach (string vValor in pLista.Split(','))
                {
                    int vNumero;
                    // Items that don't parse are dropped, so " 3, x,7" gives "3,7"; null or empty
                    // input gives "".
                    if (int.TryParse(vValor.Trim(), out vNumero))
                        vValores.Add(vNumero.ToString());
                }
            }
            return string.Join(",", vValores);
        }

    }

}
