// Stand-in for the host's Ocean API (Slb.Ocean.Petrel.Workflow): worksteps, executors and processes.
using System.Windows.Forms;
using Slb.Ocean.Core;
using Slb.Ocean.Petrel.UI;

namespace Slb.Ocean.Petrel.Workflow
{
    public abstract class Workstep
    {
        public abstract object CreateArgumentPackage(IDataSourceManager dataSourceManager);
        public abstract void CopyArgumentPackage(object fromArgumentPackage, object toArgumentPackage);
        public abstract string UniqueId { get; }
    }

    public abstract class Workstep<TArgs> : Workstep where TArgs : class
    {
        public override object CreateArgumentPackage(IDataSourceManager dataSourceManager) { return CreateArgumentPackageCore(dataSourceManager); }
        public override void CopyArgumentPackage(object fromArgumentPackage, object toArgumentPackage) { CopyArgumentPackageCore((TArgs)fromArgumentPackage, (TArgs)toArgumentPackage); }
        public override string UniqueId { get { return UniqueIdCore; } }

        protected abstract TArgs CreateArgumentPackageCore(IDataSourceManager dataSourceManager);
        protected abstract void CopyArgumentPackageCore(TArgs fromArgumentPackage, TArgs toArgumentPackage);
        protected abstract string UniqueIdCore { get; }
    }

    public interface IExecutorSource
    {
        Executor GetExecutor(object argumentPackage, WorkflowRuntimeContext workflowRuntimeContext);
    }

    public abstract class Executor
    {
        public abstract void ExecuteSimple();
    }

    public class WorkflowContext { }

    public class WorkflowRuntimeContext { }

    public abstract class WorkflowEditorUIFactory
    {
        public Control CreateDialogUI(Workstep workstep, object argumentPackage, WorkflowContext context)
        {
            return CreateDialogUICore(workstep, argumentPackage, context);
        }

        protected abstract Control CreateDialogUICore(Workstep workstep, object argumentPackage, WorkflowContext context);
    }

    public abstract class Process
    {
        public abstract string Text { get; }
        internal abstract void ShowDialog();
    }

    /// <summary>Offers a workstep as a process: its dialog runs under a Context of its own.</summary>
    public class WorkstepProcessWrapper : Process
    {
        public class Context : WorkflowContext { }

        readonly Workstep workstep;

        public WorkstepProcessWrapper(Workstep workstep) { this.workstep = workstep; }

        public override string Text { get { return ((IAppearance)workstep).Text; } }

        internal override void ShowDialog()
        {
            object argumentPackage = workstep.CreateArgumentPackage(DataManager.DataSourceManager);
            PetrelSystem.WorkflowEditor.ShowDialog(workstep, argumentPackage, new Context());
        }
    }
}
