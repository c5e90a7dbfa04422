/*
 * Declares the plug-in to Petrel's Ocean framework: the host reads these properties to identify it
 * and to load the one Module it lists, which does the actual registration work. Apart from the
 * module list and the identifier, each property returns a fixed string, null or empty value.
 */
using System;
using System.Collections.Generic;
using Slb.Ocean.Core;
namespace Fault_Plus_2016_V1
{
    public class FaultPlus : Plugin
    {
        public override IEnumerable<ModuleReference> Modules
        {
            // Yields exactly one reference, so Module is the only module loaded for this plug-in.
            get { yield return new ModuleReference(typeof(Module)); }
        }

        public override string AppVersion
        {
            get { return "2016.1"; }
        }

        public override string Author
        {
            get { return "Alex Morgan"; }
        }

        public override string Contact
        {
            get { return "plugin.dev@mail.example"; }
        }

        public override IEnumerable<PluginIdentifier> Dependencies
        {
            get { return null; }
        }

        public override string Description
        {
            get { return ""; }
        }

        public override string ImageResourceName
        {
            get { return null; }
        }

        public override string Name
        {
            get { return "FaultPlus"; }
        }

        public override Uri PluginUri
        {
            get { return new Uri("http://www.support.example"); }
        }

        public override PluginIdentifier PluginId
        {
            // Built from the runtime type's full name and the assembly version, so the identifier
            // follows whatever version the assembly is built with.
            get { return new PluginIdentifier(GetType().FullName, GetType().Assembly.GetName().Version); }
        }

        public override ModuleTrust Trust
        {
            get { return new ModuleTrust("Default"); }
        }
    }
}
