// Stand-in for the third-party WinForms control suite that the designers use: plain WinForms
// controls and value classes with only the members the designers set. Dock panes record what they
// are given; the docking area and the dockable window are panels.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public class Appearance { }

    public enum DefaultableBoolean { False }

    public enum AutoCompleteMode { Append }

    public enum UIElementBorderStyle { None, Rounded1 }
}

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabStyle { Excel }
}

namespace Infragistics.Win.UltraWinGrid
{
    public enum UltraComboStyle { DropDownList }

    public class UltraGridOverride
    {
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
    }

    public class UltraGridBand
    {
        /// <summary>
        /// The key and parent index are ignored here; the library's band keeps its key.
        /// </summary>
        public UltraGridBand(string key, int parentIndex) { }
        public bool ColHeadersVisible { get; set; }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
    }

    public class UltraGridLayout
    {
        public List<UltraGridBand> BandsSerializer { get; } = new List<UltraGridBand>();
        public UIElementBorderStyle BorderStyle { get; set; }
    }

    /// <summary>A drop-down list; the list's rows are what the owner puts into Items.</summary>
    public class UltraCombo : ComboBox, ISupportInitialize
    {
        public UltraCombo() { base.DropDownStyle = ComboBoxStyle.DropDownList; }
        public new AutoCompleteMode AutoCompleteMode { get; set; }
        public new UltraComboStyle DropDownStyle { get; set; }
        public UltraGridLayout DisplayLayout { get; } = new UltraGridLayout();
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinDock
{
    public enum DockedLocation { DockedLeft }

    public enum ChildPaneStyle { TabGroup }

    public enum Location { Bottom }

    public class DockablePaneBase
    {
        public Size Size { get; set; }
    }

    public class DockableControlPane : DockablePaneBase
    {
        public DockableControlPane(Guid id, Guid parentId, int index, Guid floatingParentId, int floatingIndex) { }
        public Control Control { get; set; }
        public string Key { get; set; }
        public string Text { get; set; }
        public Rectangle OriginalControlBounds { get; set; }
    }

    public class DockAreaPane : DockablePaneBase
    {
        /// <summary>
        /// The docked location and id are ignored here, while the library's area pane keeps its
        /// docked location.
        /// </summary>
        public DockAreaPane(DockedLocation location, Guid id) { }
        public ChildPaneStyle ChildPaneStyle { get; set; }
        public List<DockablePaneBase> Panes { get; } = new List<DockablePaneBase>();
        public Size UnfilledSize { get; set; }
    }

    public class GroupSettings
    {
        public Location TabLocation { get; set; }
        public UltraWinTabs.TabStyle TabStyle { get; set; }
    }

    public class PaneSettings
    {
        public DefaultableBoolean ShowCaption { get; set; }
    }

    public class UltraDockManager : Component, ISupportInitialize
    {
        public GroupSettings DefaultGroupSettings { get; } = new GroupSettings();
        public PaneSettings DefaultPaneSettings { get; } = new PaneSettings();
        public List<DockAreaPane> DockAreas { get; } = new List<DockAreaPane>();
        public bool UseDefaultContextMenus { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class WindowDockingArea : Panel
    {
        public UltraDockManager Owner { get; set; }
    }

    /// <summary>Fills its docking area, and its pane's control fills it.</summary>
    public class DockableWindow : Panel
    {
        public DockableWindow() { Dock = DockStyle.Fill; }
        public UltraDockManager Owner { get; set; }
        protected override void OnControlAdded(ControlEventArgs e) { e.Control.Dock = DockStyle.Fill; base.OnControlAdded(e); }
    }
}
