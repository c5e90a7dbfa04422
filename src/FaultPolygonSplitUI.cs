/*
 * Dialog for the split workstep: it shows the chosen polyline set in a presentation box, lets the
 * user set it by drag and drop or clear it with Delete, and writes it back into the Arguments
 * package. The box's Tag holds the selected object, and that Tag, not the displayed text, is what
 * gets copied into the arguments. Apply runs the split directly only when the dialog was opened
 * from the process diagram.
 */
using System;
using System.Windows.Forms;
using Slb.Ocean.Petrel.DomainObject.Shapes;
using Slb.Ocean.Petrel.Workflow;
using Slb.Ocean.Petrel.UI;
using Slb.Ocean.Petrel.UI.Controls;
using Slb.Ocean.Core;
using System.Data;
using System.Drawing;

namespace Fault_Plus_2016_V1
{
    internal partial class FaultPolygonSplitUI : UserControl
    {
        private FaultPolygonSplit workstepFSplit;
        private FaultPolygonSplit.Arguments argsFSplit;
        private WorkflowContext context;
        /// <summary>
        /// Fills the box from the package right after the controls are built, so a set chosen
        /// earlier is shown when the dialog opens.
        /// </summary>
        public FaultPolygonSplitUI(FaultPolygonSplit workstep, FaultPolygonSplit.Arguments args, WorkflowContext context)
        {
            InitializeComponent();
            this.workstepFSplit = workstep;
            this.argsFSplit = args;
            this.context = context;
            FBS_UpdateGuiFromArgs();
        }
        /// <summary>
        /// Shows the name from a name-info service when one is registered for the object, otherwise
        /// its Name property; the icon comes from an image-info service in the same way, with a
        /// fixed fallback image. A null set clears the box.
        /// </summary>
        void UpdatePLPresentationBox1(PolylineSet pl, PresentationBox Pb)
        {
            if (pl != null)
            {
                INameInfoFactory nFactory = CoreSystem.GetService<INameInfoFactory>(pl);
                if (nFactory != null)
                {
                    NameInfo ni = nFactory.GetNameInfo(pl);
                    Pb.Text = ni.Name;
                }
                else Pb.Text = pl.Name;
                IImageInfoFactory iFactory = CoreSystem.GetService<IImageInfoFactory>(pl);
                if (iFactory != null)
                {
                    ImageInfo ii = iFactory.GetImageInfo(pl);
                    Pb.Image = ii.TypeImage;
                }
                else Pb.Image = PetrelImages.Well;
            }
            else
            {
                Pb.Text = "";
                Pb.Image = null;
            }
            // Tag is set in every case, null included, because FBS_UpdateArgsFromGui reads the
            // selection from it.
            Pb.Tag = pl;
        }

        #region "FaultProcess 界面更新操作"

        /// <summary>
        /// 更新界面
        /// </summary>
        public void FBS_UpdateGuiFromArgs()
        {
            UpdatePLPresentationBox1(argsFSplit.Pls, presentationB1);
        }

        /// <summary>
        /// 参数更新
        /// </summary>
        /// <returns></returns>
        private void FBS_UpdateArgsFromGui()
        {
            argsFSplit.Pls = presentationB1.Tag as PolylineSet;
        }

        #endregion

        private void dropTarget1_DragDrop(object sender, DragEventArgs e)
        {
            // Anything dropped that is not a PolylineSet becomes null and clears the box.
            PolylineSet pl = e.Data.GetData(typeof(object)) as PolylineSet;
            UpdatePLPresentationBox1(pl, presentationB1);
        }

        private void apply_btn_Click(object sender, EventArgs e)
        {
            this.FBS_UpdateArgsFromGui();
            // In the workflow editor the dialog only stores the arguments; the split runs at once
            // only under the process-diagram wrapper's context, and the executor gets no runtime
            // context.
            if (context is WorkstepProcessWrapper.Context)
            {
                var executor = this.workstepFSplit.GetExecutor(argsFSplit, null);
                executor.ExecuteSimple();
                FBS_UpdateGuiFromArgs();
            }
        }

        private void ok_btn_Click(object sender, EventArgs e)
        {
            // OK applies first, so the arguments are saved, and in the process diagram the split
            // is run, before the hosting form closes.
            apply_btn_Click(sender, e);
            this.FindForm().Close();
        }

        private void cancel_btn_Click(object sender, EventArgs e)
        {
            this.FindForm().Close();
        }

        private void presentationBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Delete clears the selection with the set type's null object rather than null,
                // and marks the key as handled.
                UpdatePLPresentationBox1(PolylineSet.NullObject, presentationB1);
                e.Handled = true;
            }
        }
    }
}
