/*
 * Drives the FaultPolygonSplit dialog through the stub host. Each test queues an action with
 * OnNextDialog before the call that opens the modal dialog, because that call blocks until the
 * form closes. The action drops Host.Selection onto the dialog and clicks its buttons by their
 * text. The first test checks that, under a plain WorkflowContext, the dialog only changes the set
 * stored in the argument package and never runs the step. The second checks that Ok under the
 * process wrapper runs the step and creates its output sets.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Fault_Plus_2016_V1;
using Slb.Ocean.Core;
using Slb.Ocean.Geometry;
using Slb.Ocean.Petrel;
using Slb.Ocean.Petrel.DomainObject.Shapes;
using Slb.Ocean.Petrel.UI.Controls;
using Slb.Ocean.Petrel.Workflow;
using Xunit;

namespace FaultPlus.Tests
{
    public class DialogTests : HostedTest
    {
        /// <summary>
        /// Single throws unless the dialog holds exactly one PresentationBox, so a second box would
        /// fail every test that reads it.
        /// </summary>
        static PresentationBox Box(Control ui)
        {
            return ui.Controls.OfType<PresentationBox>().Single();
        }

        [Fact]
        public void WorkflowDialogStoresShowsKeepsAndClearsTheInputWithoutRunning()
        {
            // Step is the one workstep the plug-in registered, so this package is the same type
            // the editor's dialog expects.
            FaultPolygonSplit.Arguments arguments = (FaultPolygonSplit.Arguments)Step.CreateArgumentPackage(DataManager.DataSourceManager);
            PolylineSet first = Input(new[] { new Point3(0, 0, 0), new Point3(1, 0, 0) });
            PolylineSet second = Host.ReadPolylines("FaultBoundary.txt");
            PolylineSet applied = null;
            string shown = null;

            Host.Selection = first;
            // applied is read between Apply and Cancel, so the assertion shows that Apply alone
            // wrote the dropped set into the package, before Cancel could change anything.
            OnNextDialog(ui => { Drop(ui); Click(ui, "Apply"); applied = arguments.Pls; Click(ui, "Cancel"); });
            PetrelSystem.WorkflowEditor.ShowDialog(Step, arguments, new WorkflowContext());
            Assert.Same(first, applied);

            Host.Selection = second;
            // The box is read before the drop, so it shows the stored set's name, "Faults" from
            // Input, not "FaultBoundary" from the new selection; Cancel then has to leave the
            // earlier set in place.
            OnNextDialog(ui => { shown = Box(ui).Text; Drop(ui); Click(ui, "Cancel"); });
            PetrelSystem.WorkflowEditor.ShowDialog(Step, arguments, new WorkflowContext());
            Assert.Equal("Faults", shown);
            Assert.Same(first, arguments.Pls);

            OnNextDialog(ui =>
            {
                // OnKeyDown is protected on Control, so it is called by reflection to press Delete
                // on the box without a real keyboard.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(Box(ui), new object[] { new KeyEventArgs(Keys.Delete) });
                Click(ui, "Ok");
            });
            PetrelSystem.WorkflowEditor.ShowDialog(Step, arguments, new WorkflowContext());
            Assert.Same(PolylineSet.NullObject, arguments.Pls);
            // Both collections are "Input": one from Input and one from ReadPolylines. No third
            // collection means none of the three dialogs executed the step.
            Assert.Equal(2, PetrelProject.PrimaryProject.Collections.Count);
        }

        [Fact]
        public void ProcessDialogOkRunsTheStep()
        {
            Host.Selection = Host.ReadPolylines("FaultBoundary.txt");
            OnNextDialog(ui => { Drop(ui); Click(ui, "Ok"); });

            // The plug-in's only process sits in the "Plug-ins" folder; its wrapper opens the
            // dialog under its own Context, which is what lets Ok run the step here.
            PetrelSystem.ProcessDiagram.Folders["Plug-ins"].Single().ShowDialog();

            // Find throws unless exactly one set has the name, so this also checks that the output
            // was created only once.
            Assert.Single(Find("Lower_Line0").GetPolylines());
            Assert.Single(Find("Upper_Line0").GetPolylines());
        }
    }
}
