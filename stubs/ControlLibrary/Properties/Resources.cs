// Stand-in for the maker's ControlLibrary (not to be had): its menu images, as blank placeholders.
using System.Drawing;

namespace ControlLibrary.Properties
{
    public static class Resources
    {
        public static Bitmap Config { get { return new Bitmap(16, 16); } }
        public static Bitmap Saver { get { return new Bitmap(16, 16); } }
        public static Bitmap Help { get { return new Bitmap(16, 16); } }
        public static Bitmap Move { get { return new Bitmap(16, 16); } }
        public static Bitmap Size { get { return new Bitmap(16, 16); } }
        public static Bitmap Minimum { get { return new Bitmap(16, 16); } }
        public static Bitmap Close { get { return new Bitmap(16, 16); } }
    }
}
