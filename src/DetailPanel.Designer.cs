using System;
using System.Drawing;
using System.Windows.Forms;
using Ice.Lib.Framework;
using Ice.Core;
using Erp.UI.Controls.Combos;
namespace Erp.UI.Proc.EInvStatusImport
{
    public class DetailPanel : Ice.Lib.Framework.EpiBasePanel
    {
    	public DetailPanel()
    	{
    		InitializeComponent();
    	}

    	#region Form Procedures
    	#region Dispose
    	/// <summary>
    	/// Clean up any resources being used.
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
    		base.Dispose(disposing);
    	}
    	#endregion
    	#region InitializeComponent
    	private void InitializeComponent()
    	{
    		this.components = new System.ComponentModel.Container();
    		Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
    		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Erp.UI.Proc.EInvStatusImport.DetailPanel));
    		Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
    		Infragistics.Win.UltraWinGrid.UltraGridBand Band0 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
    		Infragistics.Win.UltraWinGrid.UltraGridBand Band01 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
    		Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
    		Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
    		Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
    		Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
    		Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
    		this.grbSched = new Ice.Lib.Framework.EpiGroupBox();
    		this.lblRecurring = new Ice.Lib.Framework.EpiLabel();
    		this.lblShedule = new Ice.Lib.Framework.EpiLabel();
    		this.cboSchedule = new Ice.Lib.Framework.EpiUltraCombo();
    		this.chkRecurring = new Ice.Lib.Framework.EpiCheckBox();
    		this.cboEFTHeadUID = new Erp.UI.Controls.Combos.ElectronicInterfaceCombo();
    		this.lblEFTHeadUID = new Ice.Lib.Framework.EpiLabel();
    		this.grpSelectionMode = new Ice.Lib.Framework.EpiGroupBox();
    		this.txtSelectFileList = new Ice.Lib.Framework.EpiTextBox();
    		this.btnSelectFileList = new Ice.Lib.Framework.EpiButton();
    		this.radFolder = new Ice.Lib.Framework.EpiRadioButton();
    		this.radFiles = new Ice.Lib.Framework.EpiRadioButton();
    		this.lblFolder = new Ice.Lib.Framework.EpiLabel();
    		this.lblFiles = new Ice.Lib.Framework.EpiLabel();
    		this.btnArchiveFileLocation = new Ice.Lib.Framework.EpiButton();
    		this.txtArchivePath = new Ice.Lib.Framework.EpiTextBox();
    		((System.ComponentModel.ISupportInitialize)(this.grbSched)).BeginInit();
    		this.grbSched.SuspendLayout();
    		((System.ComponentModel.ISupportInitialize)(this.cboSchedule)).BeginInit();
    		((System.ComponentModel.ISupportInitialize)(this.chkRecurring)).BeginInit();
    		((System.ComponentModel.ISupportInitialize)(this.cboEFTHeadUID)).BeginInit();
    		((System.ComponentModel.ISupportInitialize)(this.grpSelectionMode)).BeginInit();
    		this.grpSelectionMode.SuspendLayout();
    		((System.ComponentModel.ISupportInitialize)(this.txtSelectFileList)).BeginInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtArchivePath)).BeginInit();
    		this.SuspendLayout();
    		// 
    		// grbSched
    		// 
    		this.grbSched.Controls.Add(this.lblRecurring);
    		this.grbSched.Controls.Add(this.lblShedule);
    		this.grbSched.Controls.Add(this.cboSchedule);
    		this.grbSched.Controls.Add(this.chkRecurring);
    		this.grbSched.EpiGuid = "e8da209d-fcf0-4d8b-8735-8ecdf56c7cfe";
    		this.grbSched.Location = new System.Drawing.Point(6, 181);
    		this.grbSched.Name = "grbSched";
    		this.grbSched.Size = new System.Drawing.Size(621, 47);
    		this.grbSched.TabIndex = 5;
    		// 
    		// lblRecurring
    		// 
    		resources.ApplyResources(appearance1, "appearance1");
    		this.lblRecurring.Appearance = appearance1;
    		this.lblRecurring.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
    		this.lblRecurring.EpiGuid = "983e44b1-30f9-4977-94e0-aba8991fb86e";
    		this.lblRecurring.Location = new System.Drawing.Point(454, 16);
    		this.lblRecurring.Name = "lblRecurring";
    		this.lblRecurring.Size = new System.Drawing.Size(80, 16);
    		this.lblRecurring.TabIndex = 3;
    		resources.ApplyResources(this.lblRecurring, "lblRecurring");
    		// 
    		// lblShedule
    		// 
    		resources.ApplyResources(appearance2, "appearance2");
    		this.lblShedule.Appearance = appearance2;
    		this.lblShedule.EpiGuid = "12b81853-3295-4654-ae39-e1904a034b44";
    		this.lblShedule.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
    		this.lblShedule.Location = new System.Drawing.Point(125, 14);
    		this.lblShedule.Name = "lblShedule";
    		this.lblShedule.Size = new System.Drawing.Size(88, 20);
    		this.lblShedule.TabIndex = 0;
    		resources.ApplyResources(this.lblShedule, "lblShedule");
    		// 
    		// cboSchedule
    		// 
    		this.cboSchedule.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
    		this.cboSchedule.DBColumn = "AgentSchedNum";
    		Band0.ColHeadersVisible = false;
    		Band0.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
    		Band0.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
    		this.cboSchedule.DisplayLayout.BandsSerializer.Add(Band0);
    		this.cboSchedule.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
    		this.cboSchedule.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
    		this.cboSchedule.EpiBinding = "ReportParam.AgentSchedNum";
    		this.cboSchedule.EpiGuid = "a2447d43-9fd1-44ac-b8a5-784d7c478738";
    		this.cboSchedule.EpiLabel = "lblShedule";
    		this.cboSchedule.Location = new System.Drawing.Point(219, 12);
    		this.cboSchedule.Name = "cboSchedule";
    		this.cboSchedule.RetrieveOnActivate = false;
    		this.cboSchedule.Size = new System.Drawing.Size(213, 22);
    		this.cboSchedule.TabIndex = 1;
    		// 
    		// chkRecurring
    		// 
    		this.chkRecurring.BackColorInternal = Color.Transparent;
    		this.chkRecurring.DBColumn = "RecurringTask";
    		this.chkRecurring.EpiBinding = "ReportParam.RecurringTask";
    		this.chkRecurring.EpiGuid = "d9e6f1b1-f581-418a-ab73-15e7fffe25c9";
    		this.chkRecurring.EpiLabel = "lblRecurring";
    		this.chkRecurring.Location = new System.Drawing.Point(438, 17);
    		this.chkRecurring.Name = "chkRecurring";
    		this.chkRecurring.Size = new System.Drawing.Size(16, 16);
    		this.chkRecurring.TabIndex = 2;
    		// 
    		// cboEFTHeadUID
    		// 
    		this.cboEFTHeadUID.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
    		this.cboEFTHeadUID.DBColumn = "EFTHeadUID";
    		Band01.ColHeadersVisible = false;
    		Band01.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
    		Band01.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
    		this.cboEFTHeadUID.DisplayLayout.BandsSerializer.Add(Band01);
    		this.cboEFTHeadUID.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
    		this.cboEFTHeadUID.EpiAltSearchMethod = null;
    		this.cboEFTHeadUID.EpiBinding = "ReportParam.EFTHeadUID";
    		this.cboEFTHeadUID.EpiFiltersAppend = new string[] {
        "Type=21"};
    		this.cboEFTHeadUID.EpiGuid = "4d64b4bc-dfef-4cc8-ae4b-59889e23a014";
    		this.cboEFTHeadUID.EpiLabel = "lblEFTHeadUID";
    		this.cboEFTHeadUID.Location = new System.Drawing.Point(225, 19);
    		this.cboEFTHeadUID.Name = "cboEFTHeadUID";
    		this.cboEFTHeadUID.Size = new System.Drawing.Size(386, 22);
    		this.cboEFTHeadUID.TabIndex = 1;
    		// 
    		// lblEFTHeadUID
    		// 
    		resources.ApplyResources(appearance3, "appearance3");
    		this.lblEFTHeadUID.Appearance = appearance3;
    		this.lblEFTHeadUID.EpiGuid = "feffab37-c417-4262-ba7f-ed6e06ae37b1";
    		this.lblEFTHeadUID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
    		this.lblEFTHeadUID.Location = new System.Drawing.Point(68, 19);
    		this.lblEFTHeadUID.Name = "lblEFTHeadUID";
    		this.lblEFTHeadUID.Size = new System.Drawing.Size(151, 20);
    		this.lblEFTHeadUID.TabIndex = 0;
    		resources.ApplyResources(this.lblEFTHeadUID, "lblEFTHeadUID");
    		// 
    		// grpSelectionMode
    		// 
    		this.grpSelectionMode.Controls.Add(this.txtSelectFileList);
    		this.grpSelectionMode.Controls.Add(this.btnSelectFileList);
    		this.grpSelectionMode.Controls.Add(this.radFolder);
    		this.grpSelectionMode.Controls.Add(this.radFiles);
    		this.grpSelectionMode.Controls.Add(this.lblFolder);
    		this.grpSelectionMode.Controls.Add(this.lblFiles);
    		this.grpSelectionMode.EpiGuid = "8855c0e8-5237-4f34-8fb2-f9f6396e066f";
    		this.grpSelectionMode.Location = new System.Drawing.Point(6, 47);
    		this.grpSelectionMode.Name = "grpSelectionMode";
    		this.grpSelectionMode.Size = new System.Drawing.Size(621, 87);
    		this.grpSelectionMode.TabIndex = 2;
    		resources.ApplyResources(this.grpSelectionMode, "grpSelectionMode");
    		// 
    		// txtSelectFileList
    		// 
    		resources.ApplyResources(appearance4, "appearance4");
    		this.txtSelectFileList.Appearance = appearance4;
    		this.txtSelectFileList.AutoSize = false;
    		this.txtSelectFileList.DBColumn = "ResponseFileListDisplay";
    		this.txtSelectFileList.EpiBinding = "ReportParam.ResponseFileListDisplay";
    		this.txtSelectFileList.EpiGuid = "175caabe-a52e-4567-830a-82921016ec75";
    		this.txtSelectFileList.EpiLabel = "btnSelectFileList";
    		this.txtSelectFileList.Location = new System.Drawing.Point(219, 55);
    		this.txtSelectFileList.Name = "txtSelectFileList";
    		this.txtSelectFileList.Size = new System.Drawing.Size(386, 21);
    		this.txtSelectFileList.TabIndex = 5;
    		// 
    		// btnSelectFileList
    		// 
    		this.btnSelectFileList.DBColumn = "SelectFileList";
    		this.btnSelectFileList.EpiBinding = "ReportParam.SelectFileList";
    		this.btnSelectFileList.EpiGuid = "2b2d4335-1e56-4e56-8035-a6ec836d594c";
    		this.btnSelectFileList.Location = new System.Drawing.Point(17, 55);
    		this.btnSelectFileList.Name = "btnSelectFileList";
    		this.btnSelectFileList.Size = new System.Drawing.Size(196, 22);
    		this.btnSelectFileList.TabIndex = 4;
    		resources.ApplyResources(this.btnSelectFileList, "btnSelectFileList");
    		// 
    		// radFolder
    		// 
    		this.radFolder.DBColumn = "SelectionMethod";
    		this.radFolder.EpiBinding = "ReportParam.SelectionMethod";
    		this.radFolder.EpiGuid = "d6fb16a0-ebe1-4969-9b56-e0fce29e0ffa";
    		this.radFolder.EpiLabel = "lblFolder";
    		this.radFolder.EpiRadioText = "D";
    		this.radFolder.Location = new System.Drawing.Point(219, 23);
    		this.radFolder.Name = "radFolder";
    		this.radFolder.Size = new System.Drawing.Size(16, 16);
    		this.radFolder.TabIndex = 2;
    		resources.ApplyResources(this.radFolder, "radFolder");
    		this.radFolder.UseAppStyling = false;
    		// 
    		// radFiles
    		// 
    		this.radFiles.DBColumn = "SelectionMethod";
    		this.radFiles.EpiBinding = "ReportParam.SelectionMethod";
    		this.radFiles.EpiGuid = "c3b33bc3-0254-41cf-88ef-594eefb81a19";
    		this.radFiles.EpiLabel = "lblFiles";
    		this.radFiles.EpiRadioText = "F";
    		this.radFiles.Location = new System.Drawing.Point(50, 23);
    		this.radFiles.Name = "radFiles";
    		this.radFiles.Size = new System.Drawing.Size(16, 16);
    		this.radFiles.TabIndex = 0;
    		resources.ApplyResources(this.radFiles, "radFiles");
    		this.radFiles.UseAppStyling = false;
    		// 
    		// lblFolder
    		// 
    		resources.ApplyResources(appearance5, "appearance5");
    		this.lblFolder.Appearance = appearance5;
    		this.lblFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
    		this.lblFolder.EpiGuid = "6caf1216-2f64-4065-9f10-64296f985332";
    		this.lblFolder.Location = new System.Drawing.Point(241, 19);
    		this.lblFolder.Name = "lblFolder";
    		this.lblFolder.Size = new System.Drawing.Size(180, 20);
    		this.lblFolder.TabIndex = 3;
    		resources.ApplyResources(this.lblFolder, "lblFolder");
    		// 
    		// lblFiles
    		// 
    		resources.ApplyResources(appearance6, "appearance6");
    		this.lblFiles.Appearance = appearance6;
    		this.lblFiles.EpiGuid = "ab33f997-ae68-44fa-acb1-17ec12c6cd2d";
    		this.lblFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
    		this.lblFiles.Location = new System.Drawing.Point(72, 19);
    		this.lblFiles.Name = "lblFiles";
    		this.lblFiles.Size = new System.Drawing.Size(130, 20);
    		this.lblFiles.TabIndex = 1;
    		resources.ApplyResources(this.lblFiles, "lblFiles");
    		// 
    		// btnArchiveFileLocation
    		// 
    		this.btnArchiveFileLocation.DBColumn = "ArchiveFileLocation";
    		this.btnArchiveFileLocation.EpiBinding = "ReportParam.ArchiveFileLocation";
    		this.btnArchiveFileLocation.EpiGuid = "51c88b08-2666-4d7d-af45-1aad46268fce";
    		this.btnArchiveFileLocation.Location = new System.Drawing.Point(23, 147);
    		this.btnArchiveFileLocation.Name = "btnArchiveFileLocation";
    		this.btnArchiveFileLocation.Size = new System.Drawing.Size(196, 22);
    		this.btnArchiveFileLocation.TabIndex = 3;
    		resources.ApplyResources(this.btnArchiveFileLocation, "btnArchiveFileLocation");
    		// 
    		// txtArchivePath
    		// 
    		resources.ApplyResources(appearance7, "appearance7");
    		this.txtArchivePath.Appearance = appearance7;
    		this.txtArchivePath.AutoSize = false;
    		this.txtArchivePath.DBColumn = "ArchiveFileLocation";
    		this.txtArchivePath.EpiBinding = "ReportParam.ArchiveFileLocation";
    		this.txtArchivePath.EpiGuid = "e5484d60-90df-4e8b-8a73-fb2581bbee5c";
    		this.txtArchivePath.EpiLabel = "btnArchiveFileLocation";
    		this.txtArchivePath.Location = new System.Drawing.Point(225, 147);
    		this.txtArchivePath.Name = "txtArchivePath";
    		this.txtArchivePath.Size = new System.Drawing.Size(386, 21);
    		this.txtArchivePath.TabIndex = 4;
    		// 
    		// DetailPanel
    		// 
    		this.AutoScroll = true;
    		this.Controls.Add(this.btnArchiveFileLocation);
    		this.Controls.Add(this.txtArchivePath);
    		this.Controls.Add(this.grpSelectionMode);
    		this.Controls.Add(this.cboEFTHeadUID);
    		this.Controls.Add(this.lblEFTHeadUID);
    		this.Controls.Add(this.grbSched);
    		this.Name = "DetailPanel";
    		this.Size = new System.Drawing.Size(633, 239);
    		this.Controls.SetChildIndex(this.grbSched, 0);
    		this.Controls.SetChildIndex(this.lblEFTHeadUID, 0);
    		this.Controls.SetChildIndex(this.cboEFTHeadUID, 0);
    		this.Controls.SetChildIndex(this.grpSelectionMode, 0);
    		this.Controls.SetChildIndex(this.txtArchivePath, 0);
    		this.Controls.SetChildIndex(this.btnArchiveFileLocation, 0);
    		((System.ComponentModel.ISupportInitialize)(this.grbSched)).EndInit();
    		this.grbSched.ResumeLayout(false);
    		this.grbSched.PerformLayout();
    		((System.ComponentModel.ISupportInitialize)(this.cboSchedule)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.chkRecurring)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.cboEFTHeadUID)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.grpSelectionMode)).EndInit();
    		this.grpSelectionMode.ResumeLayout(false);
    		((System.ComponentModel.ISupportInitialize)(this.txtSelectFileList)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.txtArchivePath)).EndInit();
    		this.ResumeLayout(false);
    		this.PerformLayout();
    	}
        #endregion
    	#endregion
    	
        #region EpiDesigner

        #region GroupBox definitions
        private Ice.Lib.Framework.EpiLabel lblRecurring;
        public Ice.Lib.Framework.EpiUltraCombo cboSchedule;
        private Ice.Lib.Framework.EpiLabel lblShedule;
        private Ice.Lib.Framework.EpiCheckBox chkRecurring;
        private Ice.Lib.Framework.EpiGroupBox grbSched;
        private Erp.UI.Controls.Combos.ElectronicInterfaceCombo cboEFTHeadUID;
        private Ice.Lib.Framework.EpiLabel lblEFTHeadUID;
        private Ice.Lib.Framework.EpiGroupBox grpSelectionMode;
        private Ice.Lib.Framework.EpiTextBox txtSelectFileList;
        private Ice.Lib.Framework.EpiButton btnSelectFileList;
        public Ice.Lib.Framework.EpiRadioButton radFolder;
        public Ice.Lib.Framework.EpiRadioButton radFiles;
        private Ice.Lib.Framework.EpiLabel lblFolder;
        private Ice.Lib.Framework.EpiLabel lblFiles;
        private Ice.Lib.Framework.EpiButton btnArchiveFileLocation;
        private Ice.Lib.Framework.EpiTextBox txtArchivePath;
        #endregion

        #endregion
        
        private System.ComponentModel.IContainer components = null;
    }
}
