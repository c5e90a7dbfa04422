/*
 * Connects the split workstep to Petrel. Integrate registers its dialog factory and the workstep
 * with the workflow editor and puts a process wrapper for it in the process diagram.
 * IntegratePresentation loads the ribbon configuration, and Disintegrate removes the factory and
 * the process again.
 */
using System;
using System.Collections.Generic;
using Slb.Ocean.Petrel;
using Slb.Ocean.Core;
using Slb.Ocean.Petrel.Workflow;
using System.Windows.Forms;
namespace Fault_Plus_2016_V1
{
    public class Module : IModule
    {
        /// <summary>
        /// Kept from Integrate so that Disintegrate can remove the same wrapper instance from the
        /// process diagram.
        /// </summary>
        Slb.Ocean.Petrel.Workflow.Process m_faultpolygonsplitInstance;
        public Module()
        {
        }

        #region IModule Members

        public void Initialize()
        {
        }

        public void Integrate()
        {
            FaultPolygonSplit faultpolygonsplit = new FaultPolygonSplit();
            PetrelSystem.WorkflowEditor.AddUIFactory<FaultPolygonSplit.Arguments>(new FaultPolygonSplit.UIFactory());
            PetrelSystem.WorkflowEditor.Add(faultpolygonsplit);
            // The same workstep object serves both the workflow editor and the process diagram;
            // the wrapper's context is what lets the dialog's Apply button run the split directly.
            m_faultpolygonsplitInstance = new Slb.Ocean.Petrel.Workflow.WorkstepProcessWrapper(faultpolygonsplit);
            PetrelSystem.ProcessDiagram.Add(m_faultpolygonsplitInstance, "Plug-ins");

        }

        public void IntegratePresentation()
        {
            PetrelSystem.ConfigurationService.AddConfiguration(Properties.Resources.OceanRibbonConfiguration);
        }

        public void Disintegrate()
        {
            PetrelSystem.WorkflowEditor.RemoveUIFactory<FaultPolygonSplit.Arguments>();
            PetrelSystem.ProcessDiagram.Remove(m_faultpolygonsplitInstance);
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion


    }
}
