using System;
using System.Collections;
using System.Threading;
using System.Resources;
using System.Reflection;
using System.Globalization;

namespace GalreFen.DorvaVo
{
    /// <summary>
    /// A simple cache of resources from .resx file
    /// </summary>
    public class ResourceDictionary : DictionaryBase
    {
        private object thisLock = new object();

        /// <summary>
        /// Create a new instance.
        /// </summary>
        private ResourceDictionary()
        {
        }

        // Resources cache.
        private static ResourceDictionary resourceDictionary = new ResourceDictionary();
                
        private static CultureInfo resourceCulture = Thread.CurrentThread.CurrentUICulture;

        /// <summary>
        /// China has some issue populating double values
        /// so we added in a method that parses with invariant culture
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="callerAssembly">Calling assembly</param>
        /// <returns></returns>
        public static double DoubleResource(string key, Assembly callerAssembly) 
        {
            return double.Parse(StringResource(key, callerAssembly), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// China has some issue populating float values
        /// so we added in a method that parses with invariant culture
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="callerAssembly">Calling assembly</param>
        /// <returns></returns>
        public static float FloatResource(string key, Assembly callerAssembly) 
        {
            return float.Parse(StringResource(key, callerAssembly), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Works with hex resources to convert the string to an int
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="callerAssembly">Calling assembly</param>
        /// <returns></returns>
        public static int HexResource(string key, Assembly callerAssembly) 
        {
            return Int32.Parse(StringResource(key, callerAssembly), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gets an int from a resource, parsed with the invariant culture
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="callerAssembly">Calling assembly</param>
        /// <returns></returns>
        public static int IntResource(string key, Assembly callerAssembly) 
        {
            return Int32.Parse(StringResource(key, callerAssembly), CultureInfo.InvariantCulture);
        }

        private void Populate(string key, Assembly callerAssembly)
        {
            string newKey = callerAssembly.FullName + key;

            if (!Dictionary.Contains(newKey))
            {
              lock (thisLock)
              {   
                if (!Dictionary.Contains(newKey))
                {
                    string baseName = "GalreFen.Properties.Resources";
                    ResourceManager resourceManager = new ResourceManager(baseName, callerAssembly);
                    resourceManager.GetResourceSet(resourceCulture, true, true);
                    Dictionary.Add(newKey, resourceManager.GetString(key, resourceCulture));
                }
              }
            }
        }

        /// <summary>
        /// All other resources are treated as strings -- it's the calling code that does the appropriate
        /// parsing and cultural localization
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="callerAssembly">Calling assembly</param>
        /// <returns></returns>
        public static string StringResource(string key, Assembly callerAssembly) 
        {
            if(resourceDictionary == null)
            {
                resourceDictionary = new ResourceDictionary();
            }
            resourceDictionary.Populate(key, callerAssembly);

            string newKey = callerAssembly.FullName + key;
            return (string)(resourceDictionary.Dictionary[newKey]);
        }
    }
}
