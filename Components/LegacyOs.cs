using System;
using System.Security.Cryptography;
using System.Text;

namespace LanriTo.WindowsServerSolutions.HomeServerSMART2013.Components
{
    public static class LegacyOs
    {
        /// <summary>
        /// Builds the name of a running instance and its identifier.
        /// </summary>
        /// <param name="baseName">Name of the first instance</param>
        /// <param name="suffix">Appended to the name of every other instance</param>
        /// <param name="firstInstance">True for the first instance, whose name is the base name alone</param>
        /// <param name="stableIdentifier">True for an identifier computed from the name, so that it stays
        /// the same from run to run; false for a new one</param>
        /// <param name="identifier">The instance's identifier</param>
        /// <returns>The instance's name</returns>
        public static string Concatenate(string baseName, string suffix, bool firstInstance, bool stableIdentifier, out Guid identifier)
        {
            string name = firstInstance ? baseName : baseName + suffix;

            if (stableIdentifier)
            {
                using (MD5 md5 = MD5.Create())
                {
                    identifier = new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(name)));
                }
            }
            else
            {
                identifier = Guid.NewGuid();
            }
            return name;
        }
    }
}
