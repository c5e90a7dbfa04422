namespace Fault_Plus_2016_V1
{
    partial class FaultPolygonSplitUI
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.presentationB1 = new Slb.Ocean.Petrel.UI.Controls.PresentationBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cancel_btn = new Slb.Ocean.Petrel.UI.Controls.BasicButton();
            this.ok_btn = new Slb.Ocean.Petrel.UI.Controls.BasicButton();
            this.apply_btn = new Slb.Ocean.Petrel.UI.Controls.BasicButton();
            this.dropTarget1 = new Slb.Ocean.Petrel.UI.DropTarget();
            this.SuspendLayout();
            // 
            // presentationB1
            // 
            this.presentationB1.Location = new System.Drawing.Point(158, 52);
            this.presentationB1.Margin = new System.Windows.Forms.Padding(4);
            this.presentationB1.Name = "presentationB1";
            this.presentationB1.Size = new System.Drawing.Size(205, 25);
            this.presentationB1.TabIndex = 27;
            this.presentationB1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.presentationBox1_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 17);
            this.label3.TabIndex = 26;
            this.label3.Text = "Fault Lines";
            // 
            // cancel_btn
            // 
            this.cancel_btn.BackColor = System.Drawing.Color.White;
            this.cancel_btn.Location = new System.Drawing.Point(286, 116);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new System.Drawing.Size(77, 35);
            this.cancel_btn.TabIndex = 25;
            this.cancel_btn.Text = "Cancel";
            this.cancel_btn.UseVisualStyleBackColor = false;
            this.cancel_btn.Click += new System.EventHandler(this.cancel_btn_Click);
            // 
            // ok_btn
            // 
            this.ok_btn.BackColor = System.Drawing.Color.White;
            this.ok_btn.Location = new System.Drawing.Point(172, 116);
            this.ok_btn.Name = "ok_btn";
            this.ok_btn.Size = new System.Drawing.Size(77, 35);
            this.ok_btn.TabIndex = 24;
            this.ok_btn.Text = "Ok";
            this.ok_btn.UseVisualStyleBackColor = false;
            this.ok_btn.Click += new System.EventHandler(this.ok_btn_Click);
            // 
            // apply_btn
            // 
            this.apply_btn.BackColor = System.Drawing.Color.White;
            this.apply_btn.Location = new System.Drawing.Point(52, 116);
            this.apply_btn.Name = "apply_btn";
            this.apply_btn.Size = new System.Drawing.Size(77, 35);
            this.apply_btn.TabIndex = 23;
            this.apply_btn.Text = "Apply";
            this.apply_btn.UseVisualStyleBackColor = false;
            this.apply_btn.Click += new System.EventHandler(this.apply_btn_Click);
            // 
            // dropTarget1
            // 
            this.dropTarget1.AllowDrop = true;
            this.dropTarget1.Location = new System.Drawing.Point(121, 53);
            this.dropTarget1.Name = "dropTarget1";
            this.dropTarget1.Size = new System.Drawing.Size(31, 27);
            this.dropTarget1.TabIndex = 22;
            this.dropTarget1.DragDrop += new System.Windows.Forms.DragEventHandler(this.dropTarget1_DragDrop);
            // 
            // FaultPolygonSplitUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.presentationB1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cancel_btn);
            this.Controls.Add(this.ok_btn);
            this.Controls.Add(this.apply_btn);
            this.Controls.Add(this.dropTarget1);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FaultPolygonSplitUI";
            this.Size = new System.Drawing.Size(387, 187);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Slb.Ocean.Petrel.UI.Controls.PresentationBox presentationB1;
        private System.Windows.Forms.Label label3;
        private Slb.Ocean.Petrel.UI.Controls.BasicButton cancel_btn;
        private Slb.Ocean.Petrel.UI.Controls.BasicButton ok_btn;
        private Slb.Ocean.Petrel.UI.Controls.BasicButton apply_btn;
        private Slb.Ocean.Petrel.UI.DropTarget dropTarget1;
    }
}
