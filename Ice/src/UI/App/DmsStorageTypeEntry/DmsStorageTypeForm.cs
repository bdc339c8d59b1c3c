/*
 * Provides an entry form for storage-type records that binds a tree view, a hidden navigator combo
 * and a list/detail panel to an EpiTransaction. Toolbar commands and grid events are routed to
 * that transaction: new, save, delete, undo, search and refresh. The grid's own inserts and
 * deletes are cancelled and replayed through the transaction. SetDisplay fills the detail combos
 * from the transaction's storage and authentication views and subscribes to view notifications.
 * Those notifications switch detail-panel controls according to the current row's RowMod and
 * storage type. Closing first tries an update and cancels the close if that fails.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

using Ice.Common;
using Ice.Lib.Framework;
using Ice.Lib.Searches;

using Ice.Lib;
using Ice.Proxy.BO;
using Infragistics.Win.UltraWinToolbars;

namespace Ice.UI.App.DmsStorageTypeEntry
{
	/// <summary>
	///	
	/// IceForm generated from mDmsStorageType.xml
	/// Generator Version 6.12.00.12
	/// This file will only be generated if it doesn't already exist.
	/// Generated 09/29/2017 17:16:59
	/// </summary>
	public class DmsStorageTypeForm : Ice.Lib.Framework.EpiBaseForm
	{

		#region epiAutoControls_Form

		private Infragistics.Win.UltraWinStatusBar.UltraStatusBar baseStatusBar;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager baseToolbarsManager;
		private UltraToolbarsDockArea _VelvoraForm_Toolbars_Dock_Area_Left;
		private UltraToolbarsDockArea _VelvoraForm_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _VelvoraForm_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _VelvoraForm_Toolbars_Dock_Area_Bottom;
		private Ice.Lib.Framework.EpiTreeViewPanel epiTreeViewPanel1;
		private Infragistics.Win.UltraWinDock.UltraDockManager baseDockManager;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _VelvoraFormUnpinnedTabAreaLeft;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _VelvoraFormUnpinnedTabAreaRight;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _VelvoraFormUnpinnedTabAreaTop;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _VelvoraFormUnpinnedTabAreaBottom;
		private Infragistics.Win.UltraWinDock.AutoHideControl _VelvoraFormAutoHideControl;
		private System.ComponentModel.IContainer components;

		#endregion
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow3;
		private EpiRetrievalSequencer retrieverSet;
		private Ice.Lib.Framework.EpiUltraComboPlus navControl;
		private MainPanel mainPanel1;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea2;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;

		#region Transaction property init
		/// <summary>
		/// Set only by the EpiTransaction constructor; every command handler and the view
		/// notification go through it.
		/// </summary>
		private Transaction trans;

		public DmsStorageTypeForm(Ice.Lib.Framework.Win2WebArgs args)
		{
			InitializeComponent();
		}

		/// <summary>
		/// InitializeComponent has to run first so that the status bar, tree panel, navigator and
		/// grid exist before they are wired to the transaction.
		/// </summary>
		public DmsStorageTypeForm(Ice.Lib.Framework.EpiTransaction iTrans)
			: base(iTrans)
		{
			InitializeComponent();

			// init transaction
			this.trans = (Transaction)iTrans;
			// SearchName is taken from the primary adapter only when one exists; otherwise it
			// keeps whatever the base form gave it.
			if (trans.PrimaryAdapter != null)
				this.SearchName = trans.PrimaryAdapter.PrimarySearchForm;

			// The key has to match the "sbpStatus" panel added in InitializeComponent, so renaming
			// one requires renaming the other.
			trans.StatusPanel = baseStatusBar.Panels["sbpStatus"];

            base.SetupToolbarImages(baseToolbarsManager);

			// setup tree images and bindings
			EpiTreeBinding tb = new EpiTreeBinding("DmsStorageType.StorageTypeDesc", 
				EpiUIImages.IndexOf("TreeViewNode"));
			// Each tree node is labelled from DmsStorageType.StorageTypeDesc and uses the
			// "TreeViewNode" image index from the shared image list.
			epiTreeViewPanel1.EpiTreeView.EpiTreeBindings = new EpiTreeBinding[]{tb};
			epiTreeViewPanel1.TreeImages = EpiUIImages.SmallEnabledImages;
			epiTreeViewPanel1.AllowDrop = true;

			// setup navigator
			navControl.EpiCombo.SetColumnFilter(new string[] {"StorageTypeDesc"});

			// setup events
			mainPanel1.listPanel1.GrdList.BeforeRowInsert += new BeforeRowInsertEventHandler(beforeRowInsert);
			// Escape in the grid is turned into a transaction undo.
			mainPanel1.listPanel1.GrdList.KeyDown += new KeyEventHandler(grid_KeyDown);
			// Grid deletions are intercepted here and handed to the transaction instead.
			mainPanel1.listPanel1.GrdList.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler(grid_BeforeRowsDeleted);

			// setup retriever
			retrieverSet = new EpiRetrievalSequencer(trans);
		}
        #region Auto-generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Handlers are detached only on an explicit dispose. A failure while detaching is
			// reported with the form name, and components are still disposed afterwards.
			if( disposing )
			{
				try
				{
					// Attached in SetDisplay. Removing a delegate that was never added leaves a C#
					// event unchanged.
					this.trans.View.EpiViewNotification -= new Ice.Lib.Framework.EpiViewNotification(this.View_EpiViewNotification);
					this.mainPanel1.listPanel1.GrdList.BeforeRowsDeleted -= new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grid_BeforeRowsDeleted);
					this.mainPanel1.listPanel1.GrdList.BeforeRowInsert -= new Infragistics.Win.UltraWinGrid.BeforeRowInsertEventHandler(this.beforeRowInsert);
					this.mainPanel1.listPanel1.GrdList.BeforeRowsDeleted -= new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grid_BeforeRowsDeleted);
					this.mainPanel1.listPanel1.GrdList.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.grid_KeyDown);
					this.mainPanel1.listPanel1.GrdList.BeforeRowInsert -= new Infragistics.Win.UltraWinGrid.BeforeRowInsertEventHandler(this.beforeRowInsert);
				}
				catch
				{
					EpiMessageBox.Show(EpiString.GetString("EventDeregError") + this.Name);
				}
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DmsStorageTypeForm));
			Ice.Lib.Framework.EpiStyleSettings epiStyleSettings1 = new Ice.Lib.Framework.EpiStyleSettings();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel3 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel4 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainMenu");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FileMenu");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("EditMenu");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ViewMenu");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FavoritesMenu");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool5 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ToolsMenu");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool6 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ActionsMenu");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool7 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("HelpMenu");
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Standard Tools");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewTool");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool8 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("NewMenuTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveTool");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool9 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("SaveMenuTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintPreviewTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CutTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PasteTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("UndoTool");
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Navigation Toolbar");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrimarySearchTool");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("NavigationTool");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool10 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FileMenu");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintPreviewTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExitTool");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool11 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("EditMenu");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("UndoTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CutTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PasteTool");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool12 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("HelpMenu");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AboutTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewTool");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveTool");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteTool");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExitTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CutTool");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyTool");
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PasteTool");
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AboutTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintTool");
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintPreviewTool");
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool13 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ToolsMenu");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("CustomizeTool", "");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveCustomTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TransUIUtilTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RefreshTranslationTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OptionsTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetLayoutsTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveCustomTool");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("CustomizeTool", "");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool40 = new Infragistics.Win.UltraWinToolbars.ButtonTool("logoTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool41 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TransUIUtilTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool42 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RefreshTranslationTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool43 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OptionsTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool44 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrimarySearchTool");
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool45 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetLayoutsTool");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool14 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("NewMenuTool");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("NavigationTool");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool15 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ViewMenu");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool16 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FavoritesMenu");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool17 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ActionsMenu");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool18 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("SaveMenuTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool46 = new Infragistics.Win.UltraWinToolbars.ButtonTool("UndoTool");
			Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane2 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("380ff2ce-a7b3-4107-8cea-14f6e3ff5466"));
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("fed00ec8-6d11-4d4d-b994-660551080333"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("380ff2ce-a7b3-4107-8cea-14f6e3ff5466"), -1);
			Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedRight, new System.Guid("811f1476-c9d0-4968-9de4-c7b829f3617b"));
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane2 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("a662f961-2922-4afd-996c-7688cf68a06f"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("811f1476-c9d0-4968-9de4-c7b829f3617b"), -1);
			this.epiTreeViewPanel1 = new Ice.Lib.Framework.EpiTreeViewPanel();
			this.mainPanel1 = new Ice.UI.App.DmsStorageTypeEntry.MainPanel();
			this.navControl = new Ice.Lib.Framework.EpiUltraComboPlus();
			this.baseStatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
			this.baseToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._VelvoraForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._VelvoraForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._VelvoraForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._VelvoraForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.baseDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
			this._VelvoraFormUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._VelvoraFormUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._VelvoraFormUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._VelvoraFormUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._VelvoraFormAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
			this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
			this.dockableWindow3 = new Infragistics.Win.UltraWinDock.DockableWindow();
			this.windowDockingArea2 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
			this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
			((System.ComponentModel.ISupportInitialize)(this.baseStatusBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.baseToolbarsManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).BeginInit();
			this.windowDockingArea1.SuspendLayout();
			this.dockableWindow3.SuspendLayout();
			this.windowDockingArea2.SuspendLayout();
			this.dockableWindow1.SuspendLayout();
			this.SuspendLayout();
			// 
			// epiTreeViewPanel1
			// 
			this.epiTreeViewPanel1.EpiGuid = "e63c7692-83be-4f82-8d9e-3c4023f7af0d";
			this.epiTreeViewPanel1.EpiTreeBindings = null;
			this.epiTreeViewPanel1.HasSingleAttachNode = false;
			this.epiTreeViewPanel1.Location = new System.Drawing.Point(0, 18);
			this.epiTreeViewPanel1.Name = "epiTreeViewPanel1";
			resources.ApplyResources(this.epiTreeViewPanel1, "epiTreeViewPanel1");
			this.epiTreeViewPanel1.Size = new System.Drawing.Size(192, 358);
			this.epiTreeViewPanel1.TabIndex = 0;
			this.epiTreeViewPanel1.TabStop = false;
			// 
			// mainPanel1
			// 
			this.mainPanel1.AutoScroll = true;
			this.mainPanel1.EpiGuid = "1dff11bc-3024-4d17-acfc-b7af287e274b";
			this.mainPanel1.EpiSelectedSheet = null;
			this.mainPanel1.Location = new System.Drawing.Point(0, 18);
			this.mainPanel1.Name = "mainPanel1";
			this.mainPanel1.Size = new System.Drawing.Size(903, 358);
			this.mainPanel1.TabIndex = 41;
			// 
			// navControl
			// 
			this.navControl.ChangesRows = true;
			this.navControl.EpiBinding = "DmsStorageType.StorageTypeDesc";
			this.navControl.EpiGuid = "cb27bd11-f6d2-44a0-8686-16db4b4cd048";
			epiStyleSettings1.ApplyToChildren = true;
			epiStyleSettings1.StyleSetCategory = "EpiUltraComboPlus";
			this.navControl.EpiStyleSettings = epiStyleSettings1;
			this.navControl.Location = new System.Drawing.Point(216, 392);
			this.navControl.Name = "navControl";
			this.navControl.Size = new System.Drawing.Size(287, 24);
			this.navControl.TabIndex = 36;
			this.navControl.TabStop = false;
			this.navControl.Visible = false;
			// 
			// baseStatusBar
			// 
			this.baseStatusBar.Location = new System.Drawing.Point(0, 426);
			this.baseStatusBar.Name = "baseStatusBar";
			ultraStatusPanel1.Key = "sbpStatus";
			ultraStatusPanel1.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
			resources.ApplyResources(ultraStatusPanel1, "ultraStatusPanel1");
			ultraStatusPanel2.Key = "sbpCompany";
			ultraStatusPanel2.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
			resources.ApplyResources(ultraStatusPanel2, "ultraStatusPanel2");
			ultraStatusPanel3.Key = "sbpDate";
			ultraStatusPanel3.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
			ultraStatusPanel3.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Date;
			resources.ApplyResources(ultraStatusPanel3, "ultraStatusPanel3");
			ultraStatusPanel4.Key = "sbpTime";
			ultraStatusPanel4.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
			ultraStatusPanel4.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Time;
			resources.ApplyResources(ultraStatusPanel4, "ultraStatusPanel4");
			this.baseStatusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1,
            ultraStatusPanel2,
            ultraStatusPanel3,
            ultraStatusPanel4});
			this.baseStatusBar.Size = new System.Drawing.Size(1100, 20);
			this.baseStatusBar.TabIndex = 0;
			// 
			// baseToolbarsManager
			// 
			this.baseToolbarsManager.DesignerFlags = 1;
			this.baseToolbarsManager.DockWithinContainer = this;
			this.baseToolbarsManager.DockWithinContainerBaseType = typeof(Ice.Lib.Framework.EpiBaseForm);
			this.baseToolbarsManager.ShowFullMenusDelay = 500;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            popupMenuTool2,
            popupMenuTool3,
            popupMenuTool4,
            popupMenuTool5,
            popupMenuTool6,
            popupMenuTool7});
			resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
			ultraToolbar2.DockedColumn = 0;
			ultraToolbar2.DockedRow = 1;
			ultraToolbar2.FloatingSize = new System.Drawing.Size(210, 22);
			buttonTool5.InstanceProps.IsFirstInGroup = true;
			buttonTool7.InstanceProps.IsFirstInGroup = true;
			ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            popupMenuTool8,
            buttonTool3,
            popupMenuTool9,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10});
			resources.ApplyResources(ultraToolbar2, "ultraToolbar2");
			ultraToolbar3.DockedColumn = 1;
			ultraToolbar3.DockedRow = 1;
			controlContainerTool1.ControlName = "navControl";
			ultraToolbar3.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool11,
            controlContainerTool1});
			resources.ApplyResources(ultraToolbar3, "ultraToolbar3");
			this.baseToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2,
            ultraToolbar3});
			popupMenuTool10.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
			resources.ApplyResources(popupMenuTool10.SharedPropsInternal, "popupMenuTool10.SharedPropsInternal");
			popupMenuTool10.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            buttonTool16,
            buttonTool17});
			popupMenuTool10.ForceApplyResources = "SharedPropsInternal";
			popupMenuTool11.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
			resources.ApplyResources(popupMenuTool11.SharedPropsInternal, "popupMenuTool11.SharedPropsInternal");
			buttonTool19.InstanceProps.IsFirstInGroup = true;
			popupMenuTool11.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool18,
            buttonTool19,
            buttonTool20,
            buttonTool21});
			popupMenuTool11.ForceApplyResources = "SharedPropsInternal";
			popupMenuTool12.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
			resources.ApplyResources(popupMenuTool12.SharedPropsInternal, "popupMenuTool12.SharedPropsInternal");
			popupMenuTool12.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool23});
			popupMenuTool12.ForceApplyResources = "SharedPropsInternal";
			appearance1.Image = 0;
			buttonTool24.SharedPropsInternal.AppearancesLarge.Appearance = appearance1;
			appearance2.Image = 0;
			buttonTool24.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
			resources.ApplyResources(buttonTool24.SharedPropsInternal, "buttonTool22.SharedPropsInternal");
			buttonTool24.ForceApplyResources = "SharedPropsInternal";
			appearance3.Image = 2;
			buttonTool25.SharedPropsInternal.AppearancesLarge.Appearance = appearance3;
			appearance4.Image = 2;
			buttonTool25.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
			resources.ApplyResources(buttonTool25.SharedPropsInternal, "buttonTool23.SharedPropsInternal");
			buttonTool25.ForceApplyResources = "SharedPropsInternal";
			appearance5.Image = 3;
			buttonTool26.SharedPropsInternal.AppearancesLarge.Appearance = appearance5;
			appearance6.Image = 3;
			buttonTool26.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
			resources.ApplyResources(buttonTool26.SharedPropsInternal, "buttonTool24.SharedPropsInternal");
			buttonTool26.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlDel;
			buttonTool26.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(buttonTool27.SharedPropsInternal, "buttonTool25.SharedPropsInternal");
			buttonTool27.ForceApplyResources = "SharedPropsInternal";
			appearance7.Image = 4;
			buttonTool28.SharedPropsInternal.AppearancesLarge.Appearance = appearance7;
			appearance8.Image = 4;
			buttonTool28.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
			resources.ApplyResources(buttonTool28.SharedPropsInternal, "buttonTool26.SharedPropsInternal");
			buttonTool28.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
			buttonTool28.ForceApplyResources = "SharedPropsInternal";
			appearance9.Image = 5;
			buttonTool29.SharedPropsInternal.AppearancesLarge.Appearance = appearance9;
			appearance10.Image = 5;
			buttonTool29.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
			resources.ApplyResources(buttonTool29.SharedPropsInternal, "buttonTool27.SharedPropsInternal");
			buttonTool29.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
			buttonTool29.ForceApplyResources = "SharedPropsInternal";
			appearance11.Image = 6;
			buttonTool30.SharedPropsInternal.AppearancesLarge.Appearance = appearance11;
			appearance12.Image = 6;
			buttonTool30.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
			resources.ApplyResources(buttonTool30.SharedPropsInternal, "buttonTool28.SharedPropsInternal");
			buttonTool30.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
			buttonTool30.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(buttonTool31.SharedPropsInternal, "buttonTool29.SharedPropsInternal");
			buttonTool31.ForceApplyResources = "SharedPropsInternal";
			appearance13.Image = 8;
			buttonTool32.SharedPropsInternal.AppearancesLarge.Appearance = appearance13;
			appearance14.Image = 8;
			buttonTool32.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
			resources.ApplyResources(buttonTool32.SharedPropsInternal, "buttonTool30.SharedPropsInternal");
			buttonTool32.ForceApplyResources = "SharedPropsInternal";
			appearance15.Image = 7;
			buttonTool33.SharedPropsInternal.AppearancesLarge.Appearance = appearance15;
			appearance16.Image = 7;
			buttonTool33.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
			resources.ApplyResources(buttonTool33.SharedPropsInternal, "buttonTool31.SharedPropsInternal");
			buttonTool33.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftP;
			buttonTool33.ForceApplyResources = "SharedPropsInternal";
			popupMenuTool13.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
			resources.ApplyResources(popupMenuTool13.SharedPropsInternal, "popupMenuTool13.SharedPropsInternal");
			stateButtonTool1.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
			popupMenuTool13.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool1,
            buttonTool34,
            buttonTool35,
            buttonTool36,
            buttonTool37,
            buttonTool38});
			popupMenuTool13.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(buttonTool39.SharedPropsInternal, "buttonTool37.SharedPropsInternal");
			buttonTool39.ForceApplyResources = "SharedPropsInternal";
			stateButtonTool2.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
			resources.ApplyResources(stateButtonTool2.SharedPropsInternal, "stateButtonTool2.SharedPropsInternal");
			stateButtonTool2.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(buttonTool40.SharedPropsInternal, "buttonTool38.SharedPropsInternal");
			buttonTool40.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(buttonTool41.SharedPropsInternal, "buttonTool39.SharedPropsInternal");
			buttonTool41.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(buttonTool42.SharedPropsInternal, "buttonTool40.SharedPropsInternal");
			buttonTool42.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(buttonTool43.SharedPropsInternal, "buttonTool41.SharedPropsInternal");
			buttonTool43.ForceApplyResources = "SharedPropsInternal";
			appearance17.Image = ((object)(resources.GetObject("appearance17.Image")));
			buttonTool44.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
			buttonTool44.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			resources.ApplyResources(buttonTool45.SharedPropsInternal, "buttonTool43.SharedPropsInternal");
			buttonTool45.ForceApplyResources = "SharedPropsInternal";
			popupMenuTool14.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.SegmentedWithoutMenu;
			controlContainerTool2.ControlName = "navControl";
			resources.ApplyResources(controlContainerTool2.SharedPropsInternal, "controlContainerTool2.SharedPropsInternal");
			controlContainerTool2.ForceApplyResources = "SharedPropsInternal";
			popupMenuTool15.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
			resources.ApplyResources(popupMenuTool15.SharedPropsInternal, "popupMenuTool15.SharedPropsInternal");
			popupMenuTool15.SharedPropsInternal.Visible = false;
			popupMenuTool15.ForceApplyResources = "SharedPropsInternal";
			popupMenuTool16.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
			resources.ApplyResources(popupMenuTool16.SharedPropsInternal, "popupMenuTool16.SharedPropsInternal");
			popupMenuTool16.SharedPropsInternal.Visible = false;
			popupMenuTool16.ForceApplyResources = "SharedPropsInternal";
			popupMenuTool17.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
			resources.ApplyResources(popupMenuTool17.SharedPropsInternal, "popupMenuTool17.SharedPropsInternal");
			popupMenuTool17.SharedPropsInternal.Visible = false;
			popupMenuTool17.ForceApplyResources = "SharedPropsInternal";
			popupMenuTool18.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.SegmentedWithoutMenu;
			popupMenuTool18.SharedPropsInternal.Visible = false;
			resources.ApplyResources(buttonTool46.SharedPropsInternal, "buttonTool44.SharedPropsInternal");
			buttonTool46.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlZ;
			buttonTool46.ForceApplyResources = "SharedPropsInternal";
			this.baseToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool10,
            popupMenuTool11,
            popupMenuTool12,
            buttonTool24,
            buttonTool25,
            buttonTool26,
            buttonTool27,
            buttonTool28,
            buttonTool29,
            buttonTool30,
            buttonTool31,
            buttonTool32,
            buttonTool33,
            popupMenuTool13,
            buttonTool39,
            stateButtonTool2,
            buttonTool40,
            buttonTool41,
            buttonTool42,
            buttonTool43,
            buttonTool44,
            buttonTool45,
            popupMenuTool14,
            controlContainerTool2,
            popupMenuTool15,
            popupMenuTool16,
            popupMenuTool17,
            popupMenuTool18,
            buttonTool46});
			this._VelvoraForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._VelvoraForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._VelvoraForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._VelvoraForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._VelvoraForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 50);
			this._VelvoraForm_Toolbars_Dock_Area_Left.Name = "_VelvoraForm_Toolbars_Dock_Area_Left";
			this._VelvoraForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 376);
			this._VelvoraForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.baseToolbarsManager;
			this._VelvoraForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._VelvoraForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._VelvoraForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._VelvoraForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._VelvoraForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1100, 50);
			this._VelvoraForm_Toolbars_Dock_Area_Right.Name = "_VelvoraForm_Toolbars_Dock_Area_Right";
			this._VelvoraForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 376);
			this._VelvoraForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.baseToolbarsManager;
			this._VelvoraForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._VelvoraForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._VelvoraForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._VelvoraForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._VelvoraForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._VelvoraForm_Toolbars_Dock_Area_Top.Name = "_VelvoraForm_Toolbars_Dock_Area_Top";
			this._VelvoraForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1100, 50);
			this._VelvoraForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.baseToolbarsManager;
			this._VelvoraForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._VelvoraForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._VelvoraForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._VelvoraForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._VelvoraForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 426);
			this._VelvoraForm_Toolbars_Dock_Area_Bottom.Name = "_VelvoraForm_Toolbars_Dock_Area_Bottom";
			this._VelvoraForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1100, 0);
			this._VelvoraForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.baseToolbarsManager;
			// 
			// baseDockManager
			// 
			dockAreaPane2.DockedBefore = new System.Guid("811f1476-c9d0-4968-9de4-c7b829f3617b");
			dockableControlPane1.Control = this.epiTreeViewPanel1;
			dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(168, 64, 150, 150);
			dockableControlPane1.Size = new System.Drawing.Size(100, 100);
			resources.ApplyResources(dockableControlPane1, "dockableControlPane1");
			dockAreaPane2.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
			dockAreaPane2.Size = new System.Drawing.Size(192, 376);
			dockAreaPane1.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
			dockableControlPane2.Control = this.mainPanel1;
			dockableControlPane2.OriginalControlBounds = new System.Drawing.Rectangle(360, 136, 624, 328);
			dockableControlPane2.Size = new System.Drawing.Size(425, 369);
			resources.ApplyResources(dockableControlPane2, "dockableControlPane2");
			dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane2});
			dockAreaPane1.Size = new System.Drawing.Size(903, 376);
			dockAreaPane1.UnfilledSize = new System.Drawing.Size(425, 363);
			this.baseDockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane2,
            dockAreaPane1});
			this.baseDockManager.HostControl = this;
			this.baseDockManager.LayoutStyle = Infragistics.Win.UltraWinDock.DockAreaLayoutStyle.FillContainer;
			this.baseDockManager.ShowCloseButton = false;
			this._VelvoraFormUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this._VelvoraFormUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._VelvoraFormUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 50);
			this._VelvoraFormUnpinnedTabAreaLeft.Name = "_VelvoraFormUnpinnedTabAreaLeft";
			this._VelvoraFormUnpinnedTabAreaLeft.Owner = this.baseDockManager;
			this._VelvoraFormUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 376);
			this._VelvoraFormUnpinnedTabAreaLeft.TabIndex = 6;
			this._VelvoraFormUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
			this._VelvoraFormUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._VelvoraFormUnpinnedTabAreaRight.Location = new System.Drawing.Point(1100, 50);
			this._VelvoraFormUnpinnedTabAreaRight.Name = "_VelvoraFormUnpinnedTabAreaRight";
			this._VelvoraFormUnpinnedTabAreaRight.Owner = this.baseDockManager;
			this._VelvoraFormUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 376);
			this._VelvoraFormUnpinnedTabAreaRight.TabIndex = 7;
			this._VelvoraFormUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
			this._VelvoraFormUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._VelvoraFormUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 50);
			this._VelvoraFormUnpinnedTabAreaTop.Name = "_VelvoraFormUnpinnedTabAreaTop";
			this._VelvoraFormUnpinnedTabAreaTop.Owner = this.baseDockManager;
			this._VelvoraFormUnpinnedTabAreaTop.Size = new System.Drawing.Size(1100, 0);
			this._VelvoraFormUnpinnedTabAreaTop.TabIndex = 8;
			this._VelvoraFormUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._VelvoraFormUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._VelvoraFormUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 426);
			this._VelvoraFormUnpinnedTabAreaBottom.Name = "_VelvoraFormUnpinnedTabAreaBottom";
			this._VelvoraFormUnpinnedTabAreaBottom.Owner = this.baseDockManager;
			this._VelvoraFormUnpinnedTabAreaBottom.Size = new System.Drawing.Size(1100, 0);
			this._VelvoraFormUnpinnedTabAreaBottom.TabIndex = 9;
			this._VelvoraFormAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._VelvoraFormAutoHideControl.Location = new System.Drawing.Point(0, 0);
			this._VelvoraFormAutoHideControl.Name = "_VelvoraFormAutoHideControl";
			this._VelvoraFormAutoHideControl.Owner = this.baseDockManager;
			this._VelvoraFormAutoHideControl.TabIndex = 10;
			// 
			// windowDockingArea1
			// 
			this.windowDockingArea1.Controls.Add(this.dockableWindow3);
			this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Left;
			this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.windowDockingArea1.Location = new System.Drawing.Point(0, 50);
			this.windowDockingArea1.Name = "windowDockingArea1";
			this.windowDockingArea1.Owner = this.baseDockManager;
			this.windowDockingArea1.Size = new System.Drawing.Size(197, 376);
			this.windowDockingArea1.TabIndex = 31;
			// 
			// dockableWindow3
			// 
			this.dockableWindow3.Controls.Add(this.epiTreeViewPanel1);
			this.dockableWindow3.Location = new System.Drawing.Point(0, 0);
			this.dockableWindow3.Name = "dockableWindow3";
			this.dockableWindow3.Owner = this.baseDockManager;
			this.dockableWindow3.Size = new System.Drawing.Size(192, 376);
			this.dockableWindow3.TabIndex = 47;
			// 
			// windowDockingArea2
			// 
			this.windowDockingArea2.Controls.Add(this.dockableWindow1);
			this.windowDockingArea2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.windowDockingArea2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.windowDockingArea2.Location = new System.Drawing.Point(197, 50);
			this.windowDockingArea2.Name = "windowDockingArea2";
			this.windowDockingArea2.Owner = this.baseDockManager;
			this.windowDockingArea2.Size = new System.Drawing.Size(903, 376);
			this.windowDockingArea2.TabIndex = 42;
			// 
			// dockableWindow1
			// 
			this.dockableWindow1.Controls.Add(this.mainPanel1);
			this.dockableWindow1.Location = new System.Drawing.Point(0, 0);
			this.dockableWindow1.Name = "dockableWindow1";
			this.dockableWindow1.Owner = this.baseDockManager;
			this.dockableWindow1.Size = new System.Drawing.Size(903, 376);
			this.dockableWindow1.TabIndex = 48;
			// 
			// DmsStorageTypeForm
			// 
			this.ClientSize = new System.Drawing.Size(1100, 446);
			this.Controls.Add(this._VelvoraFormAutoHideControl);
			this.Controls.Add(this.navControl);
			this.Controls.Add(this.windowDockingArea2);
			this.Controls.Add(this.windowDockingArea1);
			this.Controls.Add(this._VelvoraFormUnpinnedTabAreaTop);
			this.Controls.Add(this._VelvoraFormUnpinnedTabAreaBottom);
			this.Controls.Add(this._VelvoraFormUnpinnedTabAreaLeft);
			this.Controls.Add(this._VelvoraFormUnpinnedTabAreaRight);
			this.Controls.Add(this._VelvoraForm_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._VelvoraForm_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._VelvoraForm_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this.baseStatusBar);
			this.Controls.Add(this._VelvoraForm_Toolbars_Dock_Area_Top);
			this.EpiGuid = "2dcd1674-5e34-4d98-b493-c75747027376";
			this.Name = "DmsStorageTypeForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.baseStatusBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.baseToolbarsManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).EndInit();
			this.windowDockingArea1.ResumeLayout(false);
			this.dockableWindow3.ResumeLayout(false);
			this.windowDockingArea2.ResumeLayout(false);
			this.dockableWindow1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		#endregion

		#region InitializeComponent and Main

		/// <summary>
		/// Only BusinessObjectException is swallowed, so a rejected new leaves the view as it was.
		/// Any other exception reaches the caller.
		/// </summary>
		private void GetNew()
		{
			try
			{
				trans.OnGetNew();
			}
			catch(BusinessObjectException) {}
		}

		/// <summary>
		/// After adding a row, focus goes to whichever tab is selected: the storage type combo on
		/// the detail tab, or the first visible column on the list tab. Every exception is
		/// swallowed.
		/// </summary>
		protected override void OnClickNew()
		{
			try
			{
				GetNew();
				if(this.mainPanel1.baseDockManager.PaneFromControl(this.mainPanel1.detailPanel1).IsSelectedTab)
					this.mainPanel1.detailPanel1.cboStorageType.Focus();
				if(this.mainPanel1.baseDockManager.PaneFromControl(this.mainPanel1.listPanel1).IsSelectedTab)
					this.mainPanel1.listPanel1.GrdList.FocusFirstVisibleColumn();
			}
			catch {}
		}

		/// <summary>
		/// OnUpdate's boolean result is ignored here, so a failed save is silent from this form's
		/// side.
		/// </summary>
		private void UpdateData()
		{
			try
			{
				trans.OnUpdate();
			}
			catch {}

			
		}

		private void beforeRowInsert(object sender, Infragistics.Win.UltraWinGrid.BeforeRowInsertEventArgs e)
		{
			// The grid's own row insert is cancelled, so new rows come only from the transaction.
			e.Cancel = true;

			// trans internal method to set the current transaction event that fired
			trans.SetCurrentEvent(TransactionEvent.OnGetNewTS);

			// The event is marked as OnGetNewTS before GetNew, so the transaction knows the new
			// came from the grid.
			GetNew();
		}

		private void grid_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape) Undo();
		}

		private void Undo()
		{
			try
			{
				trans.OnUndo();
				
			}
			catch {}
		}

		protected override void OnClickUndo()
		{
			Undo();
		}

		protected override void OnClickSave()
		{
			try
			{
				UpdateData();
				
			}
			catch {}
		}

		protected override void OnClickDelete()
		{
			try
			{
				trans.OnDelete();
				
			}
			catch {}
		}

		protected override void OnClickSearch(SearchOptions options)
		{
			try
			{
				// Searches ask for no child datasets, so only the storage-type rows themselves are
				// returned.
				options.DataSetMode = DataSetMode.NoChildDataSet;
				trans.OnInvokeSearch(options);
				
			}
			catch {}
		}

		protected override void OnClickRefresh()
		{
			// Unlike the other handlers this one has no try, so refresh exceptions propagate.
			trans.OnRefresh();
		}

		private void grid_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
		{
			// The grid's native delete is cancelled and the current record is deleted through the
			// transaction instead.
			e.Cancel = true;
			try
			{
				trans.OnDelete();
			}
			catch {}
		}


		/// <summary>  
		/// Sets up the storage type and authentication combos.
		///  </summary>
		private void SetupCombos()
		{
			// The new-record combo is laid exactly over the existing one, so the visibility swap
			// in View_EpiViewNotification looks like one field.
			mainPanel1.detailPanel1.cboStorageTypeNew.Size = mainPanel1.detailPanel1.cboStorageType.Size;
			mainPanel1.detailPanel1.cboStorageTypeNew.Location = mainPanel1.detailPanel1.cboStorageType.Location;

            // The new-record combo shows Description and stores StorageType from the transaction's
            // storage-type view, filtered on Description.
            mainPanel1.detailPanel1.cboStorageTypeNew.DataSource = trans.dvStorageType;
			mainPanel1.detailPanel1.cboStorageTypeNew.DisplayMember = "Description";
			mainPanel1.detailPanel1.cboStorageTypeNew.ValueMember = "StorageType";
			mainPanel1.detailPanel1.cboStorageTypeNew.SetColumnFilter(new string[] {"Description"});

			// The authentication combo shows Description and stores Code from the transaction's
			// auth-type view.
			mainPanel1.detailPanel1.cboAuthType.DataSource = trans.dvAuthType;
			mainPanel1.detailPanel1.cboAuthType.DisplayMember = "Description";
			mainPanel1.detailPanel1.cboAuthType.ValueMember = "Code";
			mainPanel1.detailPanel1.cboAuthType.SetColumnFilter(new string[] {"Description"});

            // Each list-panel combo is paired with its detail-panel counterpart via
            // AssociateCombo.
            mainPanel1.listPanel1.cboAuthType.AssociateCombo(mainPanel1.detailPanel1.cboAuthType);
            mainPanel1.listPanel1.cboStorageType.AssociateCombo(mainPanel1.detailPanel1.cboStorageType);
            mainPanel1.listPanel1.cboStorageTypeNew.AssociateCombo(mainPanel1.detailPanel1.cboStorageTypeNew);
            mainPanel1.listPanel1.cboTransferType.AssociateCombo(mainPanel1.detailPanel1.cboTransferType);

            // The list-panel combos are hidden and serve only as value lists for the grid columns
            // below.
            mainPanel1.listPanel1.cboAuthType.Visible = false;
            mainPanel1.listPanel1.cboStorageType.Visible = false;
            mainPanel1.listPanel1.cboStorageTypeNew.Visible = false;
            mainPanel1.listPanel1.cboTransferType.Visible = false;

            // The columns are looked up by name in the first band, so these names have to match
            // the grid's bound columns.
            mainPanel1.listPanel1.GrdList.DisplayLayout.Bands[0].Columns["AuthType"].ValueList = mainPanel1.listPanel1.cboAuthType;
            mainPanel1.listPanel1.GrdList.DisplayLayout.Bands[0].Columns["StorageType"].ValueList = mainPanel1.listPanel1.cboStorageType;
            mainPanel1.listPanel1.GrdList.DisplayLayout.Bands[0].Columns["TransferType"].ValueList = mainPanel1.listPanel1.cboTransferType;

		}//end setupcombos
		
		protected override void SetDisplay()
		{
			// SetupCombos runs after base.SetDisplay, and the notification handler is attached
			// only here, not in the constructor.
			base.SetDisplay();
			SetupCombos();
			baseToolbarsManager.Tools["PrimarySearchTool"].SharedProps.Visible = false;

			trans.View.EpiViewNotification += new Ice.Lib.Framework.EpiViewNotification(View_EpiViewNotification);
        }

        /// <summary>
        /// With no current row, both flags stay false, so the existing-type combo is shown and
        /// shImported stays disabled for types 6 and 7.
        /// </summary>
        private void View_EpiViewNotification(EpiDataView view, EpiNotifyArgs args)
        {
            bool manualStorage = false;
            bool hasCredentialToken = false;
            if (view.HasRow)
            {
                // A RowMod of "A" (any case) marks a newly added row. Such a row shows the
                // editable new-type combo; any other value shows the existing combo.
                manualStorage = view.dataView[view.Row]["RowMod"].ToString().Equals("A", StringComparison.OrdinalIgnoreCase);
                // The token counts only when it is neither DBNull nor an empty string.
                hasCredentialToken = (view.dataView[view.Row]["CredentialToken"] != System.DBNull.Value && !string.IsNullOrEmpty(view.dataView[view.Row]["CredentialToken"].ToString()));
            }
            mainPanel1.detailPanel1.cboStorageTypeNew.Visible = manualStorage;
            mainPanel1.detailPanel1.cboStorageTypeNew.TabStop = manualStorage;
            mainPanel1.detailPanel1.cboStorageType.Visible = !manualStorage;
            mainPanel1.detailPanel1.cboStorageType.TabStop = !manualStorage;

            // Types 1 and 5 show btnFolder with their own caption and hide shImported. Types 6 and
            // 7 also show shImported, enabled only with a token. Every other type hides both.
            int currentStorageType = trans.CurrentStorageType(view);
            switch (currentStorageType)
            {   case 1:
                    mainPanel1.detailPanel1.btnFolder.Text = global::Ice.UI.App.DmsStorageTypeEntry.Resources.Strings.SPCreateLib;
                    mainPanel1.detailPanel1.btnFolder.Visible = true;
                    mainPanel1.detailPanel1.shImported.Visible = false;
					break;
                case 5: //DocuShare
                    mainPanel1.detailPanel1.btnFolder.Text = global::Ice.UI.App.DmsStorageTypeEntry.Resources.Strings.DSCreateFolder;
                    mainPanel1.detailPanel1.btnFolder.Visible = true;
                    mainPanel1.detailPanel1.shImported.Visible = false;
					break;
                case 6: //DropBox
                    mainPanel1.detailPanel1.btnFolder.Text = global::Ice.UI.App.DmsStorageTypeEntry.Resources.Strings.DropBoxCredential;
                    mainPanel1.detailPanel1.btnFolder.Visible = true;
                    mainPanel1.detailPanel1.shImported.Visible = true;
                    mainPanel1.detailPanel1.shImported.Enabled = hasCredentialToken;
                    break;
                case 7: //Google
                    mainPanel1.detailPanel1.btnFolder.Text = global::Ice.UI.App.DmsStorageTypeEntry.Resources.Strings.GoogleCredential;
                    mainPanel1.detailPanel1.btnFolder.Visible = true;
                    mainPanel1.detailPanel1.shImported.Visible = true;
                    mainPanel1.detailPanel1.shImported.Enabled = hasCredentialToken;
                    break;
                default:
                    mainPanel1.detailPanel1.btnFolder.Visible = false;
                    mainPanel1.detailPanel1.shImported.Visible = false;
                    break;
            }
            // Exactly one of the pair is visible: the button for type 2, the label for every other
            // type including the no-row case.
            mainPanel1.detailPanel1.btnBaseURI.Visible = currentStorageType == 2;
            mainPanel1.detailPanel1.lblBaseURI.Visible = (currentStorageType != 2);
        }

		/// <summary>
		/// The close proceeds only when OnUpdate returns true. A false result or a
		/// BusinessObjectException cancels it, while other exceptions propagate.
		/// </summary>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// trans internal method to set the current trans that fired
			trans.SetCurrentEvent(Ice.Lib.Framework.TransactionEvent.OnCloseContext);
			try
			{
				// Automatically call UpdateData when leaving selected data entity
				if (!trans.OnUpdate())
					{ e.Cancel = true; }
				else
					base.OnClosing(e);

			}
			catch(BusinessObjectException)
			{
				e.Cancel = true;
			}
		}

		protected override void OnFormLoaded()
		{
			// The MRU tool is hidden only when the toolbar manager has one.
			if(base.MainToolManager.Tools.Exists("MRUTool"))
				base.MainToolManager.Tools["MRUTool"].SharedProps.Visible = false;
			
			// An Initialize notification is raised for the current row before base.OnFormLoaded
			// runs, so view listeners can set up their controls at load.
			trans.View.Notify(new EpiNotifyArgs(this, 
				trans.View.Row, EpiTransaction.NotifyType.Initialize));

			base.OnFormLoaded();
		}

        protected override void OnFormLoad()
        {
            base.OnFormLoad();
        }

        /// <summary>
        /// Windows Forms needs the single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
		public static void Main()
		{
			// The host's part: a session, then the entry's launch, which builds the transaction and this form.
			Application.Run(new Ice.Lib.App.Launch().Start(new Ice.Core.Session("MAIN")));
		}
		#endregion
		
	}
}
