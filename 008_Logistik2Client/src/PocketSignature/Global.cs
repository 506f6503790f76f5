using System.Drawing;

namespace PocketSignature
{
    public static class Global
    {
        /// <summary>
        /// An image shipped in the assembly (embedded as "PocketSignature.name").
        /// </summary>
        public static Bitmap LoadImage(string name)
        {
            using (System.IO.Stream stream = typeof(Global).Assembly.GetManifestResourceStream("PocketSignature." + name))
            {
                return new Bitmap(stream);
            }
        }
    }
}
