using System.Drawing;

namespace Logistik2Client.Properties
{
    /// <summary>
    /// The program's shared images. The image files are not in the tree, so each is a blank
    /// placeholder of the icon's size.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap sphere_red_16_h
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap sphere_green_16_h
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
