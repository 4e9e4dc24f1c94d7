using System.IO;

namespace BelroVik.Properties
{
    // The SAM-BA applets that FWUpdateHelper loads into the module, embedded in the program
    internal static class Resources
    {
        /// <summary>
        /// Each access reads the resource again and returns a new array.
        /// </summary>
        internal static byte[] applet_lowlevelinit_sam4e16
        {
            get { return Read("applet_lowlevelinit_sam4e16.bin"); }
        }

        internal static byte[] applet_flash_sam4e16
        {
            get { return Read("applet_flash_sam4e16.bin"); }
        }

        private static byte[] Read(string name)
        {
            // A name that matches no embedded resource gives a null stream, and CopyTo then
            // throws.
            using (Stream resource = typeof(Resources).Assembly.GetManifestResourceStream("BelroVik.Resources." + name))
            using (MemoryStream bytes = new MemoryStream())
            {
                resource.CopyTo(bytes);
                return bytes.ToArray();
            }
        }
    }
}
