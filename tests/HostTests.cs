/*
 * Checks what loading FaultPlus through Host.LoadPlugin leaves in the host's registries: a UI
 * factory for its argument type, a process in the "Plug-ins" folder, a ribbon configuration naming
 * that process, and one workstep. It then checks that Disintegrate takes the factory and the
 * process out again. A second test checks that a workflow run executes the step on what the dialog
 * stored.
 */
using System.Linq;
using Fault_Plus_2016_V1;
using Slb.Ocean.Petrel;
using Xunit;

namespace FaultPlus.Tests
{
    public class HostTests : HostedTest
    {
        [Fact]
        public void IntegrateRegistersTheStepAndDisintegrateRemovesIt()
        {
            Assert.IsType<FaultPolygonSplit.UIFactory>(PetrelSystem.WorkflowEditor.UIFactories[typeof(FaultPolygonSplit.Arguments)]);
            Assert.Equal("FaultPolygonSplit", PetrelSystem.ProcessDiagram.Folders["Plug-ins"].Single().Text);
            // The ribbon XML refers to the process by its Text through a Process attribute on a
            // Button. Last is used because the static configuration list grows with every load,
            // and nothing shown here removes entries.
            Assert.Equal("FaultPolygonSplit", PetrelSystem.ConfigurationService.Configurations.Last().SelectSingleNode("//Button/@Process").Value);
            Assert.NotNull(Step);

            Modules.Single().Disintegrate();

            Assert.False(PetrelSystem.WorkflowEditor.UIFactories.ContainsKey(typeof(FaultPolygonSplit.Arguments)));
            // The folder key survives because ProcessDiagram.Remove only takes the process out of
            // each list, leaving an empty list behind.
            Assert.Empty(PetrelSystem.ProcessDiagram.Folders["Plug-ins"]);
        }

        [Fact]
        public void WorkflowRunExecutesACopyOfWhatTheDialogStored()
        {
            Host.Selection = Host.ReadPolylines("FaultBoundary.txt");
            OnNextDialog(ui =>
            {
                Drop(ui);
                Click(ui, "Ok");
            });

            // RunWorkflow opens the dialog for each workstep. The queued Ok stores the dropped
            // set, and the run then executes a fresh copy of the package, so output only appears
            // if the copy carries the set.
            Host.RunWorkflow();

            Assert.Single(Find("Lower_Line0").GetPolylines());
            Assert.Single(Find("Upper_Line0").GetPolylines());
        }
    }
}
