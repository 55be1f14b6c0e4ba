// Placeholder for the Tulips picture resource, whose art is not part of this project: a blank
// image that button1_Click shows for a moment before the opened file replaces it.
using System.Drawing;

namespace Edu.Properties
{
    internal static class Resources
    {
        internal static Bitmap Tulips
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
