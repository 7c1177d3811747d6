using System.Drawing;
using System.IO;
using GalreFen.DorvaVo;

namespace Me
{
    /// <summary>
    /// Static access to the resources of this library, through one BinaryResource that the
    /// library creates itself, so that it reads this assembly's resources.
    /// </summary>
    internal static class Resource
    {
        /// <summary>
        /// Prefix under which the library's images are embedded
        /// </summary>
        private static BinaryResource resource = new BinaryResource("GalreFen.DorvaVo.Resources.");

        public static float Float(string key)
        {
            return resource.Float(key);
        }

        public static FontStyle FontStyle(string name)
        {
            return resource.FontStyle(name);
        }

        public static int Hex(string key)
        {
            return resource.Hex(key);
        }

        public static Bitmap Image(string name)
        {
            return resource.Image(name);
        }

        public static int Int(string key)
        {
            return resource.Int(key);
        }

        public static Stream Stream(string name)
        {
            return resource.Stream(name);
        }

        public static string String(string key)
        {
            return resource.String(key);
        }
    }
}
