/*
 * Builds a read-only, initially disabled panel around a grid bound to the DmsStorageType table,
 * together with four combos bound to that table's columns. The grid shows storage type, enabled
 * flag, company default, base address, transfer type and user fields, while the company,
 * credential, password and system columns stay hidden. GrdList gives owning screens access to the
 * grid.
 */
using System.ComponentModel;
using System.Drawing;

using Ice.Lib;
using Ice.Lib.Framework;
using Ice.Lib.Searches;

//Application Dependencies

using Ice.BO;
using Ice.Contracts;

namespace Ice.UI.App.DmsStorageTypeEntry
{
    /// <summary>
    /// Descripción breve de ListPanel.
    /// </summary>
    public class ListPanel : Ice.Lib.Framework.EpiBasePanel
    {
        #region WinForm Designer Generated Code

        #region Declarations
        /// <summary>
        /// Read-only grid keyed to the DmsStorageType binding; its column order comes from the
        /// VisiblePosition values, not from declaration order.
        /// </summary>
        Ice.Lib.Framework.EpiUltraGrid grdList;

        /// <summary>
        /// Hidden, read-only combo bound to DmsStorageType.AuthType; it sets no DropDownStyle, so
        /// it keeps the control's default editing style with Append autocomplete.
        /// </summary>
        internal Ice.Lib.Framework.EpiUltraCombo cboAuthType;

        /// <summary>
        /// Only combo here set to DropDownList, which limits a choice to list entries; like the
        /// others it is read-only and hidden.
        /// </summary>
        internal Ice.Lib.Framework.EpiUltraCombo cboTransferType;

        /// <summary>
        /// cboStorageType and cboStorageTypeNew both bind DmsStorageType.StorageType; only
        /// cboStorageTypeNew is left visible, since it alone is not set Visible = false.
        /// </summary>
        internal Ice.Lib.Framework.EpiUltraCombo cboStorageType;

        /// <summary>
        /// Unlike cboStorageType, this combo sets only EpiBinding, not EpiFieldName or
        /// EpiTableName. It gets SetChildIndex(…, 0) last, so it ends on top of the z-order, above
        /// the fill-docked grid.
        /// </summary>
        internal Ice.Lib.Framework.EpiUltraCombo cboStorageTypeNew;

        private Ice.BO.DmsStorageTypeDataSet dmsStorageTypeDataSet1;
        /// <summary>
        /// Created first in InitializeComponent and disposed in Dispose; the grid and combos are
        /// held in Controls, not in this container.
        /// </summary>
        private IContainer components;
        #endregion

        /// <summary>
        /// Leaves the panel with Enabled = false and ReadOnly = true; it stays disabled until other
        /// code sets Enabled.
        /// </summary>
        public ListPanel()
        {
            //
            // Necesario para la compatibilidad con el Diseñador de Windows.Forms
            //
            InitializeComponent();
        }

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // False when called from a finalizer, and then the container is left alone.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Exposes the private grid so owning screens can reach it.
        /// </summary>
        public Ice.Lib.Framework.EpiUltraGrid GrdList
        {
            get
            {
                return grdList;
            }
        }

