/*
 * Lays out the list panel and the detail panel as two tabs in a single left-docked tab group of
 * the inherited dock manager, with tabs at the bottom and pane captions hidden. Both panels get
 * that dock manager as their TabDockManager. The detail tab's window sits at the visible position,
 * while the list tab's window starts at x = -10000, off-screen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ice.Lib;
using Ice.Lib.Framework;
using Ice.Lib.Searches;

//Application Dependencies
using Ice.BO;
using Ice.Contracts;
using Infragistics.Win.UltraWinDock;

namespace Ice.UI.App.DmsStorageTypeEntry
{
    /// <summary>
    /// Both panels sit in one DockAreaPane with TabGroup style; detailPanel1's pane is added first,
    /// so its tab comes before the list tab.
    /// </summary>
    public class MainPanel : Ice.Lib.Framework.EpiDockManagerPanel
    {        
        #region Designer Generated Code

        /// <summary>
        /// Public so that owning code can reach the list panel and its grid.
        /// </summary>
        public ListPanel listPanel1;
        /// <summary>
        /// Hosted in dockableWindow2 at x = 0, the visible position.
        /// </summary>
        public DetailPanel detailPanel1;

        /// <summary>
        /// Fills the panel and holds both dockable windows, all owned by baseDockManager.
        /// </summary>
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        /// <summary>
        /// Hosts listPanel1 and starts at x = -10000.
        /// </summary>
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow2;
        private IContainer components;
        public MainPanel() {
            // InitializeComponent relies on baseDockManager from the base class, which the base
            // constructor has already run before this line.
            InitializeComponent();
        }

        /// <summary>
        /// The container is disposed only when disposing is true; base.Dispose runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs after the container is released, so this class's resources go before the base
            // panel's.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("eceb4b81-c928-484d-b02c-ec4b4cbffb75"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane2 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("47446385-455b-4f81-ad91-16d4d7e886d6"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("eceb4b81-c928-484d-b02c-ec4b4cbffb75"), -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainPanel));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("17991e93-6f22-4293-9c00-af276a9f67a5"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("eceb4b81-c928-484d-b02c-ec4b4cbffb75"), -1);
            this.detailPanel1 = new Ice.UI.App.DmsStorageTypeEntry.DetailPanel();
            this.listPanel1 = new Ice.UI.App.DmsStorageTypeEntry.ListPanel();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            ((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).BeginInit();
            this.windowDockingArea1.SuspendLayout();
            this.dockableWindow2.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            this.SuspendLayout();
            // 
            // baseDockManager
            // 
            this.baseDockManager.DefaultGroupSettings.TabLocation = Infragistics.Win.UltraWinDock.Location.Bottom;
            this.baseDockManager.DefaultGroupSettings.TabStyle = Infragistics.Win.UltraWinTabs.TabStyle.InBoxWithScrollButtons;
            this.baseDockManager.DefaultPaneSettings.ShowCaption = Infragistics.Win.DefaultableBoolean.False;
            dockAreaPane1.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockableControlPane2.Control = this.detailPanel1;
            dockableControlPane2.Key = "detailPanel1";
            dockableControlPane2.OriginalControlBounds = new System.Drawing.Rectangle(488, 112, 488, 192);
            dockableControlPane2.Size = new System.Drawing.Size(448, 314);
            resources.ApplyResources(dockableControlPane2, "dockableControlPane1");
            dockableControlPane1.Control = this.listPanel1;
            dockableControlPane1.Key = "listPanel1";
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(64, 232, 520, 352);
            dockableControlPane1.Size = new System.Drawing.Size(448, 314);
            resources.ApplyResources(dockableControlPane1, "dockableControlPane2");
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane2,
            dockableControlPane1});
            dockAreaPane1.Size = new System.Drawing.Size(448, 338);
            dockAreaPane1.UnfilledSize = new System.Drawing.Size(100, 100);
            this.baseDockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1});
            // 
            // detailPanel1
            // 
            this.detailPanel1.AutoScroll = true;
            this.detailPanel1.EpiGuid = "d5488fbc-e47b-46b6-aa3e-9ab7d923315a";
            this.detailPanel1.Location = new System.Drawing.Point(0, 2);
            this.detailPanel1.Name = "detailPanel1";
            this.detailPanel1.Size = new System.Drawing.Size(448, 302);
            this.detailPanel1.TabDockManager = this.baseDockManager;
            this.detailPanel1.TabIndex = 0;
            // 
            // listPanel1
            // 
            this.listPanel1.AutoScroll = true;
            this.listPanel1.EpiGuid = "5bc5702d-bf5b-4bcd-8555-a5be760a5449";
            this.listPanel1.EpiTabIndex = 1;
            this.listPanel1.Location = new System.Drawing.Point(0, 2);
            this.listPanel1.Name = "listPanel1";
            this.listPanel1.Size = new System.Drawing.Size(448, 302);
            this.listPanel1.TabDockManager = this.baseDockManager;
            this.listPanel1.TabIndex = 1;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Controls.Add(this.dockableWindow2);
            this.windowDockingArea1.Controls.Add(this.dockableWindow1);
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea1.Location = new System.Drawing.Point(0, 0);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.baseDockManager;
            this.windowDockingArea1.Size = new System.Drawing.Size(448, 328);
            this.windowDockingArea1.TabIndex = 10032;
            // 
            // dockableWindow2
            // 
            this.dockableWindow2.Controls.Add(this.detailPanel1);
            this.dockableWindow2.Location = new System.Drawing.Point(0, 24);
            this.dockableWindow2.Name = "dockableWindow2";
            this.dockableWindow2.Owner = this.baseDockManager;
            this.dockableWindow2.Size = new System.Drawing.Size(448, 304);
            this.dockableWindow2.TabIndex = 10033;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.listPanel1);
            this.dockableWindow1.Location = new System.Drawing.Point(-10000, 24);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.baseDockManager;
            this.dockableWindow1.Size = new System.Drawing.Size(448, 304);
            this.dockableWindow1.TabIndex = 10034;
            // 
            // MainPanel
            // 
            this.Controls.Add(this.windowDockingArea1);
            this.Name = "MainPanel";
            this.Size = new System.Drawing.Size(448, 328);
            this.Controls.SetChildIndex(this.windowDockingArea1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).EndInit();
            this.windowDockingArea1.ResumeLayout(false);
            this.dockableWindow2.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion                        
    }
}
