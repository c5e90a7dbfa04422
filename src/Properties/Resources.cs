using System.IO;

namespace Fault_Plus_2016_V1.Properties
{
    /// <summary>
    /// The plug-in's embedded string resources.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The ribbon layout, embedded from OceanRibbonConfiguration.xml.
        /// </summary>
        internal static string OceanRibbonConfiguration
        {
            get
            {
                using (StreamReader reader = new StreamReader(typeof(Resources).Assembly.GetManifestResourceStream("OceanRibbonConfiguration")))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
