using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;

namespace CB_Folder_3._3.Dialogs
{
    /// <summary>
    /// Summary description for SetupDialog.
    /// </summary>
    public partial class SetupDialog : DevExpress.XtraEditors.XtraForm
    {
		#region Windows Form Designer generated code

        /// <summary>
        /// Every file panel starts disabled except the batch index panel, whose checkbox starts
        /// checked; the title keeps {0} and {1} placeholders.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupDialog));
            this.grpImageFile = new DevExpress.XtraEditors.GroupControl();
            this.panelImageFile = new DevExpress.XtraEditors.PanelControl();
            this.lstImageFileType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblImageFileLevel = new DevExpress.XtraEditors.LabelControl();
            this.lstImageFileLevel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblImageFileType = new DevExpress.XtraEditors.LabelControl();
            this.btnImageFileType = new DevExpress.XtraEditors.SimpleButton();
            this.txtSampleImageFileName = new DevExpress.XtraEditors.LabelControl();
            this.lblImageFileName = new DevExpress.XtraEditors.LabelControl();
            this.btnImageFileName = new DevExpress.XtraEditors.SimpleButton();
            this.txtImageFileName = new DevExpress.XtraEditors.TextEdit();
            this.chkImageFile = new DevExpress.XtraEditors.CheckEdit();
            this.btnImageFileFolder = new DevExpress.XtraEditors.SimpleButton();
            this.txtImageFileFolder = new DevExpress.XtraEditors.TextEdit();
            this.lblImageFileFolder = new DevExpress.XtraEditors.LabelControl();
            this.grpBatchIndexFile = new DevExpress.XtraEditors.GroupControl();
            this.panelBatchIndexFile = new DevExpress.XtraEditors.PanelControl();
            this.lstBatchIndexFileType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtSampleBatchIndexFileName = new DevExpress.XtraEditors.LabelControl();
            this.btnBatchIndexFileName = new DevExpress.XtraEditors.SimpleButton();
            this.lblBatchIndexFileType = new DevExpress.XtraEditors.LabelControl();
            this.lblBatchIndexFileName = new DevExpress.XtraEditors.LabelControl();
            this.txtBatchIndexFileName = new DevExpress.XtraEditors.TextEdit();
            this.btnBatchIndexFileType = new DevExpress.XtraEditors.SimpleButton();
            this.chkBatchIndexFile = new DevExpress.XtraEditors.CheckEdit();
            this.grpDocumentIndexFile = new DevExpress.XtraEditors.GroupControl();
            this.panelDocumentIndexFile = new DevExpress.XtraEditors.PanelControl();
            this.lstDocumentIndexFileType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtSampleDocumentIndexFileName = new DevExpress.XtraEditors.LabelControl();
            this.btnDocumentIndexFileName = new DevExpress.XtraEditors.SimpleButton();
            this.lblDocumentIndexFileType = new DevExpress.XtraEditors.LabelControl();
            this.lblDocumentIndexFileName = new DevExpress.XtraEditors.LabelControl();
            this.txtDocumentIndexFileName = new DevExpress.XtraEditors.TextEdit();
            this.btnDocumentIndexFileType = new DevExpress.XtraEditors.SimpleButton();
            this.chkDocumentIndexFile = new DevExpress.XtraEditors.CheckEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnActivate = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.grpBatchHeader = new DevExpress.XtraEditors.GroupControl();
            this.panelBatchHeader = new DevExpress.XtraEditors.PanelControl();
            this.lstBatchHeaderType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblBatchHeaderType = new DevExpress.XtraEditors.LabelControl();
            this.txtBatchHeaderName = new DevExpress.XtraEditors.TextEdit();
            this.btnBatchHeaderType = new DevExpress.XtraEditors.SimpleButton();
            this.txtSampleBatchHeaderName = new DevExpress.XtraEditors.LabelControl();
            this.btnBatchHeaderName = new DevExpress.XtraEditors.SimpleButton();
            this.lblBatchHeaderName = new DevExpress.XtraEditors.LabelControl();
            this.chkBatchHeader = new DevExpress.XtraEditors.CheckEdit();
            this.popupMenuDocumentImageName = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barManagerForPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.toolTipControllerForPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.popupMenuBatchHeader = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuBatchIndex = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuDocumentIndex = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuBatchImageName = new DevExpress.XtraBars.PopupMenu(this.components);
            this.grpFullTextFile = new DevExpress.XtraEditors.GroupControl();
            this.chkFullTextFile = new DevExpress.XtraEditors.CheckEdit();
            this.panelFullTextFile = new DevExpress.XtraEditors.PanelControl();
            this.lblFullTextLevel = new DevExpress.XtraEditors.LabelControl();
            this.lstFullTextLevel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lstFullTextFileType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtSampleFullTextFileName = new DevExpress.XtraEditors.LabelControl();
            this.btnFullTextFileName = new DevExpress.XtraEditors.SimpleButton();
            this.lblFullTextFileType = new DevExpress.XtraEditors.LabelControl();
            this.lblFullTextFileName = new DevExpress.XtraEditors.LabelControl();
            this.txtFullTextFileName = new DevExpress.XtraEditors.TextEdit();
            this.btnFullTextFileType = new DevExpress.XtraEditors.SimpleButton();
            this.tab = new DevExpress.XtraTab.XtraTabControl();
            this.tabExportFolder = new DevExpress.XtraTab.XtraTabPage();
            this.grpFiles = new DevExpress.XtraEditors.GroupControl();
            this.tipExistingFile = new DevExpress.XtraEditors.PictureEdit();
            this.lstOverwriteMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblExistingfile = new DevExpress.XtraEditors.LabelControl();
            this.chkDownloadFile = new DevExpress.XtraEditors.CheckEdit();
            this.grpFolder = new DevExpress.XtraEditors.GroupControl();
            this.grpServer = new DevExpress.XtraEditors.GroupControl();
            this.btnFtpKeyFileName = new DevExpress.XtraEditors.SimpleButton();
            this.lblTlsVersions = new DevExpress.XtraEditors.LabelControl();
            this.lstTlsVersions = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.txtFtpKeyFileName = new DevExpress.XtraEditors.TextEdit();
            this.tipNoList = new DevExpress.XtraEditors.PictureEdit();
            this.chkNoList = new DevExpress.XtraEditors.CheckEdit();
            this.lblSeconds = new DevExpress.XtraEditors.LabelControl();
            this.txtTimeOut = new DevExpress.XtraEditors.TextEdit();
            this.lblTimeOut = new DevExpress.XtraEditors.LabelControl();
            this.chkHighSpeed = new DevExpress.XtraEditors.CheckEdit();
            this.grpProxy = new DevExpress.XtraEditors.GroupControl();
            this.lblProxyPassword = new DevExpress.XtraEditors.LabelControl();
            this.lstProxyType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblProxyType = new DevExpress.XtraEditors.LabelControl();
            this.txtProxyPort = new DevExpress.XtraEditors.TextEdit();
            this.lblProxyPort = new DevExpress.XtraEditors.LabelControl();
            this.txtProxyUserName = new DevExpress.XtraEditors.TextEdit();
            this.lblProxyUserName = new DevExpress.XtraEditors.LabelControl();
            this.txtProxyHost = new DevExpress.XtraEditors.TextEdit();
            this.lblProxyHost = new DevExpress.XtraEditors.LabelControl();
            this.txtProxyPassword = new DevExpress.XtraEditors.TextEdit();
            this.btnOpenLog = new DevExpress.XtraEditors.SimpleButton();
            this.btnConnect = new DevExpress.XtraEditors.SimpleButton();
            this.lstFtpPassword = new DevExpress.XtraEditors.RadioGroup();
            this.chkLog = new DevExpress.XtraEditors.CheckEdit();
            this.lstProtocol = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblProtocol = new DevExpress.XtraEditors.LabelControl();
            this.txtPort = new DevExpress.XtraEditors.TextEdit();
            this.lblPort = new DevExpress.XtraEditors.LabelControl();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.txtUserName = new DevExpress.XtraEditors.TextEdit();
            this.lblUserName = new DevExpress.XtraEditors.LabelControl();
            this.txtHost = new DevExpress.XtraEditors.TextEdit();
            this.lblHost = new DevExpress.XtraEditors.LabelControl();
            this.tabFiles = new DevExpress.XtraTab.XtraTabPage();
            this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnSettings = new DevExpress.XtraEditors.SimpleButton();
            this.popupMenuDocumentFullText = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuPageFullText = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grpImageFile)).BeginInit();
            this.grpImageFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelImageFile)).BeginInit();
            this.panelImageFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstImageFileType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstImageFileLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImageFileName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkImageFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImageFileFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpBatchIndexFile)).BeginInit();
            this.grpBatchIndexFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBatchIndexFile)).BeginInit();
            this.panelBatchIndexFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstBatchIndexFileType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBatchIndexFileName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBatchIndexFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDocumentIndexFile)).BeginInit();
            this.grpDocumentIndexFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelDocumentIndexFile)).BeginInit();
            this.panelDocumentIndexFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstDocumentIndexFileType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocumentIndexFileName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDocumentIndexFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpBatchHeader)).BeginInit();
            this.grpBatchHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBatchHeader)).BeginInit();
            this.panelBatchHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstBatchHeaderType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBatchHeaderName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBatchHeader.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuDocumentImageName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerForPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuBatchHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuBatchIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuDocumentIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuBatchImageName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFullTextFile)).BeginInit();
            this.grpFullTextFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkFullTextFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelFullTextFile)).BeginInit();
            this.panelFullTextFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFullTextLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFullTextFileType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFullTextFileName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tab)).BeginInit();
            this.tab.SuspendLayout();
            this.tabExportFolder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpFiles)).BeginInit();
            this.grpFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipExistingFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstOverwriteMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDownloadFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFolder)).BeginInit();
            this.grpFolder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpServer)).BeginInit();
            this.grpServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstTlsVersions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpKeyFileName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipNoList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNoList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeOut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHighSpeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpProxy)).BeginInit();
            this.grpProxy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstProxyType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyHost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFtpPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstProtocol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHost.Properties)).BeginInit();
            this.tabFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuDocumentFullText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuPageFullText)).BeginInit();
            this.SuspendLayout();
            // 
            // grpImageFile
            // 
            this.grpImageFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpImageFile.Controls.Add(this.panelImageFile);
            this.grpImageFile.Controls.Add(this.chkImageFile);
            this.grpImageFile.Location = new System.Drawing.Point(5, 5);
            this.grpImageFile.Name = "grpImageFile";
            this.grpImageFile.ShowCaption = false;
            this.grpImageFile.Size = new System.Drawing.Size(730, 97);
            this.grpImageFile.TabIndex = 0;
            this.grpImageFile.Text = "Image File";
            // 
            // panelImageFile
            // 
            this.panelImageFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelImageFile.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelImageFile.Controls.Add(this.lstImageFileType);
            this.panelImageFile.Controls.Add(this.lblImageFileLevel);
            this.panelImageFile.Controls.Add(this.lstImageFileLevel);
            this.panelImageFile.Controls.Add(this.lblImageFileType);
            this.panelImageFile.Controls.Add(this.btnImageFileType);
            this.panelImageFile.Controls.Add(this.txtSampleImageFileName);
            this.panelImageFile.Controls.Add(this.lblImageFileName);
            this.panelImageFile.Controls.Add(this.btnImageFileName);
            this.panelImageFile.Controls.Add(this.txtImageFileName);
            this.panelImageFile.Enabled = false;
            this.panelImageFile.Location = new System.Drawing.Point(176, 3);
            this.panelImageFile.Name = "panelImageFile";
            this.panelImageFile.Size = new System.Drawing.Size(552, 93);
            this.panelImageFile.TabIndex = 1;
            // 
            // lstImageFileType
            // 
            this.lstImageFileType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstImageFileType.EditValue = "";
            this.lstImageFileType.Location = new System.Drawing.Point(80, 28);
            this.lstImageFileType.Name = "lstImageFileType";
            this.lstImageFileType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstImageFileType.Properties.DropDownRows = 15;
            this.lstImageFileType.Properties.Sorted = true;
            this.lstImageFileType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstImageFileType.Size = new System.Drawing.Size(376, 20);
            this.lstImageFileType.TabIndex = 3;
            this.lstImageFileType.SelectedIndexChanged += new System.EventHandler(this.lstImageFileType_SelectedIndexChanged);
            // 
            // lblImageFileLevel
            // 
            this.lblImageFileLevel.Location = new System.Drawing.Point(5, 5);
            this.lblImageFileLevel.Name = "lblImageFileLevel";
            this.lblImageFileLevel.Size = new System.Drawing.Size(20, 13);
            this.lblImageFileLevel.TabIndex = 0;
            this.lblImageFileLevel.Text = "Per:";
            // 
            // lstImageFileLevel
            // 
            this.lstImageFileLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstImageFileLevel.EditValue = "";
            this.lstImageFileLevel.Location = new System.Drawing.Point(80, 2);
            this.lstImageFileLevel.Name = "lstImageFileLevel";
            this.lstImageFileLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstImageFileLevel.Properties.DropDownRows = 15;
            this.lstImageFileLevel.Properties.Items.AddRange(new object[] {
            "Batch",
            "Document"});
            this.lstImageFileLevel.Properties.Sorted = true;
            this.lstImageFileLevel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstImageFileLevel.Size = new System.Drawing.Size(376, 20);
            this.lstImageFileLevel.TabIndex = 1;
            this.lstImageFileLevel.SelectedIndexChanged += new System.EventHandler(this.lstImageFileLevel_SelectedIndexChanged);
            // 
            // lblImageFileType
            // 
            this.lblImageFileType.Location = new System.Drawing.Point(5, 31);
            this.lblImageFileType.Name = "lblImageFileType";
            this.lblImageFileType.Size = new System.Drawing.Size(45, 13);
            this.lblImageFileType.TabIndex = 2;
            this.lblImageFileType.Text = "File &type:";
            // 
            // btnImageFileType
            // 
            this.btnImageFileType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImageFileType.Enabled = false;
            this.btnImageFileType.Location = new System.Drawing.Point(470, 27);
            this.btnImageFileType.Name = "btnImageFileType";
            this.btnImageFileType.Size = new System.Drawing.Size(75, 23);
            this.btnImageFileType.TabIndex = 4;
            this.btnImageFileType.Text = "Set&up...";
            this.btnImageFileType.Click += new System.EventHandler(this.btnImageFileType_Click);
            // 
            // txtSampleImageFileName
            // 
            this.txtSampleImageFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSampleImageFileName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.txtSampleImageFileName.Location = new System.Drawing.Point(80, 77);
            this.txtSampleImageFileName.Name = "txtSampleImageFileName";
            this.txtSampleImageFileName.Size = new System.Drawing.Size(376, 13);
            this.txtSampleImageFileName.TabIndex = 8;
            // 
            // lblImageFileName
            // 
            this.lblImageFileName.Location = new System.Drawing.Point(5, 57);
            this.lblImageFileName.Name = "lblImageFileName";
            this.lblImageFileName.Size = new System.Drawing.Size(49, 13);
            this.lblImageFileName.TabIndex = 5;
            this.lblImageFileName.Text = "File &name:";
            // 
            // btnImageFileName
            // 
            this.btnImageFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImageFileName.Location = new System.Drawing.Point(470, 53);
            this.btnImageFileName.Name = "btnImageFileName";
            this.btnImageFileName.Size = new System.Drawing.Size(75, 23);
            this.btnImageFileName.TabIndex = 7;
            this.btnImageFileName.Text = "&Setup...";
            this.btnImageFileName.Click += new System.EventHandler(this.btnImageFileName_Click);
            // 
            // txtImageFileName
            // 
            this.txtImageFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtImageFileName.EditValue = "";
            this.txtImageFileName.Location = new System.Drawing.Point(80, 54);
            this.txtImageFileName.Name = "txtImageFileName";
            this.txtImageFileName.Size = new System.Drawing.Size(376, 20);
            this.txtImageFileName.TabIndex = 6;
            this.txtImageFileName.EditValueChanged += new System.EventHandler(this.txtImageFileName_EditValueChanged);
            // 
            // chkImageFile
            // 
            this.chkImageFile.Location = new System.Drawing.Point(7, 5);
            this.chkImageFile.Name = "chkImageFile";
            this.chkImageFile.Properties.Caption = "Create image file";
            this.chkImageFile.Size = new System.Drawing.Size(165, 19);
            this.chkImageFile.TabIndex = 0;
            this.chkImageFile.CheckedChanged += new System.EventHandler(this.chkImageFile_CheckedChanged);
            // 
            // btnImageFileFolder
            // 
            this.btnImageFileFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImageFileFolder.Location = new System.Drawing.Point(646, 24);
            this.btnImageFileFolder.Name = "btnImageFileFolder";
            this.btnImageFileFolder.Size = new System.Drawing.Size(75, 23);
            this.btnImageFileFolder.TabIndex = 2;
            this.btnImageFileFolder.Text = "&Browse...";
            this.btnImageFileFolder.Click += new System.EventHandler(this.btnImageFileFolder_Click);
            // 
            // txtImageFileFolder
            // 
            this.txtImageFileFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtImageFileFolder.EditValue = "";
            this.txtImageFileFolder.Location = new System.Drawing.Point(129, 25);
            this.txtImageFileFolder.Name = "txtImageFileFolder";
            this.txtImageFileFolder.Size = new System.Drawing.Size(503, 20);
            this.txtImageFileFolder.TabIndex = 1;
            this.txtImageFileFolder.EditValueChanged += new System.EventHandler(this.txtImageFileFolder_EditValueChanged);
            // 
            // lblImageFileFolder
            // 
            this.lblImageFileFolder.Location = new System.Drawing.Point(9, 28);
            this.lblImageFileFolder.Name = "lblImageFileFolder";
            this.lblImageFileFolder.Size = new System.Drawing.Size(34, 13);
            this.lblImageFileFolder.TabIndex = 0;
            this.lblImageFileFolder.Text = "Fol&der:";
            // 
            // grpBatchIndexFile
            // 
            this.grpBatchIndexFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpBatchIndexFile.Controls.Add(this.panelBatchIndexFile);
            this.grpBatchIndexFile.Controls.Add(this.chkBatchIndexFile);
            this.grpBatchIndexFile.Location = new System.Drawing.Point(5, 189);
            this.grpBatchIndexFile.Name = "grpBatchIndexFile";
            this.grpBatchIndexFile.ShowCaption = false;
            this.grpBatchIndexFile.Size = new System.Drawing.Size(730, 71);
            this.grpBatchIndexFile.TabIndex = 2;
            this.grpBatchIndexFile.Text = "Batch Index File";
            // 
            // panelBatchIndexFile
            // 
            this.panelBatchIndexFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBatchIndexFile.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelBatchIndexFile.Controls.Add(this.lstBatchIndexFileType);
            this.panelBatchIndexFile.Controls.Add(this.txtSampleBatchIndexFileName);
            this.panelBatchIndexFile.Controls.Add(this.btnBatchIndexFileName);
            this.panelBatchIndexFile.Controls.Add(this.lblBatchIndexFileType);
            this.panelBatchIndexFile.Controls.Add(this.lblBatchIndexFileName);
            this.panelBatchIndexFile.Controls.Add(this.txtBatchIndexFileName);
            this.panelBatchIndexFile.Controls.Add(this.btnBatchIndexFileType);
            this.panelBatchIndexFile.Location = new System.Drawing.Point(176, 3);
            this.panelBatchIndexFile.Name = "panelBatchIndexFile";
            this.panelBatchIndexFile.Size = new System.Drawing.Size(552, 67);
            this.panelBatchIndexFile.TabIndex = 1;
            // 
            // lstBatchIndexFileType
            // 
            this.lstBatchIndexFileType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstBatchIndexFileType.EditValue = "";
            this.lstBatchIndexFileType.Location = new System.Drawing.Point(80, 2);
            this.lstBatchIndexFileType.Name = "lstBatchIndexFileType";
            this.lstBatchIndexFileType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstBatchIndexFileType.Properties.DropDownRows = 15;
            this.lstBatchIndexFileType.Properties.Sorted = true;
            this.lstBatchIndexFileType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstBatchIndexFileType.Size = new System.Drawing.Size(376, 20);
            this.lstBatchIndexFileType.TabIndex = 1;
            this.lstBatchIndexFileType.SelectedIndexChanged += new System.EventHandler(this.lstBatchIndexFileType_SelectedIndexChanged);
            // 
            // txtSampleBatchIndexFileName
            // 
            this.txtSampleBatchIndexFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSampleBatchIndexFileName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.txtSampleBatchIndexFileName.Location = new System.Drawing.Point(80, 48);
            this.txtSampleBatchIndexFileName.Name = "txtSampleBatchIndexFileName";
            this.txtSampleBatchIndexFileName.Size = new System.Drawing.Size(376, 13);
            this.txtSampleBatchIndexFileName.TabIndex = 6;
            // 
            // btnBatchIndexFileName
            // 
            this.btnBatchIndexFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBatchIndexFileName.Location = new System.Drawing.Point(470, 27);
            this.btnBatchIndexFileName.Name = "btnBatchIndexFileName";
            this.btnBatchIndexFileName.Size = new System.Drawing.Size(75, 23);
            this.btnBatchIndexFileName.TabIndex = 5;
            this.btnBatchIndexFileName.Text = "Setup...";
            this.btnBatchIndexFileName.Click += new System.EventHandler(this.btnBatchIndexFileName_Click);
            // 
            // lblBatchIndexFileType
            // 
            this.lblBatchIndexFileType.Location = new System.Drawing.Point(5, 5);
            this.lblBatchIndexFileType.Name = "lblBatchIndexFileType";
            this.lblBatchIndexFileType.Size = new System.Drawing.Size(45, 13);
            this.lblBatchIndexFileType.TabIndex = 0;
            this.lblBatchIndexFileType.Text = "File ty&pe:";
            // 
            // lblBatchIndexFileName
            // 
            this.lblBatchIndexFileName.Location = new System.Drawing.Point(5, 31);
            this.lblBatchIndexFileName.Name = "lblBatchIndexFileName";
            this.lblBatchIndexFileName.Size = new System.Drawing.Size(49, 13);
            this.lblBatchIndexFileName.TabIndex = 3;
            this.lblBatchIndexFileName.Text = "File n&ame:";
            // 
            // txtBatchIndexFileName
            // 
            this.txtBatchIndexFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBatchIndexFileName.EditValue = "";
            this.txtBatchIndexFileName.Location = new System.Drawing.Point(80, 28);
            this.txtBatchIndexFileName.Name = "txtBatchIndexFileName";
            this.txtBatchIndexFileName.Size = new System.Drawing.Size(376, 20);
            this.txtBatchIndexFileName.TabIndex = 4;
            this.txtBatchIndexFileName.EditValueChanged += new System.EventHandler(this.txtBatchIndexFileName_EditValueChanged);
            // 
            // btnBatchIndexFileType
            // 
            this.btnBatchIndexFileType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBatchIndexFileType.Enabled = false;
            this.btnBatchIndexFileType.Location = new System.Drawing.Point(470, 1);
            this.btnBatchIndexFileType.Name = "btnBatchIndexFileType";
            this.btnBatchIndexFileType.Size = new System.Drawing.Size(75, 23);
            this.btnBatchIndexFileType.TabIndex = 2;
            this.btnBatchIndexFileType.Text = "Setup...";
            this.btnBatchIndexFileType.Click += new System.EventHandler(this.btnBatchIndexFileType_Click);
            // 
            // chkBatchIndexFile
            // 
            this.chkBatchIndexFile.EditValue = true;
            this.chkBatchIndexFile.Location = new System.Drawing.Point(7, 5);
            this.chkBatchIndexFile.Name = "chkBatchIndexFile";
            this.chkBatchIndexFile.Properties.Caption = "C&reate batch index file";
            this.chkBatchIndexFile.Size = new System.Drawing.Size(165, 19);
            this.chkBatchIndexFile.TabIndex = 0;
            this.chkBatchIndexFile.CheckedChanged += new System.EventHandler(this.chkBatchIndexFile_CheckedChanged);
            // 
            // grpDocumentIndexFile
            // 
            this.grpDocumentIndexFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDocumentIndexFile.Controls.Add(this.panelDocumentIndexFile);
            this.grpDocumentIndexFile.Controls.Add(this.chkDocumentIndexFile);
            this.grpDocumentIndexFile.Location = new System.Drawing.Point(5, 268);
            this.grpDocumentIndexFile.Name = "grpDocumentIndexFile";
            this.grpDocumentIndexFile.ShowCaption = false;
            this.grpDocumentIndexFile.Size = new System.Drawing.Size(730, 71);
            this.grpDocumentIndexFile.TabIndex = 3;
            this.grpDocumentIndexFile.Text = "Document Index File";
            // 
            // panelDocumentIndexFile
            // 
            this.panelDocumentIndexFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDocumentIndexFile.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelDocumentIndexFile.Controls.Add(this.lstDocumentIndexFileType);
            this.panelDocumentIndexFile.Controls.Add(this.txtSampleDocumentIndexFileName);
            this.panelDocumentIndexFile.Controls.Add(this.btnDocumentIndexFileName);
            this.panelDocumentIndexFile.Controls.Add(this.lblDocumentIndexFileType);
            this.panelDocumentIndexFile.Controls.Add(this.lblDocumentIndexFileName);
            this.panelDocumentIndexFile.Controls.Add(this.txtDocumentIndexFileName);
            this.panelDocumentIndexFile.Controls.Add(this.btnDocumentIndexFileType);
            this.panelDocumentIndexFile.Enabled = false;
            this.panelDocumentIndexFile.Location = new System.Drawing.Point(176, 3);
            this.panelDocumentIndexFile.Name = "panelDocumentIndexFile";
            this.panelDocumentIndexFile.Size = new System.Drawing.Size(552, 67);
            this.panelDocumentIndexFile.TabIndex = 1;
            // 
            // lstDocumentIndexFileType
            // 
            this.lstDocumentIndexFileType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstDocumentIndexFileType.EditValue = "";
            this.lstDocumentIndexFileType.Location = new System.Drawing.Point(80, 2);
            this.lstDocumentIndexFileType.Name = "lstDocumentIndexFileType";
            this.lstDocumentIndexFileType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstDocumentIndexFileType.Properties.DropDownRows = 15;
            this.lstDocumentIndexFileType.Properties.Sorted = true;
            this.lstDocumentIndexFileType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstDocumentIndexFileType.Size = new System.Drawing.Size(376, 20);
            this.lstDocumentIndexFileType.TabIndex = 1;
            this.lstDocumentIndexFileType.SelectedIndexChanged += new System.EventHandler(this.lstDocumentIndexFileType_SelectedIndexChanged);
            // 
            // txtSampleDocumentIndexFileName
            // 
            this.txtSampleDocumentIndexFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSampleDocumentIndexFileName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.txtSampleDocumentIndexFileName.Location = new System.Drawing.Point(80, 51);
            this.txtSampleDocumentIndexFileName.Name = "txtSampleDocumentIndexFileName";
            this.txtSampleDocumentIndexFileName.Size = new System.Drawing.Size(376, 13);
            this.txtSampleDocumentIndexFileName.TabIndex = 6;
            // 
            // btnDocumentIndexFileName
            // 
            this.btnDocumentIndexFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDocumentIndexFileName.Location = new System.Drawing.Point(470, 27);
            this.btnDocumentIndexFileName.Name = "btnDocumentIndexFileName";
            this.btnDocumentIndexFileName.Size = new System.Drawing.Size(75, 23);
            this.btnDocumentIndexFileName.TabIndex = 5;
            this.btnDocumentIndexFileName.Text = "Setup...";
            this.btnDocumentIndexFileName.Click += new System.EventHandler(this.btnDocumentIndexFileName_Click);
            // 
            // lblDocumentIndexFileType
            // 
            this.lblDocumentIndexFileType.Location = new System.Drawing.Point(5, 5);
            this.lblDocumentIndexFileType.Name = "lblDocumentIndexFileType";
            this.lblDocumentIndexFileType.Size = new System.Drawing.Size(45, 13);
            this.lblDocumentIndexFileType.TabIndex = 0;
            this.lblDocumentIndexFileType.Text = "File t&ype:";
            // 
            // lblDocumentIndexFileName
            // 
            this.lblDocumentIndexFileName.Location = new System.Drawing.Point(5, 31);
            this.lblDocumentIndexFileName.Name = "lblDocumentIndexFileName";
            this.lblDocumentIndexFileName.Size = new System.Drawing.Size(49, 13);
            this.lblDocumentIndexFileName.TabIndex = 3;
            this.lblDocumentIndexFileName.Text = "File na&me:";
            // 
            // txtDocumentIndexFileName
            // 
            this.txtDocumentIndexFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDocumentIndexFileName.EditValue = "";
            this.txtDocumentIndexFileName.Location = new System.Drawing.Point(80, 28);
            this.txtDocumentIndexFileName.Name = "txtDocumentIndexFileName";
            this.txtDocumentIndexFileName.Size = new System.Drawing.Size(376, 20);
            this.txtDocumentIndexFileName.TabIndex = 4;
            this.txtDocumentIndexFileName.EditValueChanged += new System.EventHandler(this.txtDocumentIndexFileName_EditValueChanged);
            // 
            // btnDocumentIndexFileType
            // 
            this.btnDocumentIndexFileType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDocumentIndexFileType.Enabled = false;
            this.btnDocumentIndexFileType.Location = new System.Drawing.Point(470, 1);
            this.btnDocumentIndexFileType.Name = "btnDocumentIndexFileType";
            this.btnDocumentIndexFileType.Size = new System.Drawing.Size(75, 23);
            this.btnDocumentIndexFileType.TabIndex = 2;
            this.btnDocumentIndexFileType.Text = "Setup...";
            this.btnDocumentIndexFileType.Click += new System.EventHandler(this.btnDocumentIndexFileType_Click);
            // 
            // chkDocumentIndexFile
            // 
            this.chkDocumentIndexFile.Location = new System.Drawing.Point(7, 5);
            this.chkDocumentIndexFile.Name = "chkDocumentIndexFile";
            this.chkDocumentIndexFile.Properties.Caption = "Create document in&dex file";
            this.chkDocumentIndexFile.Size = new System.Drawing.Size(165, 19);
            this.chkDocumentIndexFile.TabIndex = 0;
            this.chkDocumentIndexFile.CheckedChanged += new System.EventHandler(this.chkDocumentIndexFile_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(575, 505);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnActivate
            // 
            this.btnActivate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnActivate.Location = new System.Drawing.Point(454, 505);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(107, 23);
            this.btnActivate.TabIndex = 2;
            this.btnActivate.Text = "Acti&vate...";
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(664, 505);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            // 
            // grpBatchHeader
            // 
            this.grpBatchHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpBatchHeader.Controls.Add(this.panelBatchHeader);
            this.grpBatchHeader.Controls.Add(this.chkBatchHeader);
            this.grpBatchHeader.Location = new System.Drawing.Point(5, 110);
            this.grpBatchHeader.Name = "grpBatchHeader";
            this.grpBatchHeader.ShowCaption = false;
            this.grpBatchHeader.Size = new System.Drawing.Size(730, 71);
            this.grpBatchHeader.TabIndex = 1;
            this.grpBatchHeader.Text = "Batch Header File";
            // 
            // panelBatchHeader
            // 
            this.panelBatchHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBatchHeader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelBatchHeader.Controls.Add(this.lstBatchHeaderType);
            this.panelBatchHeader.Controls.Add(this.lblBatchHeaderType);
            this.panelBatchHeader.Controls.Add(this.txtBatchHeaderName);
            this.panelBatchHeader.Controls.Add(this.btnBatchHeaderType);
            this.panelBatchHeader.Controls.Add(this.txtSampleBatchHeaderName);
            this.panelBatchHeader.Controls.Add(this.btnBatchHeaderName);
            this.panelBatchHeader.Controls.Add(this.lblBatchHeaderName);
            this.panelBatchHeader.Enabled = false;
            this.panelBatchHeader.Location = new System.Drawing.Point(176, 3);
            this.panelBatchHeader.Name = "panelBatchHeader";
            this.panelBatchHeader.Size = new System.Drawing.Size(552, 67);
            this.panelBatchHeader.TabIndex = 1;
            // 
            // lstBatchHeaderType
            // 
            this.lstBatchHeaderType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstBatchHeaderType.EditValue = "";
            this.lstBatchHeaderType.Location = new System.Drawing.Point(80, 2);
            this.lstBatchHeaderType.Name = "lstBatchHeaderType";
            this.lstBatchHeaderType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstBatchHeaderType.Properties.DropDownRows = 15;
            this.lstBatchHeaderType.Properties.Sorted = true;
            this.lstBatchHeaderType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstBatchHeaderType.Size = new System.Drawing.Size(376, 20);
            this.lstBatchHeaderType.TabIndex = 1;
            this.lstBatchHeaderType.SelectedIndexChanged += new System.EventHandler(this.lstBatchHeaderType_SelectedIndexChanged);
            // 
            // lblBatchHeaderType
            // 
            this.lblBatchHeaderType.Location = new System.Drawing.Point(5, 5);
            this.lblBatchHeaderType.Name = "lblBatchHeaderType";
            this.lblBatchHeaderType.Size = new System.Drawing.Size(45, 13);
            this.lblBatchHeaderType.TabIndex = 0;
            this.lblBatchHeaderType.Text = "Fi&le type:";
            // 
            // txtBatchHeaderName
            // 
            this.txtBatchHeaderName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBatchHeaderName.EditValue = "";
            this.txtBatchHeaderName.Location = new System.Drawing.Point(80, 28);
            this.txtBatchHeaderName.Name = "txtBatchHeaderName";
            this.txtBatchHeaderName.Size = new System.Drawing.Size(376, 20);
            this.txtBatchHeaderName.TabIndex = 4;
            this.txtBatchHeaderName.EditValueChanged += new System.EventHandler(this.txtBatchHeaderName_EditValueChanged);
            // 
            // btnBatchHeaderType
            // 
            this.btnBatchHeaderType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBatchHeaderType.Enabled = false;
            this.btnBatchHeaderType.Location = new System.Drawing.Point(470, 1);
            this.btnBatchHeaderType.Name = "btnBatchHeaderType";
            this.btnBatchHeaderType.Size = new System.Drawing.Size(75, 23);
            this.btnBatchHeaderType.TabIndex = 2;
            this.btnBatchHeaderType.Text = "Setup...";
            this.btnBatchHeaderType.Click += new System.EventHandler(this.btnBatchHeaderType_Click);
            // 
            // txtSampleBatchHeaderName
            // 
            this.txtSampleBatchHeaderName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSampleBatchHeaderName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.txtSampleBatchHeaderName.Location = new System.Drawing.Point(80, 51);
            this.txtSampleBatchHeaderName.Name = "txtSampleBatchHeaderName";
            this.txtSampleBatchHeaderName.Size = new System.Drawing.Size(376, 13);
            this.txtSampleBatchHeaderName.TabIndex = 6;
            // 
            // btnBatchHeaderName
            // 
            this.btnBatchHeaderName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBatchHeaderName.Location = new System.Drawing.Point(470, 27);
            this.btnBatchHeaderName.Name = "btnBatchHeaderName";
            this.btnBatchHeaderName.Size = new System.Drawing.Size(75, 23);
            this.btnBatchHeaderName.TabIndex = 5;
            this.btnBatchHeaderName.Text = "Setup...";
            this.btnBatchHeaderName.Click += new System.EventHandler(this.btnBatchHeaderName_Click);
            // 
            // lblBatchHeaderName
            // 
            this.lblBatchHeaderName.Location = new System.Drawing.Point(5, 31);
            this.lblBatchHeaderName.Name = "lblBatchHeaderName";
            this.lblBatchHeaderName.Size = new System.Drawing.Size(49, 13);
            this.lblBatchHeaderName.TabIndex = 3;
            this.lblBatchHeaderName.Text = "Fil&e name:";
            // 
            // chkBatchHeader
            // 
            this.chkBatchHeader.Location = new System.Drawing.Point(7, 5);
            this.chkBatchHeader.Name = "chkBatchHeader";
            this.chkBatchHeader.Properties.Caption = "&Create batch header file";
            this.chkBatchHeader.Size = new System.Drawing.Size(165, 19);
            this.chkBatchHeader.TabIndex = 0;
            this.chkBatchHeader.CheckedChanged += new System.EventHandler(this.chkBatchHeader_CheckedChanged);
            // 
            // popupMenuDocumentImageName
            // 
            this.popupMenuDocumentImageName.Manager = this.barManagerForPopupMenu;
            this.popupMenuDocumentImageName.Name = "popupMenuDocumentImageName";
            // 
            // barManagerForPopupMenu
            // 
            this.barManagerForPopupMenu.DockControls.Add(this.barDockControlTop);
            this.barManagerForPopupMenu.DockControls.Add(this.barDockControlBottom);
            this.barManagerForPopupMenu.DockControls.Add(this.barDockControlLeft);
            this.barManagerForPopupMenu.DockControls.Add(this.barDockControlRight);
            this.barManagerForPopupMenu.Form = this;
            this.barManagerForPopupMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mnuCopy,
            this.mnuPaste});
            this.barManagerForPopupMenu.MaxItemId = 2;
            this.barManagerForPopupMenu.ToolTipController = this.toolTipControllerForPopupMenu;
            this.barManagerForPopupMenu.HighlightedLinkChanged += new DevExpress.XtraBars.HighlightedLinkChangedEventHandler(this.barManagerForPopupMenu_HighlightedLinkChanged);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManagerForPopupMenu;
            this.barDockControlTop.Size = new System.Drawing.Size(751, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 540);
            this.barDockControlBottom.Manager = this.barManagerForPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(751, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerForPopupMenu;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 540);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(751, 0);
            this.barDockControlRight.Manager = this.barManagerForPopupMenu;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 540);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Caption = "Copy";
            this.mnuCopy.Id = 0;
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCopy_ItemClick);
            // 
            // mnuPaste
            // 
            this.mnuPaste.Caption = "Paste";
            this.mnuPaste.Id = 1;
            this.mnuPaste.Name = "mnuPaste";
            this.mnuPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuPaste_ItemClick);
            // 
            // toolTipControllerForPopupMenu
            // 
            this.toolTipControllerForPopupMenu.AutoPopDelay = 40000;
            // 
            // popupMenuBatchHeader
            // 
            this.popupMenuBatchHeader.Manager = this.barManagerForPopupMenu;
            this.popupMenuBatchHeader.Name = "popupMenuBatchHeader";
            // 
            // popupMenuBatchIndex
            // 
            this.popupMenuBatchIndex.Manager = this.barManagerForPopupMenu;
            this.popupMenuBatchIndex.Name = "popupMenuBatchIndex";
            // 
            // popupMenuDocumentIndex
            // 
            this.popupMenuDocumentIndex.Manager = this.barManagerForPopupMenu;
            this.popupMenuDocumentIndex.Name = "popupMenuDocumentIndex";
            // 
            // popupMenuBatchImageName
            // 
            this.popupMenuBatchImageName.Manager = this.barManagerForPopupMenu;
            this.popupMenuBatchImageName.Name = "popupMenuBatchImageName";
            // 
            // grpFullTextFile
            // 
            this.grpFullTextFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpFullTextFile.Controls.Add(this.chkFullTextFile);
            this.grpFullTextFile.Controls.Add(this.panelFullTextFile);
            this.grpFullTextFile.Location = new System.Drawing.Point(5, 347);
            this.grpFullTextFile.Name = "grpFullTextFile";
            this.grpFullTextFile.ShowCaption = false;
            this.grpFullTextFile.Size = new System.Drawing.Size(730, 97);
            this.grpFullTextFile.TabIndex = 4;
            this.grpFullTextFile.Text = "Document Index File";
            // 
            // chkFullTextFile
            // 
            this.chkFullTextFile.Location = new System.Drawing.Point(7, 5);
            this.chkFullTextFile.Name = "chkFullTextFile";
            this.chkFullTextFile.Properties.Caption = "Create full text output";
            this.chkFullTextFile.Size = new System.Drawing.Size(165, 19);
            this.chkFullTextFile.TabIndex = 0;
            this.chkFullTextFile.CheckedChanged += new System.EventHandler(this.chkFullTextFile_CheckedChanged);
            // 
            // panelFullTextFile
            // 
            this.panelFullTextFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFullTextFile.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelFullTextFile.Controls.Add(this.lblFullTextLevel);
            this.panelFullTextFile.Controls.Add(this.lstFullTextLevel);
            this.panelFullTextFile.Controls.Add(this.lstFullTextFileType);
            this.panelFullTextFile.Controls.Add(this.txtSampleFullTextFileName);
            this.panelFullTextFile.Controls.Add(this.btnFullTextFileName);
            this.panelFullTextFile.Controls.Add(this.lblFullTextFileType);
            this.panelFullTextFile.Controls.Add(this.lblFullTextFileName);
            this.panelFullTextFile.Controls.Add(this.txtFullTextFileName);
            this.panelFullTextFile.Controls.Add(this.btnFullTextFileType);
            this.panelFullTextFile.Enabled = false;
            this.panelFullTextFile.Location = new System.Drawing.Point(176, 3);
            this.panelFullTextFile.Name = "panelFullTextFile";
            this.panelFullTextFile.Size = new System.Drawing.Size(552, 93);
            this.panelFullTextFile.TabIndex = 1;
            // 
            // lblFullTextLevel
            // 
            this.lblFullTextLevel.Location = new System.Drawing.Point(5, 5);
            this.lblFullTextLevel.Name = "lblFullTextLevel";
            this.lblFullTextLevel.Size = new System.Drawing.Size(20, 13);
            this.lblFullTextLevel.TabIndex = 0;
            this.lblFullTextLevel.Text = "Per:";
            // 
            // lstFullTextLevel
            // 
            this.lstFullTextLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFullTextLevel.EditValue = "";
            this.lstFullTextLevel.Location = new System.Drawing.Point(80, 2);
            this.lstFullTextLevel.Name = "lstFullTextLevel";
            this.lstFullTextLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstFullTextLevel.Properties.DropDownRows = 15;
            this.lstFullTextLevel.Properties.Items.AddRange(new object[] {
            "Document",
            "Page"});
            this.lstFullTextLevel.Properties.Sorted = true;
            this.lstFullTextLevel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstFullTextLevel.Size = new System.Drawing.Size(376, 20);
            this.lstFullTextLevel.TabIndex = 1;
            this.lstFullTextLevel.SelectedIndexChanged += new System.EventHandler(this.lstFullTextLevel_SelectedIndexChanged);
            // 
            // lstFullTextFileType
            // 
            this.lstFullTextFileType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFullTextFileType.EditValue = "";
            this.lstFullTextFileType.Location = new System.Drawing.Point(80, 28);
            this.lstFullTextFileType.Name = "lstFullTextFileType";
            this.lstFullTextFileType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstFullTextFileType.Properties.DropDownRows = 15;
            this.lstFullTextFileType.Properties.Sorted = true;
            this.lstFullTextFileType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstFullTextFileType.Size = new System.Drawing.Size(376, 20);
            this.lstFullTextFileType.TabIndex = 3;
            this.lstFullTextFileType.SelectedIndexChanged += new System.EventHandler(this.lstFullTextFileType_SelectedIndexChanged);
            // 
            // txtSampleFullTextFileName
            // 
            this.txtSampleFullTextFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSampleFullTextFileName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.txtSampleFullTextFileName.Location = new System.Drawing.Point(80, 76);
            this.txtSampleFullTextFileName.Name = "txtSampleFullTextFileName";
            this.txtSampleFullTextFileName.Size = new System.Drawing.Size(376, 15);
            this.txtSampleFullTextFileName.TabIndex = 8;
            // 
            // btnFullTextFileName
            // 
            this.btnFullTextFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFullTextFileName.Location = new System.Drawing.Point(470, 53);
            this.btnFullTextFileName.Name = "btnFullTextFileName";
            this.btnFullTextFileName.Size = new System.Drawing.Size(75, 23);
            this.btnFullTextFileName.TabIndex = 7;
            this.btnFullTextFileName.Text = "Setup...";
            this.btnFullTextFileName.Click += new System.EventHandler(this.btnFullTextFileName_Click);
            // 
            // lblFullTextFileType
            // 
            this.lblFullTextFileType.Location = new System.Drawing.Point(5, 31);
            this.lblFullTextFileType.Name = "lblFullTextFileType";
            this.lblFullTextFileType.Size = new System.Drawing.Size(45, 13);
            this.lblFullTextFileType.TabIndex = 2;
            this.lblFullTextFileType.Text = "File t&ype:";
            // 
            // lblFullTextFileName
            // 
            this.lblFullTextFileName.Location = new System.Drawing.Point(5, 57);
            this.lblFullTextFileName.Name = "lblFullTextFileName";
            this.lblFullTextFileName.Size = new System.Drawing.Size(49, 13);
            this.lblFullTextFileName.TabIndex = 5;
            this.lblFullTextFileName.Text = "File na&me:";
            // 
            // txtFullTextFileName
            // 
            this.txtFullTextFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFullTextFileName.EditValue = "";
            this.txtFullTextFileName.Location = new System.Drawing.Point(80, 54);
            this.txtFullTextFileName.Name = "txtFullTextFileName";
            this.txtFullTextFileName.Size = new System.Drawing.Size(376, 20);
            this.txtFullTextFileName.TabIndex = 6;
            this.txtFullTextFileName.EditValueChanged += new System.EventHandler(this.txtFullTextFileName_EditValueChanged);
            // 
            // btnFullTextFileType
            // 
            this.btnFullTextFileType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFullTextFileType.Enabled = false;
            this.btnFullTextFileType.Location = new System.Drawing.Point(470, 27);
            this.btnFullTextFileType.Name = "btnFullTextFileType";
            this.btnFullTextFileType.Size = new System.Drawing.Size(75, 23);
            this.btnFullTextFileType.TabIndex = 4;
            this.btnFullTextFileType.Text = "Setup...";
            this.btnFullTextFileType.Click += new System.EventHandler(this.btnFullTextFileType_Click);
            // 
            // tab
            // 
            this.tab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tab.Location = new System.Drawing.Point(6, 6);
            this.tab.Name = "tab";
            this.tab.SelectedTabPage = this.tabExportFolder;
            this.tab.Size = new System.Drawing.Size(742, 486);
            this.tab.TabIndex = 0;
            this.tab.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabExportFolder,
            this.tabFiles});
            // 
            // tabExportFolder
            // 
            this.tabExportFolder.Controls.Add(this.grpFiles);
            this.tabExportFolder.Controls.Add(this.grpFolder);
            this.tabExportFolder.Controls.Add(this.grpServer);
            this.tabExportFolder.Name = "tabExportFolder";
            this.tabExportFolder.Size = new System.Drawing.Size(740, 461);
            this.tabExportFolder.Text = "E&xport Folder";
            // 
            // grpFiles
            // 
            this.grpFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpFiles.Controls.Add(this.tipExistingFile);
            this.grpFiles.Controls.Add(this.lstOverwriteMode);
            this.grpFiles.Controls.Add(this.lblExistingfile);
            this.grpFiles.Controls.Add(this.chkDownloadFile);
            this.grpFiles.Location = new System.Drawing.Point(5, 381);
            this.grpFiles.Name = "grpFiles";
            this.grpFiles.Size = new System.Drawing.Size(730, 77);
            this.grpFiles.TabIndex = 2;
            this.grpFiles.Text = "Files";
            // 
            // tipExistingFile
            // 
            this.tipExistingFile.EditValue = global::CB_Folder_3._3.Properties.Resources.Info;
            this.tipExistingFile.Location = new System.Drawing.Point(81, 49);
            this.tipExistingFile.Name = "tipExistingFile";
            this.tipExistingFile.Properties.AllowFocused = false;
            this.tipExistingFile.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipExistingFile.Properties.Appearance.Options.UseBackColor = true;
            this.tipExistingFile.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipExistingFile.Size = new System.Drawing.Size(24, 24);
            toolTipItem1.Text = resources.GetString("toolTipItem1.Text");
            superToolTip1.Items.Add(toolTipItem1);
            this.tipExistingFile.SuperTip = superToolTip1;
            this.tipExistingFile.TabIndex = 20;
            this.tipExistingFile.ToolTipController = this.toolTipControllerForPopupMenu;
            // 
            // lstOverwriteMode
            // 
            this.lstOverwriteMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstOverwriteMode.Location = new System.Drawing.Point(129, 51);
            this.lstOverwriteMode.Name = "lstOverwriteMode";
            this.lstOverwriteMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstOverwriteMode.Properties.DropDownRows = 15;
            this.lstOverwriteMode.Properties.Items.AddRange(new object[] {
            "Abort",
            "Always overwrite",
            "Overwrite if size has changed"});
            this.lstOverwriteMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstOverwriteMode.Size = new System.Drawing.Size(245, 20);
            this.lstOverwriteMode.TabIndex = 2;
            // 
            // lblExistingfile
            // 
            this.lblExistingfile.Location = new System.Drawing.Point(9, 54);
            this.lblExistingfile.Name = "lblExistingfile";
            this.lblExistingfile.Size = new System.Drawing.Size(60, 13);
            this.lblExistingfile.TabIndex = 1;
            this.lblExistingfile.Text = "&If file exists:";
            // 
            // chkDownloadFile
            // 
            this.chkDownloadFile.Location = new System.Drawing.Point(130, 25);
            this.chkDownloadFile.Name = "chkDownloadFile";
            this.chkDownloadFile.Properties.Caption = "Do&wnload and compare files after upload";
            this.chkDownloadFile.Size = new System.Drawing.Size(240, 19);
            this.chkDownloadFile.TabIndex = 0;
            // 
            // grpFolder
            // 
            this.grpFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpFolder.Controls.Add(this.btnImageFileFolder);
            this.grpFolder.Controls.Add(this.txtImageFileFolder);
            this.grpFolder.Controls.Add(this.lblImageFileFolder);
            this.grpFolder.Location = new System.Drawing.Point(5, 324);
            this.grpFolder.Name = "grpFolder";
            this.grpFolder.Size = new System.Drawing.Size(730, 51);
            this.grpFolder.TabIndex = 1;
            this.grpFolder.Text = "Folder";
            // 
            // grpServer
            // 
            this.grpServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpServer.Controls.Add(this.btnFtpKeyFileName);
            this.grpServer.Controls.Add(this.lblTlsVersions);
            this.grpServer.Controls.Add(this.lstTlsVersions);
            this.grpServer.Controls.Add(this.txtFtpKeyFileName);
            this.grpServer.Controls.Add(this.tipNoList);
            this.grpServer.Controls.Add(this.chkNoList);
            this.grpServer.Controls.Add(this.lblSeconds);
            this.grpServer.Controls.Add(this.txtTimeOut);
            this.grpServer.Controls.Add(this.lblTimeOut);
            this.grpServer.Controls.Add(this.chkHighSpeed);
            this.grpServer.Controls.Add(this.grpProxy);
            this.grpServer.Controls.Add(this.btnOpenLog);
            this.grpServer.Controls.Add(this.btnConnect);
            this.grpServer.Controls.Add(this.lstFtpPassword);
            this.grpServer.Controls.Add(this.chkLog);
            this.grpServer.Controls.Add(this.lstProtocol);
            this.grpServer.Controls.Add(this.lblProtocol);
            this.grpServer.Controls.Add(this.txtPort);
            this.grpServer.Controls.Add(this.lblPort);
            this.grpServer.Controls.Add(this.txtPassword);
            this.grpServer.Controls.Add(this.txtUserName);
            this.grpServer.Controls.Add(this.lblUserName);
            this.grpServer.Controls.Add(this.txtHost);
            this.grpServer.Controls.Add(this.lblHost);
            this.grpServer.Location = new System.Drawing.Point(5, 5);
            this.grpServer.Name = "grpServer";
            this.grpServer.Size = new System.Drawing.Size(730, 313);
            this.grpServer.TabIndex = 0;
            this.grpServer.Text = "Server";
            // 
            // btnFtpKeyFileName
            // 
            this.btnFtpKeyFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFtpKeyFileName.Enabled = false;
            this.btnFtpKeyFileName.Location = new System.Drawing.Point(380, 102);
            this.btnFtpKeyFileName.Name = "btnFtpKeyFileName";
            this.btnFtpKeyFileName.Size = new System.Drawing.Size(75, 23);
            this.btnFtpKeyFileName.TabIndex = 7;
            this.btnFtpKeyFileName.Text = "Browse...";
            this.btnFtpKeyFileName.Click += new System.EventHandler(this.btnFtpKeyFileName_Click);
            // 
            // lblTlsVersions
            // 
            this.lblTlsVersions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTlsVersions.Enabled = false;
            this.lblTlsVersions.Location = new System.Drawing.Point(401, 54);
            this.lblTlsVersions.Name = "lblTlsVersions";
            this.lblTlsVersions.Size = new System.Drawing.Size(85, 13);
            this.lblTlsVersions.TabIndex = 10;
            this.lblTlsVersions.Text = "TLS/SSL versions:";
            // 
            // lstTlsVersions
            // 
            this.lstTlsVersions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lstTlsVersions.EditValue = "";
            this.lstTlsVersions.Enabled = false;
            this.lstTlsVersions.Location = new System.Drawing.Point(501, 51);
            this.lstTlsVersions.Name = "lstTlsVersions";
            this.lstTlsVersions.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstTlsVersions.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("SSL 3.0"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("TLS 1.0"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("TLS 1.1"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("TLS 1.2")});
            this.lstTlsVersions.Properties.SelectAllItemVisible = false;
            this.lstTlsVersions.Size = new System.Drawing.Size(220, 20);
            this.lstTlsVersions.TabIndex = 11;
            // 
            // txtFtpKeyFileName
            // 
            this.txtFtpKeyFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFtpKeyFileName.EditValue = "";
            this.txtFtpKeyFileName.Enabled = false;
            this.txtFtpKeyFileName.Location = new System.Drawing.Point(129, 103);
            this.txtFtpKeyFileName.Name = "txtFtpKeyFileName";
            this.txtFtpKeyFileName.Size = new System.Drawing.Size(237, 20);
            this.txtFtpKeyFileName.TabIndex = 6;
            // 
            // tipNoList
            // 
            this.tipNoList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tipNoList.EditValue = global::CB_Folder_3._3.Properties.Resources.Info;
            this.tipNoList.Location = new System.Drawing.Point(364, 282);
            this.tipNoList.Name = "tipNoList";
            this.tipNoList.Properties.AllowFocused = false;
            this.tipNoList.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipNoList.Properties.Appearance.Options.UseBackColor = true;
            this.tipNoList.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipNoList.Size = new System.Drawing.Size(24, 24);
            this.tipNoList.TabIndex = 21;
            this.tipNoList.ToolTipController = this.toolTipControllerForPopupMenu;
            this.tipNoList.Visible = false;
            // 
            // chkNoList
            // 
            this.chkNoList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkNoList.Location = new System.Drawing.Point(400, 286);
            this.chkNoList.Name = "chkNoList";
            this.chkNoList.Properties.Caption = "FTP Server\'s list feature is &disabled";
            this.chkNoList.Size = new System.Drawing.Size(215, 19);
            this.chkNoList.TabIndex = 22;
            this.chkNoList.CheckedChanged += new System.EventHandler(this.chkNoList_CheckedChanged);
            // 
            // lblSeconds
            // 
            this.lblSeconds.Location = new System.Drawing.Point(185, 263);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.Size = new System.Drawing.Size(39, 13);
            this.lblSeconds.TabIndex = 17;
            this.lblSeconds.Text = "seconds";
            // 
            // txtTimeOut
            // 
            this.txtTimeOut.Location = new System.Drawing.Point(129, 260);
            this.txtTimeOut.Name = "txtTimeOut";
            this.txtTimeOut.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTimeOut.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTimeOut.Properties.Mask.EditMask = "#####";
            this.txtTimeOut.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtTimeOut.Size = new System.Drawing.Size(50, 20);
            this.txtTimeOut.TabIndex = 16;
            // 
            // lblTimeOut
            // 
            this.lblTimeOut.Location = new System.Drawing.Point(9, 263);
            this.lblTimeOut.Name = "lblTimeOut";
            this.lblTimeOut.Size = new System.Drawing.Size(42, 13);
            this.lblTimeOut.TabIndex = 15;
            this.lblTimeOut.Text = "T&imeout:";
            // 
            // chkHighSpeed
            // 
            this.chkHighSpeed.Location = new System.Drawing.Point(130, 286);
            this.chkHighSpeed.Name = "chkHighSpeed";
            this.chkHighSpeed.Properties.Caption = "High &speed transfer";
            this.chkHighSpeed.Size = new System.Drawing.Size(135, 19);
            this.chkHighSpeed.TabIndex = 20;
            // 
            // grpProxy
            // 
            this.grpProxy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpProxy.Controls.Add(this.lblProxyPassword);
            this.grpProxy.Controls.Add(this.lstProxyType);
            this.grpProxy.Controls.Add(this.lblProxyType);
            this.grpProxy.Controls.Add(this.txtProxyPort);
            this.grpProxy.Controls.Add(this.lblProxyPort);
            this.grpProxy.Controls.Add(this.txtProxyUserName);
            this.grpProxy.Controls.Add(this.lblProxyUserName);
            this.grpProxy.Controls.Add(this.txtProxyHost);
            this.grpProxy.Controls.Add(this.lblProxyHost);
            this.grpProxy.Controls.Add(this.txtProxyPassword);
            this.grpProxy.Location = new System.Drawing.Point(7, 129);
            this.grpProxy.Name = "grpProxy";
            this.grpProxy.Size = new System.Drawing.Size(500, 127);
            this.grpProxy.TabIndex = 14;
            this.grpProxy.Text = "Proxy";
            // 
            // lblProxyPassword
            // 
            this.lblProxyPassword.Enabled = false;
            this.lblProxyPassword.Location = new System.Drawing.Point(9, 106);
            this.lblProxyPassword.Name = "lblProxyPassword";
            this.lblProxyPassword.Size = new System.Drawing.Size(50, 13);
            this.lblProxyPassword.TabIndex = 8;
            this.lblProxyPassword.Text = "Password:";
            // 
            // lstProxyType
            // 
            this.lstProxyType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstProxyType.EditValue = "";
            this.lstProxyType.Location = new System.Drawing.Point(122, 25);
            this.lstProxyType.Name = "lstProxyType";
            this.lstProxyType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstProxyType.Properties.DropDownRows = 15;
            this.lstProxyType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstProxyType.Size = new System.Drawing.Size(237, 20);
            this.lstProxyType.TabIndex = 1;
            this.lstProxyType.SelectedIndexChanged += new System.EventHandler(this.lstProxyType_SelectedIndexChanged);
            // 
            // lblProxyType
            // 
            this.lblProxyType.Location = new System.Drawing.Point(9, 28);
            this.lblProxyType.Name = "lblProxyType";
            this.lblProxyType.Size = new System.Drawing.Size(28, 13);
            this.lblProxyType.TabIndex = 0;
            this.lblProxyType.Text = "Type:";
            // 
            // txtProxyPort
            // 
            this.txtProxyPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProxyPort.Enabled = false;
            this.txtProxyPort.Location = new System.Drawing.Point(441, 51);
            this.txtProxyPort.Name = "txtProxyPort";
            this.txtProxyPort.Size = new System.Drawing.Size(50, 20);
            this.txtProxyPort.TabIndex = 5;
            // 
            // lblProxyPort
            // 
            this.lblProxyPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProxyPort.Enabled = false;
            this.lblProxyPort.Location = new System.Drawing.Point(397, 54);
            this.lblProxyPort.Name = "lblProxyPort";
            this.lblProxyPort.Size = new System.Drawing.Size(24, 13);
            this.lblProxyPort.TabIndex = 4;
            this.lblProxyPort.Text = "Port:";
            // 
            // txtProxyUserName
            // 
            this.txtProxyUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProxyUserName.Enabled = false;
            this.txtProxyUserName.Location = new System.Drawing.Point(122, 77);
            this.txtProxyUserName.Name = "txtProxyUserName";
            this.txtProxyUserName.Size = new System.Drawing.Size(237, 20);
            this.txtProxyUserName.TabIndex = 7;
            // 
            // lblProxyUserName
            // 
            this.lblProxyUserName.Enabled = false;
            this.lblProxyUserName.Location = new System.Drawing.Point(9, 80);
            this.lblProxyUserName.Name = "lblProxyUserName";
            this.lblProxyUserName.Size = new System.Drawing.Size(55, 13);
            this.lblProxyUserName.TabIndex = 6;
            this.lblProxyUserName.Text = "User name:";
            // 
            // txtProxyHost
            // 
            this.txtProxyHost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProxyHost.Enabled = false;
            this.txtProxyHost.Location = new System.Drawing.Point(122, 51);
            this.txtProxyHost.Name = "txtProxyHost";
            this.txtProxyHost.Size = new System.Drawing.Size(237, 20);
            this.txtProxyHost.TabIndex = 3;
            // 
            // lblProxyHost
            // 
            this.lblProxyHost.Enabled = false;
            this.lblProxyHost.Location = new System.Drawing.Point(9, 54);
            this.lblProxyHost.Name = "lblProxyHost";
            this.lblProxyHost.Size = new System.Drawing.Size(26, 13);
            this.lblProxyHost.TabIndex = 2;
            this.lblProxyHost.Text = "Host:";
            // 
            // txtProxyPassword
            // 
            this.txtProxyPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProxyPassword.Enabled = false;
            this.txtProxyPassword.Location = new System.Drawing.Point(122, 103);
            this.txtProxyPassword.Name = "txtProxyPassword";
            this.txtProxyPassword.Properties.PasswordChar = '*';
            this.txtProxyPassword.Size = new System.Drawing.Size(237, 20);
            this.txtProxyPassword.TabIndex = 9;
            // 
            // btnOpenLog
            // 
            this.btnOpenLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenLog.Enabled = false;
            this.btnOpenLog.Location = new System.Drawing.Point(646, 259);
            this.btnOpenLog.Name = "btnOpenLog";
            this.btnOpenLog.Size = new System.Drawing.Size(75, 23);
            this.btnOpenLog.TabIndex = 19;
            this.btnOpenLog.Text = "Op&en...";
            this.btnOpenLog.Visible = false;
            this.btnOpenLog.Click += new System.EventHandler(this.btnOpenLog_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConnect.Location = new System.Drawing.Point(646, 285);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(75, 23);
            this.btnConnect.TabIndex = 23;
            this.btnConnect.Text = "&Connect";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // lstFtpPassword
            // 
            this.lstFtpPassword.Enabled = false;
            this.lstFtpPassword.Location = new System.Drawing.Point(4, 71);
            this.lstFtpPassword.Name = "lstFtpPassword";
            this.lstFtpPassword.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lstFtpPassword.Properties.Appearance.Options.UseBackColor = true;
            this.lstFtpPassword.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstFtpPassword.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Password:"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Key file:")});
            this.lstFtpPassword.Size = new System.Drawing.Size(100, 60);
            this.lstFtpPassword.TabIndex = 4;
            this.lstFtpPassword.SelectedIndexChanged += new System.EventHandler(this.lstFtpPassword_SelectedIndexChanged);
            // 
            // chkLog
            // 
            this.chkLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkLog.Location = new System.Drawing.Point(400, 260);
            this.chkLog.Name = "chkLog";
            this.chkLog.Properties.Caption = "&Log communication";
            this.chkLog.Size = new System.Drawing.Size(181, 19);
            this.chkLog.TabIndex = 18;
            this.chkLog.CheckedChanged += new System.EventHandler(this.chkLog_CheckedChanged);
            // 
            // lstProtocol
            // 
            this.lstProtocol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lstProtocol.EditValue = "";
            this.lstProtocol.Location = new System.Drawing.Point(501, 25);
            this.lstProtocol.Name = "lstProtocol";
            this.lstProtocol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstProtocol.Properties.DropDownRows = 15;
            this.lstProtocol.Properties.Sorted = true;
            this.lstProtocol.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstProtocol.Size = new System.Drawing.Size(93, 20);
            this.lstProtocol.TabIndex = 9;
            this.lstProtocol.SelectedIndexChanged += new System.EventHandler(this.lstProtocol_SelectedIndexChanged);
            // 
            // lblProtocol
            // 
            this.lblProtocol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProtocol.Location = new System.Drawing.Point(401, 28);
            this.lblProtocol.Name = "lblProtocol";
            this.lblProtocol.Size = new System.Drawing.Size(43, 13);
            this.lblProtocol.TabIndex = 8;
            this.lblProtocol.Text = "P&rotocol:";
            // 
            // txtPort
            // 
            this.txtPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPort.Location = new System.Drawing.Point(671, 25);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(50, 20);
            this.txtPort.TabIndex = 13;
            // 
            // lblPort
            // 
            this.lblPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPort.Location = new System.Drawing.Point(623, 28);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(24, 13);
            this.lblPort.TabIndex = 12;
            this.lblPort.Text = "P&ort:";
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPassword.Location = new System.Drawing.Point(129, 77);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(237, 20);
            this.txtPassword.TabIndex = 5;
            // 
            // txtUserName
            // 
            this.txtUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUserName.Location = new System.Drawing.Point(129, 51);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(237, 20);
            this.txtUserName.TabIndex = 3;
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(9, 54);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(55, 13);
            this.lblUserName.TabIndex = 2;
            this.lblUserName.Text = "&User name:";
            // 
            // txtHost
            // 
            this.txtHost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHost.Location = new System.Drawing.Point(129, 25);
            this.txtHost.Name = "txtHost";
            this.txtHost.Size = new System.Drawing.Size(237, 20);
            this.txtHost.TabIndex = 1;
            // 
            // lblHost
            // 
            this.lblHost.Location = new System.Drawing.Point(9, 28);
            this.lblHost.Name = "lblHost";
            this.lblHost.Size = new System.Drawing.Size(26, 13);
            this.lblHost.TabIndex = 0;
            this.lblHost.Text = "&Host:";
            // 
            // tabFiles
            // 
            this.tabFiles.Controls.Add(this.grpImageFile);
            this.tabFiles.Controls.Add(this.grpFullTextFile);
            this.tabFiles.Controls.Add(this.grpDocumentIndexFile);
            this.tabFiles.Controls.Add(this.grpBatchHeader);
            this.tabFiles.Controls.Add(this.grpBatchIndexFile);
            this.tabFiles.Name = "tabFiles";
            this.tabFiles.Size = new System.Drawing.Size(740, 461);
            this.tabFiles.Text = "&Files";
            // 
            // popupMenuSettings
            // 
            this.popupMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPaste)});
            this.popupMenuSettings.Manager = this.barManagerForPopupMenu;
            this.popupMenuSettings.Name = "popupMenuSettings";
            this.popupMenuSettings.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuSettings_BeforePopup);
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettings.Location = new System.Drawing.Point(6, 505);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSettings.TabIndex = 1;
            this.btnSettings.Text = "Settings...";
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // popupMenuDocumentFullText
            // 
            this.popupMenuDocumentFullText.Manager = this.barManagerForPopupMenu;
            this.popupMenuDocumentFullText.Name = "popupMenuDocumentFullText";
            // 
            // popupMenuPageFullText
            // 
            this.popupMenuPageFullText.Manager = this.barManagerForPopupMenu;
            this.popupMenuPageFullText.Name = "popupMenuPageFullText";
            // 
            // SetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(751, 540);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.tab);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.MinimizeBox = false;
            this.Name = "SetupDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Secure File Transfer - {0} - Setup{1}";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SetupDialog_FormClosing);
            this.Load += new System.EventHandler(this.SetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpImageFile)).EndInit();
            this.grpImageFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelImageFile)).EndInit();
            this.panelImageFile.ResumeLayout(false);
            this.panelImageFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstImageFileType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstImageFileLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImageFileName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkImageFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImageFileFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpBatchIndexFile)).EndInit();
            this.grpBatchIndexFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelBatchIndexFile)).EndInit();
            this.panelBatchIndexFile.ResumeLayout(false);
            this.panelBatchIndexFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstBatchIndexFileType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBatchIndexFileName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBatchIndexFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDocumentIndexFile)).EndInit();
            this.grpDocumentIndexFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelDocumentIndexFile)).EndInit();
            this.panelDocumentIndexFile.ResumeLayout(false);
            this.panelDocumentIndexFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstDocumentIndexFileType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocumentIndexFileName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDocumentIndexFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpBatchHeader)).EndInit();
            this.grpBatchHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelBatchHeader)).EndInit();
            this.panelBatchHeader.ResumeLayout(false);
            this.panelBatchHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstBatchHeaderType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBatchHeaderName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBatchHeader.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuDocumentImageName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerForPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuBatchHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuBatchIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuDocumentIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuBatchImageName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFullTextFile)).EndInit();
            this.grpFullTextFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkFullTextFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelFullTextFile)).EndInit();
            this.panelFullTextFile.ResumeLayout(false);
            this.panelFullTextFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFullTextLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFullTextFileType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFullTextFileName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tab)).EndInit();
            this.tab.ResumeLayout(false);
            this.tabExportFolder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpFiles)).EndInit();
            this.grpFiles.ResumeLayout(false);
            this.grpFiles.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipExistingFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstOverwriteMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDownloadFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFolder)).EndInit();
            this.grpFolder.ResumeLayout(false);
            this.grpFolder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpServer)).EndInit();
            this.grpServer.ResumeLayout(false);
            this.grpServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstTlsVersions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpKeyFileName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipNoList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNoList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeOut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHighSpeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpProxy)).EndInit();
            this.grpProxy.ResumeLayout(false);
            this.grpProxy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstProxyType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyHost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFtpPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstProtocol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHost.Properties)).EndInit();
            this.tabFiles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuDocumentFullText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuPageFullText)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