        #region Designer generated code
        /// <summary>
        /// Visible columns run by VisiblePosition: CompanyDefaultStorage 1, StorageTypeEnabled 2,
        /// StorageType 3, BaseURI 4, TransferType 5, CanViewInProvider 6, then AuthType 8, Domain
        /// 9, UserName 10; positions 0 and 7 are hidden columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("DmsStorageType", -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListPanel));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Company");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StorageType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StorageTypeEnabled");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BaseURI");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CompanyDefaultStorage");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CanViewInProvider");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CredentialToken");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserPwd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Domain");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AuthType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TransferType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SysRevID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SysRowID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StorageTypeDesc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TempUserPwd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BitFlag");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RowMod");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            this.grdList = new Ice.Lib.Framework.EpiUltraGrid();
            this.cboAuthType = new Ice.Lib.Framework.EpiUltraCombo();
            this.cboTransferType = new Ice.Lib.Framework.EpiUltraCombo();
            this.cboStorageType = new Ice.Lib.Framework.EpiUltraCombo();
            this.cboStorageTypeNew = new Ice.Lib.Framework.EpiUltraCombo();
            this.dmsStorageTypeDataSet1 = new Ice.BO.DmsStorageTypeDataSet();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAuthType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTransferType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStorageType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStorageTypeNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dmsStorageTypeDataSet1)).BeginInit();
            this.SuspendLayout();
            // 
            // grdList
            // 
            this.grdList.BaseCurrencyCols = new string[0];
            this.grdList.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.grdList.DataMember = "DmsStorageType";
            this.grdList.DisabledColumns = new string[0];
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.VisiblePosition = 3;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn4.Header.VisiblePosition = 4;
            ultraGridColumn5.Header.VisiblePosition = 1;
            ultraGridColumn6.Header.VisiblePosition = 6;
            ultraGridColumn7.Header.VisiblePosition = 7;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn8.Header.VisiblePosition = 10;
            ultraGridColumn9.Header.VisiblePosition = 11;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn10.Header.VisiblePosition = 9;
            ultraGridColumn11.Header.VisiblePosition = 8;
            ultraGridColumn12.Header.VisiblePosition = 5;
            ultraGridColumn13.Header.VisiblePosition = 12;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn14.Header.VisiblePosition = 13;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn15.Header.VisiblePosition = 16;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn16.Header.VisiblePosition = 14;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn17.Header.VisiblePosition = 15;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn18.Header.VisiblePosition = 17;
            ultraGridColumn18.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18});
            this.grdList.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grdList.DisplayLayout.MaxBandDepth = 1;
            this.grdList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.grdList.DocCurrencyCols = new string[0];
            this.grdList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdList.EpiBinding = "DmsStorageType";
            this.grdList.EpiGuid = "7908565c-cc3c-43d1-b85b-9921ad88fb89";
            this.grdList.Location = new System.Drawing.Point(0, 0);
            this.grdList.Name = "grdList";
            this.grdList.PreserveColSettings = new string[0];
            this.grdList.ReadOnly = true;
            this.grdList.Size = new System.Drawing.Size(752, 352);
            this.grdList.TabIndex = 20;
            resources.ApplyResources(this.grdList, "grdList");
            this.grdList.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChange;
            // 
            // cboAuthType
            // 
            this.cboAuthType.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cboAuthType.DBColumn = "AuthType";
            ultraGridBand2.ColHeadersVisible = false;
            ultraGridBand2.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraGridBand2.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cboAuthType.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.cboAuthType.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Inset;
            this.cboAuthType.EpiBinding = "DmsStorageType.AuthType";
            this.cboAuthType.EpiFieldName = "AuthType";
            this.cboAuthType.EpiGuid = "{30DF268B-80BD-4BDF-9183-B9A2BFADBB18}";
            this.cboAuthType.EpiTableName = "DmsStorageType";
            this.cboAuthType.Location = new System.Drawing.Point(46, 230);
            this.cboAuthType.Name = "cboAuthType";
            this.cboAuthType.ReadOnly = true;
            this.cboAuthType.RetrieveOnActivate = false;
            this.cboAuthType.Size = new System.Drawing.Size(232, 22);
            this.cboAuthType.TabIndex = 21;
            this.cboAuthType.Visible = false;
            //
            // cboTransferType
            // 
            this.cboTransferType.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cboTransferType.DBColumn = "TransferType";
            ultraGridBand3.ColHeadersVisible = false;
            ultraGridBand3.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraGridBand3.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cboTransferType.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.cboTransferType.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Inset;
            this.cboTransferType.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cboTransferType.EpiBinding = "DmsStorageType.TransferType";
            this.cboTransferType.EpiFieldName = "TransferType";
            this.cboTransferType.EpiGuid = "0acab129-fbf7-4d22-9f91-8793fbe12c3d";
            this.cboTransferType.EpiTableName = "DmsStorageType";
            this.cboTransferType.Location = new System.Drawing.Point(46, 202);
            this.cboTransferType.Name = "cboTransferType";
            this.cboTransferType.ReadOnly = true;
            this.cboTransferType.RetrieveOnActivate = false;
            this.cboTransferType.Size = new System.Drawing.Size(232, 22);
            this.cboTransferType.TabIndex = 23;
            this.cboTransferType.Visible = false;
            // 
            // cboStorageType
            // 
            this.cboStorageType.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cboStorageType.DBColumn = "StorageType";
            ultraGridBand4.ColHeadersVisible = false;
            ultraGridBand4.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraGridBand4.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cboStorageType.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.cboStorageType.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Inset;
            this.cboStorageType.EpiBinding = "DmsStorageType.StorageType";
            this.cboStorageType.EpiFieldName = "StorageType";
            this.cboStorageType.EpiGuid = "d02d407d-16cf-4192-b221-ee2503d85e62";
            this.cboStorageType.EpiTableName = "DmsStorageType";
            this.cboStorageType.Location = new System.Drawing.Point(46, 174);
            this.cboStorageType.Name = "cboStorageType";
            this.cboStorageType.ReadOnly = true;
            this.cboStorageType.RetrieveOnActivate = false;
            this.cboStorageType.Size = new System.Drawing.Size(232, 22);
            this.cboStorageType.TabIndex = 22;
            this.cboStorageType.Visible = false;
            // 
            // cboStorageTypeNew
            // 
            this.cboStorageTypeNew.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cboStorageTypeNew.DBColumn = "StorageType";
            ultraGridBand5.ColHeadersVisible = false;
            ultraGridBand5.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraGridBand5.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cboStorageTypeNew.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.cboStorageTypeNew.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Inset;
            this.cboStorageTypeNew.EpiBinding = "DmsStorageType.StorageType";
            this.cboStorageTypeNew.EpiGuid = "E28C8FD8-4304-4ACE-A09F-C43C10E324A9";
            this.cboStorageTypeNew.Location = new System.Drawing.Point(46, 146);
            this.cboStorageTypeNew.Name = "cboStorageTypeNew";
            this.cboStorageTypeNew.ReadOnly = true;
            this.cboStorageTypeNew.RetrieveOnActivate = false;
            this.cboStorageTypeNew.Size = new System.Drawing.Size(232, 22);
            this.cboStorageTypeNew.TabIndex = 24;

            // 
            // dmsStorageTypeDataSet1
            // 
            this.dmsStorageTypeDataSet1.DataSetName = "DmsStorageTypeDataSet";
            this.dmsStorageTypeDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ListPanel
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.cboStorageTypeNew);
            this.Controls.Add(this.cboAuthType);
            this.Controls.Add(this.cboTransferType);
            this.Controls.Add(this.cboStorageType);
            this.Controls.Add(this.grdList);
            this.Enabled = false;
            this.EpiTabIndex = 1;
            this.Name = "ListPanel";
            this.ReadOnly = true;
            this.Size = new System.Drawing.Size(752, 352);
            this.Controls.SetChildIndex(this.grdList, 0);
            this.Controls.SetChildIndex(this.cboStorageType, 0);
            this.Controls.SetChildIndex(this.cboTransferType, 0);
            this.Controls.SetChildIndex(this.cboAuthType, 0);
            this.Controls.SetChildIndex(this.cboStorageTypeNew, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAuthType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTransferType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStorageType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStorageTypeNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dmsStorageTypeDataSet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion
    }
}
