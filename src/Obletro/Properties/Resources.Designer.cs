namespace Obletro.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx, written in the form the resx code generator gives.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("Obletro.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap Ordina
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Ordina", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap dashboard_background
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("dashboard_background", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap denied
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("denied", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap dropdown_gradi
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("dropdown_gradi", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap imposta_lac
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("imposta_lac", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap occhio_superiore
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("occhio_superiore", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap ok
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ok", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap okOK
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("okOK", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap popup
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("popup", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap popup2
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("popup2", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap print
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("print", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap prod_1
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("prod_1", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap prod_2
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("prod_2", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap quit
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("quit", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap reduce
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("reduce", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap ridimensiona
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ridimensiona", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap ripristina_btn
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ripristina_btn", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap select_box_prescrizione
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("select_box_prescrizione", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap trasposta
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("trasposta", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap warning
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("warning", resourceCulture); }
        }

        internal static global::System.Drawing.Icon belvarex
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("belvarex", resourceCulture); }
        }

        internal static string eula
        {
            get { return (string)ResourceManager.GetString("eula", resourceCulture); }
        }

        internal static string guida
        {
            get { return (string)ResourceManager.GetString("guida", resourceCulture); }
        }
    }
}
