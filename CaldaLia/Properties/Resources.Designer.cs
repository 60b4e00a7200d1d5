namespace CaldaLia.Properties
{
    /// <summary>
    /// Acceso tipado a las imágenes de Properties/Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("CaldaLia.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap icono_log
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("icono_log"); }
        }

        internal static global::System.Drawing.Bitmap icono_reporte
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("icono_reporte"); }
        }

        internal static global::System.Drawing.Bitmap icono_cancelar
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("icono_cancelar"); }
        }

        internal static global::System.Drawing.Bitmap icono_excel_2
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("icono_excel_2"); }
        }

        internal static global::System.Drawing.Bitmap icono_resetear
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("icono_resetear"); }
        }
    }
}
