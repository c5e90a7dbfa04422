// Stand-in for the Petrel host program: loads a plug-in as the host does, opens its process or
// runs its workflow step on a polyline set read from a file, and prints the project.
// Usage: Petrel.exe <plug-in.dll> <polylines.txt> [--workflow]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Slb.Ocean.Core;
using Slb.Ocean.Geometry;
using Slb.Ocean.Petrel.DomainObject;
using Slb.Ocean.Petrel.DomainObject.Shapes;
using Slb.Ocean.Petrel.Workflow;

namespace Slb.Ocean.Petrel
{
    internal static class Host
    {
        /// <summary>The object selected in the host's tree, which a DropTarget hands on.</summary>
        internal static object Selection;

        static void Main(string[] args)
        {
            Selection = ReadPolylines(args[1]);
            List<IModule> modules = LoadPlugin(args[0]);
            if (args.Length > 2 && args[2] == "--workflow")
                RunWorkflow();
            else
                PetrelSystem.ProcessDiagram.Folders["Plug-ins"][0].ShowDialog();
            PrintProject();
            foreach (IModule module in modules)
            {
                module.Disintegrate();
                module.Dispose();
            }
        }

        /// <summary>One vertex "x y z" a line, a blank line between polylines.</summary>
        internal static PolylineSet ReadPolylines(string path)
        {
            List<IPolyline3> polylines = new List<IPolyline3>();
            List<Point3> points = new List<Point3>();
            foreach (string line in File.ReadAllLines(path).Concat(new[] { "" }))
            {
                double[] v = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)
                    .Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
                if (v.Length == 3)
                    points.Add(new Point3(v[0], v[1], v[2]));
                else if (points.Count > 0)
                {
                    polylines.Add(new Polyline3(points.ToArray()));
                    points.Clear();
                }
            }
            PolylineSet set = PetrelProject.PrimaryProject.CreateCollection("Input")
                .CreatePolylineSet(Path.GetFileNameWithoutExtension(path));
            set.Domain = "Elevation depth";
            set.Polylines = polylines;
            return set;
        }

        internal static List<IModule> LoadPlugin(string path)
        {
            List<IModule> modules = new List<IModule>();
            foreach (Type type in Assembly.LoadFrom(path).GetTypes())
            {
                if (type.IsAbstract || !typeof(Plugin).IsAssignableFrom(type))
                    continue;
                Plugin plugin = (Plugin)Activator.CreateInstance(type);
                Console.WriteLine("Plug-in " + plugin.Name + ", " + plugin.PluginId + ", by " + plugin.Author);
                foreach (ModuleReference reference in plugin.Modules)
                {
                    IModule module = (IModule)Activator.CreateInstance(reference.ModuleType);
                    module.Initialize();
                    module.Integrate();
                    module.IntegratePresentation();
                    modules.Add(module);
                }
            }
            return modules;
        }

        /// <summary>The editor's dialog only stores the input; the run copies it and executes the copy.</summary>
        internal static void RunWorkflow()
        {
            foreach (Workstep workstep in PetrelSystem.WorkflowEditor.Worksteps)
            {
                object arguments = workstep.CreateArgumentPackage(DataManager.DataSourceManager);
                PetrelSystem.WorkflowEditor.ShowDialog(workstep, arguments, new WorkflowContext());
                object copy = workstep.CreateArgumentPackage(DataManager.DataSourceManager);
                workstep.CopyArgumentPackage(arguments, copy);
                ((IExecutorSource)workstep).GetExecutor(copy, new WorkflowRuntimeContext()).ExecuteSimple();
            }
        }

        static void PrintProject()
        {
            foreach (Collection collection in PetrelProject.PrimaryProject.Collections)
            {
                Console.WriteLine("Collection " + collection.Name);
                foreach (PolylineSet set in collection.PolylineSets)
                {
                    Console.WriteLine("  PolylineSet " + set.Name + " (" + set.Domain + ")");
                    foreach (IPolyline3 polyline in set.GetPolylines())
                        Console.WriteLine("    " + string.Join("; ", polyline.Select(p => p.X + " " + p.Y + " " + p.Z)));
                }
            }
        }
    }
}
