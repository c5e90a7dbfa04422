/*
 * Base class for the tests. It rebuilds the shared static host state before each test, with a new
 * project and no worksteps, and loads FaultPlus through the host's own LoadPlugin. Dispose
 * disintegrates and disposes each module, so the next test finds the registries as they were. The
 * helpers build input sets, find outputs by name and drive modal dialogs from inside their message
 * loop. Parallel runs are turned off because all of this state lives in static host fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fault_Plus_2016_V1;
using Slb.Ocean.Core;
using Slb.Ocean.Geometry;
using Slb.Ocean.Petrel;
using Slb.Ocean.Petrel.DomainObject;
using Slb.Ocean.Petrel.DomainObject.Shapes;
using Slb.Ocean.Petrel.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FaultPlus.Tests
{
    /// <summary>
    /// Each test starts from an empty project with FaultPlus loaded through the host's own loading code.
    /// </summary>
    public abstract class HostedTest : IDisposable
    {
        protected readonly List<IModule> Modules;

        protected HostedTest()
        {
            // A new project drops collections left by earlier tests, so counts and Find results
            // only see this test's sets.
            PetrelProject.PrimaryProject = new Project();
            // Worksteps is cleared here because Step uses Single, which would throw once a second
            // load added another workstep.
            PetrelSystem.WorkflowEditor.Worksteps.Clear();
            Modules = Host.LoadPlugin(typeof(FaultPolygonSplit).Assembly.Location);
        }

        public void Dispose()
        {
            foreach (IModule module in Modules)
            {
                module.Disintegrate();
                module.Dispose();
            }
        }

        /// <summary>
        /// Throws unless exactly one workstep is registered.
        /// </summary>
        internal static FaultPolygonSplit Step
        {
            get { return (FaultPolygonSplit)PetrelSystem.WorkflowEditor.Worksteps.Single(); }
        }

        /// <summary>
        /// Each call adds a new "Input" collection holding one set named "Faults" in the "Elevation
        /// time" domain; each array becomes one polyline. SplitTests expects the outputs to carry
        /// this domain.
        /// </summary>
        internal static PolylineSet Input(params Point3[][] polylines)
        {
            PolylineSet set = PetrelProject.PrimaryProject.CreateCollection("Input").CreatePolylineSet("Faults");
            set.Domain = "Elevation time";
            // The Polylines setter copies with ToArray, so this lazy Select runs once, right here.
            set.Polylines = polylines.Select(points => (IPolyline3)new Polyline3(points));
            return set;
        }

        internal static PolylineSet Find(string name)
        {
            return PetrelProject.PrimaryProject.Collections.SelectMany(c => c.PolylineSets).Single(s => s.Name == name);
        }

        /// <summary>Acts on the next modal dialog, once the host's dialog loop has shown it.</summary>
        internal static void OnNextDialog(Action<Control> act)
        {
            // idle starts as null and is assigned afterwards so that the lambda can refer to
            // itself when it unsubscribes.
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                // Idle also fires while no dialog is open yet; the handler then returns and stays
                // subscribed. LastOrDefault picks the most recently opened modal form.
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (form == null)
                    return;
                // Unsubscribing before the action runs means it acts on one dialog only, even if
                // the action opens or waits on others.
                Application.Idle -= idle;
                // Controls[0] is the single UI control the editor's ShowDialog adds to the form.
                // Closing in finally lets the blocked ShowDialog return even when the action
                // fails.
                try { act(form.Controls[0]); }
                finally { form.Close(); }
            };
            Application.Idle += idle;
        }

        internal static void Drop(Control ui)
        {
            // PerformClick on the DropTarget hands Host.Selection to the dialog, as a drag and
            // drop would.
            ui.Controls.OfType<DropTarget>().Single().PerformClick();
        }

        internal static void Click(Control ui, string text)
        {
            // DropTarget is also a Button, so the text filter is what tells the buttons apart.
            // Single throws if no button, or more than one, has the text.
            ui.Controls.OfType<Button>().Single(b => b.Text == text).PerformClick();
        }
    }
}
