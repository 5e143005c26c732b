namespace IxreRen.Properties
{
    /// <summary>
    /// Strongly typed access to the images and icons of Properties/Resources.resx.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("IxreRen.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Icon icon_atm { get { return (System.Drawing.Icon)ResourceManager.GetObject("icon_atm"); } }
        internal static System.Drawing.Icon ic_launcher_round { get { return (System.Drawing.Icon)ResourceManager.GetObject("ic_launcher_round"); } }
        internal static System.Drawing.Bitmap background_atm { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("background_atm"); } }
        internal static System.Drawing.Bitmap ixreren_background { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ixreren_background"); } }
        internal static System.Drawing.Bitmap icons8_wifi { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icons8_wifi"); } }
        internal static System.Drawing.Bitmap icons8_language_32 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icons8_language_32"); } }
        internal static System.Drawing.Bitmap DownLoad { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("DownLoad"); } }
    }
}
