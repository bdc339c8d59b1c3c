/*
 * Builds a fixed-layout dialog: a multiline token text box inside a group box, plus Save and
 * Cancel buttons whose DialogResult values, OK and Cancel, end a modal showing when clicked.
 */
using Infragistics.Win;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ice.Lib.Framework;

namespace Ice.UI.App.DmsStorageTypeEntry.Forms
{
    public class DropBoxTokenForm : EpiBaseForm
    {
        public DropBoxTokenForm(Win2WebArgs args)
        {
            this.InitializeComponent();
        }

        public DropBoxTokenForm(EpiTransaction iTrans) : base(iTrans)
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(DropBoxTokenForm));
            this.txtAccessToken = new EpiTextBox();
            this.epiGroupBox1 = new EpiGroupBox();
            this.btnSave = new EpiButton();
            this.btnCanel = new EpiButton();
            ((ISupportInitialize)this.txtAccessToken).BeginInit();
            ((ISupportInitialize)this.epiGroupBox1).BeginInit();
            this.epiGroupBox1.SuspendLayout();
            this.SuspendLayout();
            this.txtAccessToken.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            componentResourceManager.ApplyResources(appearance, "appearance1");
            this.txtAccessToken.Appearance = appearance;
            this.txtAccessToken.AutoSize = false;
            this.txtAccessToken.EpiGuid = "150d1c2c-715a-44de-8bbc-b41f05746f83";
            this.txtAccessToken.Location = new Point(6, 19);
            this.txtAccessToken.Multiline = true;
            this.txtAccessToken.Name = "txtAccessToken";
            this.txtAccessToken.Size = new Size(700, 75);
            this.txtAccessToken.TabIndex = 0;
            this.epiGroupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.epiGroupBox1.Controls.Add(this.txtAccessToken);
            this.epiGroupBox1.EpiGuid = "b9dcf2b9-6e7f-4b28-8232-03ca0c85ff8a";
            this.epiGroupBox1.Location = new Point(12, 12);
            this.epiGroupBox1.Name = "epiGroupBox1";
            this.epiGroupBox1.Size = new Size(712, 111);
            this.epiGroupBox1.TabIndex = 1;
            componentResourceManager.ApplyResources(this.epiGroupBox1, "epiGroupBox1");
            this.btnSave.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btnSave.DialogResult = DialogResult.OK;
            this.btnSave.EpiGuid = "850fd537-7a63-4c32-ac36-7e45eec0af33";
            this.btnSave.Location = new Point(548, 129);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(85, 22);
            this.btnSave.TabIndex = 2;
            componentResourceManager.ApplyResources(this.btnSave, "btnSave");
            this.btnCanel.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btnCanel.DialogResult = DialogResult.Cancel;
            this.btnCanel.EpiGuid = "b2323155-6178-43d3-80f1-cce5012d08e2";
            this.btnCanel.Location = new Point(639, 129);
            this.btnCanel.Name = "btnCanel";
            this.btnCanel.Size = new Size(85, 22);
            this.btnCanel.TabIndex = 3;
            componentResourceManager.ApplyResources(this.btnCanel, "btnCanel");
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(730, 160);
            this.Controls.Add(this.btnCanel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.epiGroupBox1);
            this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            this.Name = "DropBoxTokenForm";
            componentResourceManager.ApplyResources(this, "$this");
            ((ISupportInitialize)this.txtAccessToken).EndInit();
            ((ISupportInitialize)this.epiGroupBox1).EndInit();
            this.epiGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private IContainer components;
        private EpiGroupBox epiGroupBox1;
        private EpiButton btnSave;
        private EpiButton btnCanel;
        /// <summary>
        /// Internal rather than private so code elsewhere in the assembly can read the typed token
        /// after the dialog closes.
        /// </summary>
        internal EpiTextBox txtAccessToken;
    }
}
