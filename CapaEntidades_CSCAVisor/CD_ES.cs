/*
 * Carries one row of a record list as a mutable data object: a timestamp, name, photo, result,
 * observation and access texts, a controller identifier and its description, a second timestamp
 * called Ucp and a client identifier. Every property just reads or writes its private field with
 * no checks, so null strings and default values pass through unchanged.
 */
using System;

namespace CapaEntidades_CSCAVisor
{
    public class Cd_Es
    {

        /// <summary>
        /// An unassigned DateTime field stays at DateTime.MinValue; the same holds for ucp.
        /// </summary>
        private DateTime fecha;

        public DateTime Fecha
        {
            get { return fecha; }
            set { fecha = value; }
        }


        private string apellido_Nombre;

        public string Apellido_Nombre
        {
            get { return apellido_Nombre; }
            set { apellido_Nombre = value; }
        }



        private string foto;

        public string Foto
        {
            get { return foto; }
            set { foto = value; }
        }



        private string resultado;

        public string Resultado
        {
            get { return resultado; }
            set { resultado = value; }
        }


        private string observacion;

        public string Observacion
        {
            get { return observacion; }
            set { observacion = value; }
        }


        private string acceso;

        public string Acceso
        {
            get { return acceso; }
            set { acceso = value; }
        }


        /// <summary>
        /// The numeric key and the Controlador text are set separately, and nothing here keeps them
        /// consistent.
        /// </summary>
        private int id_Controlador;

        public int Id_Controlador
        {
            get { return id_Controlador; }
            set { id_Controlador = value; }
        }



        private string controlador;

        public string Controlador
        {
            get { return controlador; }
            set { controlador = value; }
        }


        private DateTime ucp;

        public DateTime Ucp
        {
            get { return ucp; }
            set { ucp = value; }
        }



        /// <summary>
        /// Same int type as Clientes.Id_Cliente, though this class holds no reference to a Clientes
        /// object.
        /// </summary>
        private int id_Cliente;

        public int Id_Cliente
        {
            get { return id_Cliente; }
            set { id_Cliente = value; }
        }

    }
}
