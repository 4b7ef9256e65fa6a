/*
 * Designer-built form whose only content is a panel filling the client area, which in turn holds
 * the PDF viewer ActiveX control, also docked to fill, with the control's saved state read from
 * the form's resources.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DORSATIX
{
    public class FrmDORSATIX : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        public FrmDORSATIX()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public System.Windows.Forms.Panel panel;
        public AxiWebPDFEditorLib.AxiWebPDFEditor dorsatix;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDORSATIX));
            this.panel = new System.Windows.Forms.Panel();
            this.dorsatix = new AxiWebPDFEditorLib.AxiWebPDFEditor();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dorsatix)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.dorsatix);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(970, 628);
            this.panel.TabIndex = 0;
            // 
            // dorsatix
            // 
            this.dorsatix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dorsatix.Enabled = true;
            this.dorsatix.Location = new System.Drawing.Point(0, 0);
            this.dorsatix.Name = "dorsatix";
            this.dorsatix.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("dorsatix.OcxState")));
            this.dorsatix.Size = new System.Drawing.Size(970, 628);
            this.dorsatix.TabIndex = 0;
            // 
            // FrmDORSATIX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(970, 628);
            this.Controls.Add(this.panel);
            this.Name = "FrmDORSATIX";
            this.Text = "FrmDORSATIX";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dorsatix)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
