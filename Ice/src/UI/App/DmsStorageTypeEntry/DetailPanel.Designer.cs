namespace Ice.UI.App.DmsStorageTypeEntry {
    public class DetailPanel : Ice.Lib.Framework.EpiBasePanel {
        private Ice.Lib.Framework.EpiGroupBox gbxAuth;
        internal Ice.Lib.Framework.EpiUltraCombo cboStorageType;
        public Ice.Lib.Framework.EpiTextBox txtDomain;
        private Ice.Lib.Framework.EpiLabel lblDomain;
        public Ice.Lib.Framework.EpiTextBox txtPassword;
        private Ice.Lib.Framework.EpiLabel lblPassword;
        public Ice.Lib.Framework.EpiTextBox txtName;
        private Ice.Lib.Framework.EpiLabel lblName;
        private Ice.Lib.Framework.EpiLabel lblAuthType;
        internal Ice.Lib.Framework.EpiUltraCombo cboAuthType;
        private Ice.Lib.Framework.EpiCheckBox chkEnabled;
        private Ice.Lib.Framework.EpiLabel lblEnabled;
        private Ice.Lib.Framework.EpiLabel lblDefault;
        private Ice.Lib.Framework.EpiCheckBox chkDefault;
        public Ice.Lib.Framework.EpiTextBox txtBaseUri;
        internal Ice.Lib.Framework.EpiLabel lblBaseURI;
        private Ice.Lib.Framework.EpiCheckBox chklCanView;
        private Ice.Lib.Framework.EpiLabel lblCanView;
        private Ice.Lib.Framework.EpiLabel lblStorageTyoe;
        private Ice.Lib.Framework.EpiLabel lblTransferType;
        internal Ice.Lib.Framework.EpiUltraCombo cboTransferType;
        internal Ice.Lib.Framework.EpiUltraCombo cboStorageTypeNew;
        internal Ice.Lib.Framework.EpiButton btnTestConnection;
        internal Ice.Lib.Framework.EpiButton btnFolder;
        internal Ice.Lib.Framework.EpiShape shImported;
        internal Ice.Lib.Framework.EpiButton btnBaseURI;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DetailPanel() {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
              components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailPanel));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            this.gbxAuth = new Ice.Lib.Framework.EpiGroupBox();
            this.shImported = new Ice.Lib.Framework.EpiShape();
            this.btnFolder = new Ice.Lib.Framework.EpiButton();
            this.btnTestConnection = new Ice.Lib.Framework.EpiButton();
            this.txtDomain = new Ice.Lib.Framework.EpiTextBox();
            this.lblDomain = new Ice.Lib.Framework.EpiLabel();
            this.txtPassword = new Ice.Lib.Framework.EpiTextBox();
            this.lblPassword = new Ice.Lib.Framework.EpiLabel();
            this.txtName = new Ice.Lib.Framework.EpiTextBox();
            this.lblName = new Ice.Lib.Framework.EpiLabel();
            this.lblAuthType = new Ice.Lib.Framework.EpiLabel();
            this.cboAuthType = new Ice.Lib.Framework.EpiUltraCombo();
            this.cboStorageType = new Ice.Lib.Framework.EpiUltraCombo();
            this.chkEnabled = new Ice.Lib.Framework.EpiCheckBox();
            this.lblEnabled = new Ice.Lib.Framework.EpiLabel();
            this.lblDefault = new Ice.Lib.Framework.EpiLabel();
            this.chkDefault = new Ice.Lib.Framework.EpiCheckBox();
            this.txtBaseUri = new Ice.Lib.Framework.EpiTextBox();
            this.lblBaseURI = new Ice.Lib.Framework.EpiLabel();
            this.chklCanView = new Ice.Lib.Framework.EpiCheckBox();
            this.lblCanView = new Ice.Lib.Framework.EpiLabel();
            this.lblStorageTyoe = new Ice.Lib.Framework.EpiLabel();
            this.lblTransferType = new Ice.Lib.Framework.EpiLabel();
            this.cboTransferType = new Ice.Lib.Framework.EpiUltraCombo();
            this.cboStorageTypeNew = new Ice.Lib.Framework.EpiUltraCombo();
            this.btnBaseURI = new Ice.Lib.Framework.EpiButton();
            ((System.ComponentModel.ISupportInitialize)(this.gbxAuth)).BeginInit();
            this.gbxAuth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDomain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAuthType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStorageType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaseUri)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chklCanView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTransferType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStorageTypeNew)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxAuth
            // 
            this.gbxAuth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxAuth.Controls.Add(this.shImported);
            this.gbxAuth.Controls.Add(this.btnFolder);
            this.gbxAuth.Controls.Add(this.btnTestConnection);
            this.gbxAuth.Controls.Add(this.txtDomain);
            this.gbxAuth.Controls.Add(this.lblDomain);
            this.gbxAuth.Controls.Add(this.txtPassword);
            this.gbxAuth.Controls.Add(this.lblPassword);
            this.gbxAuth.Controls.Add(this.txtName);
            this.gbxAuth.Controls.Add(this.lblName);
            this.gbxAuth.Controls.Add(this.lblAuthType);
            this.gbxAuth.Controls.Add(this.cboAuthType);
            this.gbxAuth.EpiGuid = "69989bef-93be-439e-b29a-22f901267f4b";
            this.gbxAuth.Location = new System.Drawing.Point(3, 102);
            this.gbxAuth.Name = "gbxAuth";
            this.gbxAuth.Size = new System.Drawing.Size(885, 116);
            this.gbxAuth.TabIndex = 10;
            resources.ApplyResources(this.gbxAuth, "gbxAuth");
            // 
            // shImported
            // 
            this.shImported.DBColumn = null;
            resources.ApplyResources(this.shImported, "shImported");
            this.shImported.EpiGuid = "580c0540-ddb3-4676-a9ab-d5614fd03e13";
            this.shImported.EpiTransaction = null;
            this.shImported.Location = new System.Drawing.Point(51, 73);
            this.shImported.Name = "shImported";
            this.shImported.Size = new System.Drawing.Size(121, 22);
            this.shImported.Status = Ice.Lib.Framework.StatusTypes.Downlevel;
            this.shImported.TabIndex = 110;
            // 
            // btnFolder
            // 
            this.btnFolder.DBColumn = "CreateFolder";
            this.btnFolder.EpiBinding = "DmsStorageType.CreateFolder";
            this.btnFolder.EpiGuid = "ba7e075b-3d61-409e-b608-dd5ce20288d9";
            this.btnFolder.Location = new System.Drawing.Point(179, 73);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new System.Drawing.Size(232, 22);
            this.btnFolder.TabIndex = 46;
            resources.ApplyResources(this.btnFolder, "btnFolder");
            this.btnFolder.Visible = false;
            // 
            // btnTestConnection
            // 
            this.btnTestConnection.DBColumn = "TestConnection";
            this.btnTestConnection.EpiBinding = "DmsStorageType.TestConnection";
            this.btnTestConnection.EpiGuid = "6d4fb075-9005-420b-b96c-b3a5558078c0";
            this.btnTestConnection.Location = new System.Drawing.Point(635, 73);
            this.btnTestConnection.Name = "btnTestConnection";
            this.btnTestConnection.Size = new System.Drawing.Size(227, 22);
            this.btnTestConnection.TabIndex = 45;
            resources.ApplyResources(this.btnTestConnection, "btnTestConnection");
            // 
            // txtDomain
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this.txtDomain.Appearance = appearance1;
            this.txtDomain.AutoSize = false;
            this.txtDomain.DBColumn = "Domain";
            this.txtDomain.EpiBinding = "DmsStorageType.Domain";
            this.txtDomain.EpiGuid = "847fb7f3-2cdd-4ede-abac-4391ac78db29";
            this.txtDomain.EpiLabel = "lblDomain";
            this.txtDomain.Location = new System.Drawing.Point(178, 48);
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.Size = new System.Drawing.Size(232, 20);
            this.txtDomain.TabIndex = 1;
            // 
            // lblDomain
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this.lblDomain.Appearance = appearance2;
            this.lblDomain.EpiGuid = "cd6ea4ca-7fce-4a1e-9432-0b8bf09c4a50";
            this.lblDomain.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblDomain.Location = new System.Drawing.Point(34, 48);
            this.lblDomain.Name = "lblDomain";
            this.lblDomain.Size = new System.Drawing.Size(138, 18);
            this.lblDomain.TabIndex = 40;
            resources.ApplyResources(this.lblDomain, "lblDomain");
            // 
            // txtPassword
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this.txtPassword.Appearance = appearance3;
            this.txtPassword.AutoSize = false;
            this.txtPassword.DBColumn = "TempUserPwd";
            this.txtPassword.EpiBinding = "DmsStorageType.TempUserPwd";
            this.txtPassword.EpiGuid = "051c833a-fcd1-4462-916c-10ee123b9fc4";
            this.txtPassword.EpiLabel = "lblPassword";
            this.txtPassword.Location = new System.Drawing.Point(635, 47);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(228, 20);
            this.txtPassword.TabIndex = 5;
            // 
            // lblPassword
            // 
            resources.ApplyResources(appearance4, "appearance4");
            this.lblPassword.Appearance = appearance4;
            this.lblPassword.EpiGuid = "fa20db12-c1d5-4a25-ade7-800e22c681c1";
            this.lblPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblPassword.Location = new System.Drawing.Point(491, 48);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(138, 18);
            this.lblPassword.TabIndex = 38;
            resources.ApplyResources(this.lblPassword, "lblPassword");
            // 
            // txtName
            // 
            resources.ApplyResources(appearance5, "appearance5");
            this.txtName.Appearance = appearance5;
            this.txtName.AutoSize = false;
            this.txtName.DBColumn = "UserName";
            this.txtName.EpiBinding = "DmsStorageType.UserName";
            this.txtName.EpiGuid = "23db5506-ddbe-4837-b0bb-71d5e6bdfe0e";
            this.txtName.EpiLabel = "lblName";
            this.txtName.Location = new System.Drawing.Point(635, 21);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(228, 20);
            this.txtName.TabIndex = 4;
            // 
            // lblName
            // 
            resources.ApplyResources(appearance6, "appearance6");
            this.lblName.Appearance = appearance6;
            this.lblName.EpiGuid = "434de23a-e1ed-4a53-b288-4227708c9cf8";
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblName.Location = new System.Drawing.Point(491, 22);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(138, 18);
            this.lblName.TabIndex = 36;
            resources.ApplyResources(this.lblName, "lblName");
            // 
            // lblAuthType
            // 
            resources.ApplyResources(appearance7, "appearance7");
            this.lblAuthType.Appearance = appearance7;
            this.lblAuthType.EpiGuid = "3694e8d7-53c4-4d96-a17c-db88ed2d993c";
            this.lblAuthType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblAuthType.Location = new System.Drawing.Point(52, 21);
            this.lblAuthType.Name = "lblAuthType";
            this.lblAuthType.Size = new System.Drawing.Size(120, 20);
            this.lblAuthType.TabIndex = 35;
            resources.ApplyResources(this.lblAuthType, "lblAuthType");
            // 
            // cboAuthType
            // 
            this.cboAuthType.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cboAuthType.DBColumn = "AuthType";
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridBand1.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            ultraGridBand1.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.cboAuthType.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.cboAuthType.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsXp;
            this.cboAuthType.EpiBinding = "DmsStorageType.AuthType";
            this.cboAuthType.EpiGuid = "7B6A55EF-A3B0-4B4B-8BAC-529FE3FF1FE5";
            this.cboAuthType.EpiLabel = "lblAuthType";
            this.cboAuthType.Location = new System.Drawing.Point(178, 19);
            this.cboAuthType.Name = "cboAuthType";
            this.cboAuthType.RetrieveOnActivate = false;
            this.cboAuthType.Size = new System.Drawing.Size(232, 22);
            this.cboAuthType.TabIndex = 0;
            // 
            // cboStorageType
            // 
            this.cboStorageType.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cboStorageType.DBColumn = "StorageType";
            ultraGridBand2.ColHeadersVisible = false;
            ultraGridBand2.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            ultraGridBand2.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.cboStorageType.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.cboStorageType.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsXp;
            this.cboStorageType.EpiBinding = "DmsStorageType.StorageType";
            this.cboStorageType.EpiFieldName = "StorageType";
            this.cboStorageType.EpiGuid = "F135AA82-F357-4204-B7E0-5150142B5E13";
            this.cboStorageType.EpiTableName = "DmsStorageType";
            this.cboStorageType.Location = new System.Drawing.Point(181, 10);
            this.cboStorageType.Name = "cboStorageType";
            this.cboStorageType.RetrieveOnActivate = false;
            this.cboStorageType.Size = new System.Drawing.Size(232, 22);
            this.cboStorageType.TabIndex = 0;
            // 
            // chkEnabled
            // 
            this.chkEnabled.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkEnabled.DBColumn = "StorageTypeEnabled";
            this.chkEnabled.EpiBinding = "DmsStorageType.StorageTypeEnabled";
            this.chkEnabled.EpiGuid = "bba7712b-c318-413c-b4a9-b2f6c15cdc31";
            this.chkEnabled.EpiLabel = "lblEnabled";
            this.chkEnabled.Location = new System.Drawing.Point(638, 13);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new System.Drawing.Size(16, 17);
            this.chkEnabled.TabIndex = 5;
            resources.ApplyResources(this.chkEnabled, "chkEnabled");
            // 
            // lblEnabled
            // 
            resources.ApplyResources(appearance8, "appearance8");
            this.lblEnabled.Appearance = appearance8;
            this.lblEnabled.EpiGuid = "cfe7bbfd-e1b2-4c25-a980-49291abc89c8";
            this.lblEnabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblEnabled.Location = new System.Drawing.Point(512, 10);
            this.lblEnabled.Name = "lblEnabled";
            this.lblEnabled.Size = new System.Drawing.Size(120, 20);
            this.lblEnabled.TabIndex = 35;
            resources.ApplyResources(this.lblEnabled, "lblEnabled");
            // 
            // lblDefault
            // 
            resources.ApplyResources(appearance9, "appearance9");
            this.lblDefault.Appearance = appearance9;
            this.lblDefault.EpiGuid = "0e1358b7-af60-4198-bddc-02302c09564a";
            this.lblDefault.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblDefault.Location = new System.Drawing.Point(512, 36);
            this.lblDefault.Name = "lblDefault";
            this.lblDefault.Size = new System.Drawing.Size(120, 20);
            this.lblDefault.TabIndex = 36;
            resources.ApplyResources(this.lblDefault, "lblDefault");
            // 
            // chkDefault
            // 
            this.chkDefault.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkDefault.DBColumn = "CompanyDefaultStorage";
            this.chkDefault.EpiBinding = "DmsStorageType.CompanyDefaultStorage";
            this.chkDefault.EpiGuid = "7699d3de-08c3-4228-bf6d-272ff82f0332";
            this.chkDefault.EpiLabel = "lblDefault";
            this.chkDefault.Location = new System.Drawing.Point(638, 39);
            this.chkDefault.Name = "chkDefault";
            this.chkDefault.Size = new System.Drawing.Size(16, 17);
            this.chkDefault.TabIndex = 6;
            resources.ApplyResources(this.chkDefault, "chkDefault");
            // 
            // txtBaseUri
            // 
            resources.ApplyResources(appearance10, "appearance10");
            this.txtBaseUri.Appearance = appearance10;
            this.txtBaseUri.AutoSize = false;
            this.txtBaseUri.DBColumn = "BaseURI";
            this.txtBaseUri.EpiBinding = "DmsStorageType.BaseURI";
            this.txtBaseUri.EpiGuid = "4b47e5db-a251-4191-9499-f7f9af14be89";
            this.txtBaseUri.EpiLabel = "lblBaseURI";
            this.txtBaseUri.Location = new System.Drawing.Point(181, 38);
            this.txtBaseUri.Name = "txtBaseUri";
            this.txtBaseUri.Size = new System.Drawing.Size(299, 20);
            this.txtBaseUri.TabIndex = 3;
            // 
            // lblBaseURI
            // 
            resources.ApplyResources(appearance11, "appearance11");
            this.lblBaseURI.Appearance = appearance11;
            this.lblBaseURI.EpiGuid = "a8326140-186b-4df6-a0f7-c154205d3945";
            this.lblBaseURI.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblBaseURI.Location = new System.Drawing.Point(37, 38);
            this.lblBaseURI.Name = "lblBaseURI";
            this.lblBaseURI.Size = new System.Drawing.Size(138, 18);
            this.lblBaseURI.TabIndex = 38;
            resources.ApplyResources(this.lblBaseURI, "lblBaseURI");
            // 
            // chklCanView
            // 
            this.chklCanView.BackColorInternal = System.Drawing.Color.Transparent;
            this.chklCanView.DBColumn = "CanViewInProvider";
            this.chklCanView.EpiBinding = "DmsStorageType.CanViewInProvider";
            this.chklCanView.EpiGuid = "1a17c6f5-46ea-4748-8fe1-18721756e44a";
            this.chklCanView.EpiLabel = "lblCanView";
            this.chklCanView.Location = new System.Drawing.Point(638, 70);
            this.chklCanView.Name = "chklCanView";
            this.chklCanView.Size = new System.Drawing.Size(16, 17);
            this.chklCanView.TabIndex = 7;
            resources.ApplyResources(this.chklCanView, "chklCanView");
            // 
            // lblCanView
            // 
            resources.ApplyResources(appearance12, "appearance12");
            this.lblCanView.Appearance = appearance12;
            this.lblCanView.EpiGuid = "36c55f42-f060-4fea-9bc5-6e0923565cee";
            this.lblCanView.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblCanView.Location = new System.Drawing.Point(485, 67);
            this.lblCanView.Name = "lblCanView";
            this.lblCanView.Size = new System.Drawing.Size(147, 20);
            this.lblCanView.TabIndex = 40;
            resources.ApplyResources(this.lblCanView, "lblCanView");
            // 
            // lblStorageTyoe
            // 
            resources.ApplyResources(appearance13, "appearance13");
            this.lblStorageTyoe.Appearance = appearance13;
            this.lblStorageTyoe.EpiGuid = "9a70af78-b849-4f01-84b9-bfaea20b2ccb";
            this.lblStorageTyoe.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblStorageTyoe.Location = new System.Drawing.Point(37, 14);
            this.lblStorageTyoe.Name = "lblStorageTyoe";
            this.lblStorageTyoe.Size = new System.Drawing.Size(138, 18);
            this.lblStorageTyoe.TabIndex = 42;
            resources.ApplyResources(this.lblStorageTyoe, "lblStorageTyoe");
            // 
            // lblTransferType
            // 
            resources.ApplyResources(appearance14, "appearance14");
            this.lblTransferType.Appearance = appearance14;
            this.lblTransferType.EpiGuid = "ed693bb4-b630-4118-95c7-34b8764a08fa";
            this.lblTransferType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblTransferType.Location = new System.Drawing.Point(37, 68);
            this.lblTransferType.Name = "lblTransferType";
            this.lblTransferType.Size = new System.Drawing.Size(138, 18);
            this.lblTransferType.TabIndex = 44;
            resources.ApplyResources(this.lblTransferType, "lblTransferType");
            // 
            // cboTransferType
            // 
            this.cboTransferType.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cboTransferType.DBColumn = "TransferType";
            ultraGridBand3.ColHeadersVisible = false;
            ultraGridBand3.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            ultraGridBand3.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.cboTransferType.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.cboTransferType.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsXp;
            this.cboTransferType.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cboTransferType.EpiBinding = "DmsStorageType.TransferType";
            this.cboTransferType.EpiFieldName = "TransferType";
            this.cboTransferType.EpiGuid = "643204FC-3DE1-4B8A-AA9E-DA7EDCEC89FF";
            this.cboTransferType.EpiLabel = "lblTransferType";
            this.cboTransferType.EpiTableName = "DmsStorageType";
            this.cboTransferType.Location = new System.Drawing.Point(181, 64);
            this.cboTransferType.Name = "cboTransferType";
            this.cboTransferType.RetrieveOnActivate = false;
            this.cboTransferType.Size = new System.Drawing.Size(232, 22);
            this.cboTransferType.TabIndex = 4;
            // 
            // cboStorageTypeNew
            // 
            this.cboStorageTypeNew.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cboStorageTypeNew.DBColumn = "StorageType";
            ultraGridBand4.ColHeadersVisible = false;
            ultraGridBand4.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            ultraGridBand4.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.cboStorageTypeNew.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.cboStorageTypeNew.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsXp;
            this.cboStorageTypeNew.EpiBinding = "DmsStorageType.StorageType";
            this.cboStorageTypeNew.EpiGuid = "434e555c-3338-4aa4-8285-5fe2aad79331";
            this.cboStorageTypeNew.Location = new System.Drawing.Point(181, 92);
            this.cboStorageTypeNew.Name = "cboStorageTypeNew";
            this.cboStorageTypeNew.RetrieveOnActivate = false;
            this.cboStorageTypeNew.Size = new System.Drawing.Size(232, 22);
            this.cboStorageTypeNew.TabIndex = 2;
            // 
            // btnBaseURI
            // 
            this.btnBaseURI.DBColumn = "BrowsBaseURI";
            this.btnBaseURI.EpiBinding = "DmsStorageType.BrowsBaseURI";
            this.btnBaseURI.EpiGuid = "9fb86c9c-7731-4e5f-9994-0d73516d7d68";
            this.btnBaseURI.Location = new System.Drawing.Point(55, 37);
            this.btnBaseURI.Name = "btnBaseURI";
            this.btnBaseURI.Size = new System.Drawing.Size(120, 22);
            this.btnBaseURI.TabIndex = 45;
            resources.ApplyResources(this.btnBaseURI, "btnBaseURI");
            // 
            // DetailPanel
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.btnBaseURI);
            this.Controls.Add(this.cboStorageTypeNew);
            this.Controls.Add(this.lblTransferType);
            this.Controls.Add(this.cboTransferType);
            this.Controls.Add(this.lblStorageTyoe);
            this.Controls.Add(this.chklCanView);
            this.Controls.Add(this.lblCanView);
            this.Controls.Add(this.txtBaseUri);
            this.Controls.Add(this.lblBaseURI);
            this.Controls.Add(this.chkDefault);
            this.Controls.Add(this.lblDefault);
            this.Controls.Add(this.lblEnabled);
            this.Controls.Add(this.chkEnabled);
            this.Controls.Add(this.cboStorageType);
            this.Controls.Add(this.gbxAuth);
            this.Name = "DetailPanel";
            this.Size = new System.Drawing.Size(909, 228);
            this.Controls.SetChildIndex(this.gbxAuth, 0);
            this.Controls.SetChildIndex(this.cboStorageType, 0);
            this.Controls.SetChildIndex(this.chkEnabled, 0);
            this.Controls.SetChildIndex(this.lblEnabled, 0);
            this.Controls.SetChildIndex(this.lblDefault, 0);
            this.Controls.SetChildIndex(this.chkDefault, 0);
            this.Controls.SetChildIndex(this.lblBaseURI, 0);
            this.Controls.SetChildIndex(this.txtBaseUri, 0);
            this.Controls.SetChildIndex(this.lblCanView, 0);
            this.Controls.SetChildIndex(this.chklCanView, 0);
            this.Controls.SetChildIndex(this.lblStorageTyoe, 0);
            this.Controls.SetChildIndex(this.cboTransferType, 0);
            this.Controls.SetChildIndex(this.lblTransferType, 0);
            this.Controls.SetChildIndex(this.cboStorageTypeNew, 0);
            this.Controls.SetChildIndex(this.btnBaseURI, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gbxAuth)).EndInit();
            this.gbxAuth.ResumeLayout(false);
            this.gbxAuth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDomain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAuthType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStorageType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaseUri)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chklCanView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTransferType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStorageTypeNew)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
