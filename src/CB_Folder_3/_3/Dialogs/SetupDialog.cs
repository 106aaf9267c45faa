/*
 * Shows a DevExpress dialog for editing a FolderSettings object that holds server, proxy, target
 * folder and output file options for an export. The constructor fills the protocol and file-type
 * combo boxes with fixed items, builds placeholder popup menus from the job's index field labels,
 * and then calls Display, which copies the stored settings into controls through private wrapper
 * properties. Save runs those same properties the other way, reading control values back into a
 * FolderSettings along with the log flag and the exporter settings dictionary given at
 * construction. The Load handler fixes the size limits and hooks the ExportConnectorSettings
 * events, and WndProc turns the maximize command into a widen-only resize.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using Rebex.Net;

using CB_Folder.Common.Extensions;

using Kofax.Eclipse.Base;

using CB_Exporter = CB_Folder.CB_Exporter;

namespace CB_Folder_3._3.Dialogs
{
	public partial class SetupDialog : XtraForm
    {
        #region Constructor

        /// <summary>
        /// Builds the dialog for one job. The order of steps matters: InitializeComponent must run
        /// before any wrapper property or combo box is touched, and Display must run last because
        /// its file-type setters look up ids in the exporter lists filled just above it. The log
        /// flag comes from the log argument, not from settings. releaseData, licenseData and
        /// exporterSettings are only stored here.
        /// </summary>
        internal SetupDialog(FolderSettings settings, bool log, IList<IExporter> exporters, IJob job, IDictionary<string, string> releaseData, IApplication licenseData, IDictionary<Guid, Byte[]> exporterSettings)
        {
            // The same settings object is handed to Display at the end of the constructor.
            m_Settings = settings;
            InitializeComponent();
            // Log writes chkLog.Checked, so this line has to follow InitializeComponent. Display
            // never sets this check box, so this is the only place it is loaded.
            Log = log;

            m_Job = job;
            m_IndexFieldNames = new List<string>();
            m_IndexFieldValues = new List<string>();
            // A job whose IndexFields is null leaves both lists empty, and the document and page
            // menus below then get no field entries.
            if (job.IndexFields != null)
            {
                foreach (IIndexField field in job.IndexFields)
                {
                    m_IndexFieldNames.Add(field.Label);
                    // Each label yields a pair at the same index. For a field labelled Invoice,
                    // the names list gets Invoice and the values list gets @Invoice.
                    m_IndexFieldValues.Add("@" + field.Label);
                }
            }

            // Link creation on the bar manager is forced before the popup menus are filled by the
            // UpdateMenu calls below.
            barManagerForPopupMenu.ForceLinkCreate();
            // Batch-level evaluators get only a menu and its click handler. The document and page
            // evaluators also receive the index field labels. EvaluateBatchIndexName fills two
            // menus, batch header and batch index, each with its own handler.
            EvaluateBatchImageName.Instance.UpdateMenu(popupMenuBatchImageName, new DevExpress.XtraBars.ItemClickEventHandler(popupMenuBatchImageName_ItemClick));
            EvaluateDocumentImageName.Instance.UpdateMenu(popupMenuDocumentImageName, new DevExpress.XtraBars.ItemClickEventHandler(popupMenuDocumentImageName_ItemClick), m_IndexFieldNames);
            EvaluateBatchIndexName.Instance.UpdateMenu(popupMenuBatchHeader, new DevExpress.XtraBars.ItemClickEventHandler(popupMenuBatchHeader_ItemClick));
            EvaluateBatchIndexName.Instance.UpdateMenu(popupMenuBatchIndex, new DevExpress.XtraBars.ItemClickEventHandler(popupMenuBatchIndex_ItemClick));
            EvaluateDocumentIndexName.Instance.UpdateMenu(popupMenuDocumentIndex, new DevExpress.XtraBars.ItemClickEventHandler(popupMenuDocumentIndex_ItemClick), m_IndexFieldNames);
            EvaluateDocumentFullTextName.Instance.UpdateMenu(popupMenuDocumentFullText, new DevExpress.XtraBars.ItemClickEventHandler(popupMenuDocumentFullText_ItemClick), m_IndexFieldNames);
            EvaluatePageFullTextName.Instance.UpdateMenu(popupMenuPageFullText, new DevExpress.XtraBars.ItemClickEventHandler(popupMenuPageFullText_ItemClick), m_IndexFieldNames);

            m_ReleaseData = releaseData;
            m_LicenseData = licenseData;
            // Records the time the dialog was constructed.
            m_SetupStart = DateTime.Now;
            m_ExporterSettings = exporterSettings;

            m_Exporters = exporters;

            // The order of these four items is the index order that the Protocol property maps to
            // enum values, so they must stay in this sequence.
            lstProtocol.Properties.Items.Add("FTP");
            lstProtocol.Properties.Items.Add("FTPS Explicit");
            lstProtocol.Properties.Items.Add("FTPS Implicit");
            lstProtocol.Properties.Items.Add("SFTP");

            // Each file-type combo box holds exporter instances rather than strings. The file-type
            // properties read the selected item's Id and select by matching Id, so an exporter has
            // to be in its list to be selectable.
            m_ImageExporters = new List<CB_Exporter.ICBExporter>();
            m_ImageExporters.Add(new CB_Exporter.Image.PDF.ExporterImagePdf());
            m_ImageExporters.Add(new CB_Exporter.Image.PDF.ExporterImagePdfStd());
            m_ImageExporters.Add(new CB_Exporter.Image.TIF.ExporterImageTif());
            lstImageFileType.Properties.Items.AddRange(m_ImageExporters);

            m_BatchHeaderExporters = new List<CB_Exporter.ICBExporter>();
            // Only one batch header exporter is offered, so that combo box has a single item.
            m_BatchHeaderExporters.Add(new CB_Exporter.Index.BatchHeader.XML.ExporterIndexBatchHeaderXml());
            lstBatchHeaderType.Properties.Items.AddRange(m_BatchHeaderExporters);

            m_BatchIndexExporters = new List<CB_Exporter.ICBExporter>();
            m_BatchIndexExporters.Add(new CB_Exporter.Index.Batch.TXT.ExporterIndexBatchTxt());
            m_BatchIndexExporters.Add(new CB_Exporter.Index.Batch.XML.ExporterIndexBatchXml());
            m_BatchIndexExporters.Add(new CB_Exporter.Index.Batch.Custom.ExporterIndexBatchCustom());
            lstBatchIndexFileType.Properties.Items.AddRange(m_BatchIndexExporters);

            m_DocumentIndexExporters = new List<CB_Exporter.ICBExporter>();
            m_DocumentIndexExporters.Add(new CB_Exporter.Index.Document.TXT.ExporterIndexDocumentTxt());
            m_DocumentIndexExporters.Add(new CB_Exporter.Index.Document.XML.ExporterIndexDocumentXml());
            m_DocumentIndexExporters.Add(new CB_Exporter.Index.Document.Custom.ExporterIndexDocumentCustom());
            lstDocumentIndexFileType.Properties.Items.AddRange(m_DocumentIndexExporters);

            m_FullTextExporters = new List<CB_Exporter.ICBExporter>();
            m_FullTextExporters.Add(new CB_Exporter.Index.Text.TXT.ExporterTextTxt());
            lstFullTextFileType.Properties.Items.AddRange(m_FullTextExporters);

            Display(m_Settings);
        }

        #endregion

        #region Class Specific Fields

        private readonly FolderSettings m_Settings;
        /// <summary>
        /// Holds the form caption as the designer set it, captured in SetupDialog_Load.
        /// </summary>
        private string m_CaptionFormat;

        private readonly IList<IExporter> m_Exporters;

        private readonly IJob m_Job;

        /// <summary>
        /// Index field labels in job order. They are passed to the document and page menu builders.
        /// </summary>
        private readonly List<String> m_IndexFieldNames;
        /// <summary>
        /// Runs parallel to m_IndexFieldNames, with each label prefixed by @.
        /// </summary>
        private readonly List<String> m_IndexFieldValues;

        private readonly IDictionary<string, string> m_ReleaseData;
        private readonly IApplication m_LicenseData;

        /// <summary>
        /// Save writes this same dictionary reference into the settings, through the
        /// ExporterSettings property.
        /// </summary>
        private IDictionary<Guid, Byte[]> m_ExporterSettings;

        #endregion

        #region Exporters

        /// <summary>
        /// Choices for the image file type combo box, in the order they were added: the two PDF
        /// exporters, then TIF.
        /// </summary>
        private readonly List<CB_Exporter.ICBExporter> m_ImageExporters;

        private readonly List<CB_Exporter.ICBExporter> m_BatchHeaderExporters;
        private readonly List<CB_Exporter.ICBExporter> m_BatchIndexExporters;
        private readonly List<CB_Exporter.ICBExporter> m_DocumentIndexExporters;
        private readonly List<CB_Exporter.ICBExporter> m_FullTextExporters;

        #endregion

        #region Global Fields

        /// <summary>
        /// Leading and trailing spaces are trimmed on read but not on write, so a stored value is
        /// shown exactly as it was saved.
        /// </summary>
        private String Host
        {
            get
            {
                return txtHost.Text.Trim();
            }
            set
            {
                txtHost.Text = value;
            }
        }

        /// <summary>
        /// Parsed directly with Convert.ToInt32. Unlike Port, there is no 0 prefix, so an empty box
        /// is not turned into zero.
        /// </summary>
        private Int32 Timeout
        {
            get
            {
                return Convert.ToInt32(txtTimeOut.Text);
            }
            set
            {
                txtTimeOut.Text = value.ToString();
            }
        }

        /// <summary>
        /// Prefixing 0 makes an empty box read as 0 and leaves digits unchanged. Empty text parses
        /// "0" to 0, and "21" parses "021" to 21.
        /// </summary>
        private Int32 Port
        {
            get
            {
                return Convert.ToInt32("0" + txtPort.Text);
            }
            set
            {
                txtPort.Text = value.ToString();
            }
        }

        /// <summary>
        /// Maps the combo box index to the enum by the item order added in the constructor: 0 is
        /// FTP, 1 is FTPS explicit and 2 is FTPS implicit. Index 3 and no selection (-1) both fall
        /// to the default and read as Sftp. On write, any enum value other than the first three
        /// selects index 3.
        /// </summary>
        private CB_Folder.Destination.Protocol Protocol
        {
            get
            {
                switch (lstProtocol.SelectedIndex)
                {
                    case 0: return CB_Folder.Destination.Protocol.Ftp;
                    case 1: return CB_Folder.Destination.Protocol.FtpsExplicit;
                    case 2: return CB_Folder.Destination.Protocol.FtpsImplicit;
                    default: return CB_Folder.Destination.Protocol.Sftp;
                }
            }
            set
            {
                switch (value)
                {
                    case CB_Folder.Destination.Protocol.Ftp: lstProtocol.SelectedIndex = 0; break;
                    case CB_Folder.Destination.Protocol.FtpsExplicit: lstProtocol.SelectedIndex = 1; break;
                    case CB_Folder.Destination.Protocol.FtpsImplicit: lstProtocol.SelectedIndex = 2; break;
                    default: lstProtocol.SelectedIndex = 3; break;
                }
            }
        }

        /// <summary>
        /// Reads the checked items of lstTlsVersions as one integer through the ListChecked
        /// extension and casts it to the Rebex TlsVersion enum. The setter passes the enum's
        /// integer value to CheckList, so that integer is the only link between the checked items
        /// and the enum.
        /// </summary>
        internal TlsVersion SslAllowedVersions
        {
            get
            {
                return (TlsVersion)lstTlsVersions.ListChecked();
            }
            set
            {
                lstTlsVersions.CheckList((int)value);
            }
        }


        private String UserName
        {
            get
            {
                return txtUserName.Text.Trim();
            }
            set
            {
                txtUserName.Text = value;
            }
        }

        private Boolean UsePassword
        {
            get
            {
                // The password item of the radio group means password login. Any other index,
                // including no selection, reads as false.
                return lstFtpPassword.SelectedIndex == (int)FtpPasswordType.Password;
            }
            set
            {
                // Writing false selects the KeyFile item of the radio group.
                lstFtpPassword.SelectedIndex = value ? (int)FtpPasswordType.Password : (int)FtpPasswordType.KeyFile;
            }
        }

        /// <summary>
        /// Trimmed on read, so leading or trailing spaces typed into the box are not saved.
        /// </summary>
        private String Password
        {
            get
            {
                return txtPassword.Text.Trim();
            }
            set
            {
                txtPassword.Text = value;
            }
        }

        /// <summary>
        /// Unlike most text properties here, the key file path is returned without trimming.
        /// </summary>
        private String KeyFileName
        {
            get
            {
                return txtFtpKeyFileName.Text;
            }
            set
            {
                txtFtpKeyFileName.Text = value;
            }
        }

        /// <summary>
        /// Stored as the raw combo box index, so the saved number follows the item order in
        /// lstProxyType. No selection reads as -1.
        /// </summary>
        private Int32 ProxyType
        {
            get
            {
                return lstProxyType.SelectedIndex;
            }
            set
            {
                lstProxyType.SelectedIndex = value;
            }
        }

        private String ProxyHost
        {
            get
            {
                return txtProxyHost.Text.Trim();
            }
            set
            {
                txtProxyHost.Text = value;
            }
        }

        /// <summary>
        /// Uses the same 0 prefix as Port, so an empty box reads as 0.
        /// </summary>
        private Int32 ProxyPort
        {
            get
            {
                return Convert.ToInt32("0" + txtProxyPort.Text);
            }
            set
            {
                txtProxyPort.Text = value.ToString();
            }
        }

        private String ProxyUserName
        {
            get
            {
                return txtProxyUserName.Text.Trim();
            }
            set
            {
                txtProxyUserName.Text = value;
            }
        }

        private String ProxyPassword
        {
            get
            {
                return txtProxyPassword.Text.Trim();
            }
            set
            {
                txtProxyPassword.Text = value;
            }
        }

        private Boolean HighSpeed
        {
            get
            {
                return chkHighSpeed.Checked;
            }
            set
            {
                chkHighSpeed.Checked = value;
            }
        }

        private Boolean NoList
        {
            get
            {
                return chkNoList.Checked;
            }
            set
            {
                chkNoList.Checked = value;
            }
        }

        /// <summary>
        /// Saved by Save but not restored by Display. The constructor sets it from its log argument
        /// instead.
        /// </summary>
        private Boolean Log
        {
            get
            {
                return chkLog.Checked;
            }
            set
            {
                chkLog.Checked = value;
            }
        }



        /// <summary>
        /// Backed by txtImageFileFolder and returned untrimmed.
        /// </summary>
        private String ExportFolder
        {
            get
            {
                return txtImageFileFolder.Text;
            }
            set
            {
                txtImageFileFolder.Text = value;
            }
        }

        private Boolean DownloadFile
        {
            get
            {
                return chkDownloadFile.Checked;
            }
            set
            {
                chkDownloadFile.Checked = value;
            }
        }

        /// <summary>
        /// Stored as the raw selected index of lstOverwriteMode. No selection reads as -1.
        /// </summary>
        private Int32 OverwriteMode
        {
            get
            {
                return lstOverwriteMode.SelectedIndex;
            }
            set
            {
                lstOverwriteMode.SelectedIndex = value;
            }
        }



        private Boolean ImageFileCreate
        {
            get
            {
                return chkImageFile.Checked;
            }

            set
            {
                chkImageFile.Checked = value;
            }
        }

        /// <summary>
        /// The enum is cast directly from the combo box index, so the enum values and the item
        /// order in lstImageFileLevel must agree. ImageFileName reads this property to pick its
        /// evaluator.
        /// </summary>
        private FolderSettings.ImageLevel ImageLevel
        {
            get
            {
                return (FolderSettings.ImageLevel)lstImageFileLevel.SelectedIndex;
            }

            set
            {
                lstImageFileLevel.SelectedIndex = (int)value;
            }
        }

        private Guid ImageFileType
        {
            get
            {
                return ((CB_Exporter.ICBExporter)lstImageFileType.SelectedItem).Id;
            }

            // Clears the selection first, then selects the exporter whose Id equals value. If no
            // exporter in m_ImageExporters matches, the box stays empty instead of keeping its old
            // choice.
            set
            {
                lstImageFileType.SelectedIndex = -1;
                foreach (CB_Exporter.ICBExporter exporter in m_ImageExporters)
                {
                    if (value == exporter.Id) { lstImageFileType.SelectedItem = exporter; break; }
                }
            }
        }

        /// <summary>
        /// Chooses the evaluator from the current ImageLevel: Batch uses the batch image evaluator,
        /// and any other level uses the document one. The getter passes text through Normalize and
        /// the setter through Localize. Because the level is read from the combo box at call time,
        /// ImageLevel must be set before this property is written.
        /// </summary>
        private String ImageFileName
        {
            get
            {
                return (ImageLevel == FolderSettings.ImageLevel.Batch) ? EvaluateBatchImageName.Instance.Normalize(txtImageFileName.Text) : EvaluateDocumentImageName.Instance.Normalize(txtImageFileName.Text);
            }

            set
            {
                txtImageFileName.Text = (ImageLevel == FolderSettings.ImageLevel.Batch) ? EvaluateBatchImageName.Instance.Localize(value) : EvaluateDocumentImageName.Instance.Localize(value) ;
            }
        }

        private Boolean BatchHeaderCreate
        {
            get
            {
                return chkBatchHeader.Checked;
            }

            set
            {
                chkBatchHeader.Checked = value;
            }
        }

        private Guid BatchHeaderFileType
        {
            get
            {
                return ((CB_Exporter.ICBExporter)lstBatchHeaderType.SelectedItem).Id;
            }

            // Uses the same clear-then-match pattern as ImageFileType, over
            // m_BatchHeaderExporters.
            set
            {
                lstBatchHeaderType.SelectedIndex = -1;
                foreach (CB_Exporter.ICBExporter exporter in m_BatchHeaderExporters)
                {
                    if (value == exporter.Id) { lstBatchHeaderType.SelectedItem = exporter; break; }
                }
            }
        }

        /// <summary>
        /// Uses the same batch index evaluator as BatchIndexFileName, matching the batch header
        /// menu built with that evaluator in the constructor.
        /// </summary>
        private String BatchHeaderFileName
        {
            get
            {
                return EvaluateBatchIndexName.Instance.Normalize(txtBatchHeaderName.Text);
            }

            set
            {
                txtBatchHeaderName.Text = EvaluateBatchIndexName.Instance.Localize(value);
            }
        }



        private Boolean BatchIndexCreate
        {
            get
            {
                return chkBatchIndexFile.Checked;
            }

            set
            {
                chkBatchIndexFile.Checked = value;
            }
        }

        private Guid BatchIndexFileType
        {
            get
            {
                return ((CB_Exporter.ICBExporter)lstBatchIndexFileType.SelectedItem).Id;
            }

            set
            {
                // Uses the clear-then-match pattern over m_BatchIndexExporters. An unknown Id
                // leaves the box empty.
                lstBatchIndexFileType.SelectedIndex = -1;
                foreach (CB_Exporter.ICBExporter exporter in m_BatchIndexExporters)
                {
                    if (value == exporter.Id) { lstBatchIndexFileType.SelectedItem = exporter; break; }
                }
            }
        }

        private String BatchIndexFileName
        {
            get
            {
                return EvaluateBatchIndexName.Instance.Normalize(txtBatchIndexFileName.Text);
            }

            set
            {
                txtBatchIndexFileName.Text = EvaluateBatchIndexName.Instance.Localize(value);
            }
        }



        private Boolean DocumentIndexCreate
        {
            get
            {
                return chkDocumentIndexFile.Checked;
            }

            set
            {
                chkDocumentIndexFile.Checked = value;
            }
        }

        private Guid DocumentIndexFileType
        {
            get
            {
                return ((CB_Exporter.ICBExporter)lstDocumentIndexFileType.SelectedItem).Id;
            }

            set
            {
                // Uses the clear-then-match pattern over m_DocumentIndexExporters. An unknown Id
                // leaves the box empty.
                lstDocumentIndexFileType.SelectedIndex = -1;
                foreach (CB_Exporter.ICBExporter exporter in m_DocumentIndexExporters)
                {
                    if (value == exporter.Id) { lstDocumentIndexFileType.SelectedItem = exporter; break; }
                }
            }
        }

        private String DocumentIndexFileName
        {
            get
            {
                // Uses the document index evaluator, whose menu was built with the job's index
                // field labels.
                return EvaluateDocumentIndexName.Instance.Normalize(txtDocumentIndexFileName.Text);
            }

            set
            {
                txtDocumentIndexFileName.Text = EvaluateDocumentIndexName.Instance.Localize(value);
            }
        }



        private Boolean FullTextCreate
        {
            get
            {
                return chkFullTextFile.Checked;
            }

            set
            {
                chkFullTextFile.Checked = value;
            }
        }

        /// <summary>
        /// Cast directly from the combo box index, like ImageLevel, so the enum and the item order
        /// in lstFullTextLevel must agree.
        /// </summary>
        private FolderSettings.FullTextLevel FullTextFileLevel
        {
            get
            {
                return (FolderSettings.FullTextLevel)lstFullTextLevel.SelectedIndex;
            }

            set
            {
                lstFullTextLevel.SelectedIndex = (int)value;
            }
        }

        private Guid FullTextFileType
        {
            get
            {
                return ((CB_Exporter.ICBExporter)lstFullTextFileType.SelectedItem).Id;
            }

            set
            {
                // Uses the clear-then-match pattern over m_FullTextExporters, which holds a single
                // exporter.
                lstFullTextFileType.SelectedIndex = -1;
                foreach (CB_Exporter.ICBExporter exporter in m_FullTextExporters)
                {
                    if (value == exporter.Id) { lstFullTextFileType.SelectedItem = exporter; break; }
                }
            }
        }

        /// <summary>
        /// Document level uses the document full-text evaluator. Every other level, including no
        /// selection, uses the page one. FullTextFileLevel must already hold the right value when
        /// the setter runs, which is why Display sets the level first.
        /// </summary>
        private String FullTextFileName
        {
            get
            {
                return (FullTextFileLevel == FolderSettings.FullTextLevel.Document) ? EvaluateDocumentFullTextName.Instance.Normalize(txtFullTextFileName.Text) : EvaluatePageFullTextName.Instance.Normalize(txtFullTextFileName.Text);
            }

            set
            {
                txtFullTextFileName.Text = (FullTextFileLevel == FolderSettings.FullTextLevel.Document) ? EvaluateDocumentFullTextName.Instance.Localize(value) : EvaluatePageFullTextName.Instance.Localize(value);
            }
        }
        /// <summary>
        /// Returns the dictionary passed to the constructor. Nothing in this dialog replaces it.
        /// </summary>
        private IDictionary<Guid, Byte[]> ExporterSettings
        {
            get { return m_ExporterSettings; }
        }

        #endregion

        #region Transfer Methods

        /// <summary>
        /// Pushes each stored setting into its control through the wrapper properties. Order
        /// matters in two places: ImageLevel before ImageFileName, and FullTextFileLevel before
        /// FullTextFileName, since each name setter picks its evaluator from the level control. Log
        /// and ExporterSettings are not set here.
        /// </summary>
        private void Display(FolderSettings settings)
        {
            Host = settings.Host;
            Timeout = settings.Timeout;
            Port = settings.Port;
            Protocol = settings.Protocol;
            SslAllowedVersions = settings.SslAllowedVersions;
            UserName = settings.UserName;
            UsePassword = settings.UsePassword;
            Password = settings.Password;
            KeyFileName = settings.KeyFileName;
            ProxyType = settings.ProxyType;
            ProxyHost = settings.ProxyHost;
            ProxyPort = settings.ProxyPort;
            ProxyUserName = settings.ProxyUserName;
            ProxyPassword = settings.ProxyPassword;
            HighSpeed = settings.HighSpeed;
            NoList = settings.NoList;

            ExportFolder = settings.ExportFolder;
            DownloadFile = settings.DownloadFile;
            OverwriteMode = settings.OverwriteMode;

            ImageFileCreate = settings.ImageFileCreate;
            // Must stay before ImageFileName below, which reads the level to choose Localize from
            // the batch or document evaluator.
            ImageLevel = settings.ImageFileLevel;
            ImageFileType = settings.ImageFileType;
            ImageFileName = settings.ImageFileName;

            BatchHeaderCreate = settings.BatchHeaderCreate;
            BatchHeaderFileType = settings.BatchHeaderFileType;
            BatchHeaderFileName = settings.BatchHeaderFileName;

            BatchIndexCreate = settings.BatchIndexCreate;
            BatchIndexFileType = settings.BatchIndexFileType;
            BatchIndexFileName = settings.BatchIndexFileName;

            DocumentIndexCreate = settings.DocumentIndexCreate;
            DocumentIndexFileType = settings.DocumentIndexFileType;
            DocumentIndexFileName = settings.DocumentIndexFileName;

            FullTextCreate = settings.FullTextCreate;
            // Must stay before FullTextFileName below, for the same reason as ImageLevel.
            FullTextFileLevel = settings.FullTextFileLevel;
            FullTextFileType = settings.FullTextFileType;
            FullTextFileName = settings.FullTextFileName;
        }

        /// <summary>
        /// Reads each control back into settings, the reverse of Display, and also writes Log and
        /// the exporter settings dictionary. The getters read live control values, so the order of
        /// lines here does not change the results.
        /// </summary>
        private void Save(FolderSettings settings)
        {
            settings.Host = Host;
            settings.Timeout = Timeout;
            settings.Port = Port;
            settings.Protocol = Protocol;
            settings.SslAllowedVersions = SslAllowedVersions;
            settings.UserName = UserName;
            settings.UsePassword = UsePassword;
            settings.Password = Password;
            settings.KeyFileName = KeyFileName;
            settings.ProxyType = ProxyType;
            settings.ProxyHost = ProxyHost;
            settings.ProxyPort = ProxyPort;
            settings.ProxyUserName = ProxyUserName;
            settings.ProxyPassword = ProxyPassword;
            settings.HighSpeed = HighSpeed;
            settings.NoList = NoList;
            // Log is written only here. Display leaves chkLog as the constructor set it.
            settings.Log = Log;

            settings.ExportFolder = ExportFolder;
            settings.DownloadFile = DownloadFile;
            settings.OverwriteMode = OverwriteMode;

            settings.ImageFileLevel = ImageLevel;
            settings.ImageFileCreate = ImageFileCreate;
            settings.ImageFileType = ImageFileType;
            settings.ImageFileName = ImageFileName;

            settings.BatchHeaderCreate = BatchHeaderCreate;
            settings.BatchHeaderFileType = BatchHeaderFileType;
            settings.BatchHeaderFileName = BatchHeaderFileName;

            settings.BatchIndexCreate = BatchIndexCreate;
            settings.BatchIndexFileType = BatchIndexFileType;
            settings.BatchIndexFileName = BatchIndexFileName;

            settings.DocumentIndexCreate = DocumentIndexCreate;
            settings.DocumentIndexFileType = DocumentIndexFileType;
            settings.DocumentIndexFileName = DocumentIndexFileName;

            settings.FullTextCreate = FullTextCreate;
            settings.FullTextFileLevel = FullTextFileLevel;
            settings.FullTextFileType = FullTextFileType;
            settings.FullTextFileName = FullTextFileName;

            // Writes the same dictionary reference that was given to the constructor.
            settings.ExporterSettings = ExporterSettings;
        }

        #endregion

        #region Form Events

        /// <summary>
        /// Runs when the form loads, after the designer has sized it. The maximum keeps the current
        /// height and allows widening up to the primary screen width, and the minimum is the
        /// current size, so the dialog can only grow wider.
        /// </summary>
        private void SetupDialog_Load(object sender, EventArgs e)
        {
            MaximumSize = new Size(Screen.PrimaryScreen.Bounds.Width, Size.Height);
            MinimumSize = new Size(Size.Width, Size.Height);
            // Saves the caption text the designer assigned.
            m_CaptionFormat = Text;
            // Handlers are attached before InitExportConnectorSettings runs, so any Activated or
            // Expired event raised during that call reaches OnActivated or OnExpired.
            GALRANIA.Common.ExportConnectorSettings.Activated += new EventHandler(OnActivated);
            GALRANIA.Common.ExportConnectorSettings.Expired += new EventHandler(OnExpired);
            InitExportConnectorSettings();
        }

        /// <summary>
        /// Intercepts the system maximize command. Windows uses the low four bits of wParam
        /// internally, so they are masked off with 0xFFF0 before comparing; for example, 0xF032
        /// masks to 0xF030 and matches. Instead of maximizing, the form moves to the top-left of
        /// the primary screen's working area and widens to its width while keeping its height. The
        /// message is not passed on, so the normal maximize never happens. Every other message goes
        /// to base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message msg)
        {
            if (msg.Msg == WM_SYSCOMMAND && (msg.WParam.ToInt32() & 0xFFF0) == SC_MAXIMIZE)
            {
                Location = Screen.PrimaryScreen.WorkingArea.Location;
                Size = new Size(Screen.PrimaryScreen.WorkingArea.Width, Size.Height);
                return;
            }
            base.WndProc(ref msg);
        }

        #endregion

        #region constant

        /// <summary>
        /// Win32 message id for commands from the window menu and title bar buttons.
        /// </summary>
        private const Int32 WM_SYSCOMMAND = 0x0112;
        /// <summary>
        /// Win32 command code for maximize, compared after masking wParam.
        /// </summary>
        private const Int32 SC_MAXIMIZE = 0xf030;

        #endregion

        /// <summary>
        /// Set once in the constructor to the time the dialog was created.
        /// </summary>
        private readonly DateTime m_SetupStart;

        #region Windows Form Designer generated code
        
        /// <summary>
        /// Designer-managed container for components that are disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.GroupControl grpImageFile;
        private DevExpress.XtraEditors.LabelControl txtSampleImageFileName;
        private DevExpress.XtraEditors.SimpleButton btnImageFileFolder;
        private DevExpress.XtraEditors.TextEdit txtImageFileFolder;
        private DevExpress.XtraEditors.LabelControl lblImageFileFolder;
        private DevExpress.XtraEditors.SimpleButton btnImageFileName;
        private DevExpress.XtraEditors.TextEdit txtImageFileName;
        private DevExpress.XtraEditors.LabelControl lblImageFileName;
        private DevExpress.XtraEditors.SimpleButton btnImageFileType;
        private DevExpress.XtraEditors.LabelControl lblImageFileType; 
        
        private DevExpress.XtraEditors.GroupControl grpBatchIndexFile;
        private DevExpress.XtraEditors.LabelControl txtSampleBatchIndexFileName;
        private DevExpress.XtraEditors.CheckEdit chkBatchIndexFile;
        private DevExpress.XtraEditors.LabelControl lblBatchIndexFileName;
        private DevExpress.XtraEditors.SimpleButton btnBatchIndexFileType;
        private DevExpress.XtraEditors.TextEdit txtBatchIndexFileName;
        private DevExpress.XtraEditors.LabelControl lblBatchIndexFileType;
        private DevExpress.XtraEditors.ComboBoxEdit lstBatchIndexFileType;
        private DevExpress.XtraEditors.SimpleButton btnBatchIndexFileName;
        
        private DevExpress.XtraEditors.GroupControl grpDocumentIndexFile;
        private DevExpress.XtraEditors.LabelControl txtSampleDocumentIndexFileName;
        private DevExpress.XtraEditors.CheckEdit chkDocumentIndexFile;
        private DevExpress.XtraEditors.LabelControl lblDocumentIndexFileName;
        private DevExpress.XtraEditors.SimpleButton btnDocumentIndexFileType;
        private DevExpress.XtraEditors.TextEdit txtDocumentIndexFileName;
        private DevExpress.XtraEditors.LabelControl lblDocumentIndexFileType;
        private DevExpress.XtraEditors.ComboBoxEdit lstDocumentIndexFileType;
        private DevExpress.XtraEditors.SimpleButton btnDocumentIndexFileName;

        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnActivate;
        private DevExpress.XtraEditors.SimpleButton btnCancel; 

        private DevExpress.XtraEditors.GroupControl grpBatchHeader;
        private DevExpress.XtraEditors.LabelControl txtSampleBatchHeaderName;
        private DevExpress.XtraEditors.CheckEdit chkBatchHeader;
        private DevExpress.XtraEditors.LabelControl lblBatchHeaderName;
        private DevExpress.XtraEditors.TextEdit txtBatchHeaderName;
        private DevExpress.XtraEditors.SimpleButton btnBatchHeaderName;

        private DevExpress.XtraEditors.PanelControl panelBatchHeader;
        private DevExpress.XtraEditors.PanelControl panelDocumentIndexFile;
        private DevExpress.XtraEditors.PanelControl panelBatchIndexFile;
        /// <summary>
        /// Popup menus like this one are filled in the constructor by the evaluator UpdateMenu
        /// calls, each with its own ItemClick handler.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu popupMenuDocumentImageName;
        /// <summary>
        /// Hosts the popup menus. ForceLinkCreate is called on it before they are filled.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManagerForPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu popupMenuBatchHeader;
        private DevExpress.XtraBars.PopupMenu popupMenuBatchIndex;
        private DevExpress.XtraBars.PopupMenu popupMenuDocumentIndex;
        private DevExpress.XtraEditors.ComboBoxEdit lstBatchHeaderType;
        private DevExpress.XtraEditors.LabelControl lblBatchHeaderType;
        private DevExpress.XtraEditors.SimpleButton btnBatchHeaderType;
        private DevExpress.XtraEditors.LabelControl lblImageFileLevel;
        private DevExpress.XtraEditors.ComboBoxEdit lstImageFileLevel;
        private DevExpress.XtraBars.PopupMenu popupMenuBatchImageName;
        private DevExpress.Utils.ToolTipController toolTipControllerForPopupMenu;
        private DevExpress.XtraEditors.CheckEdit chkImageFile;
        private DevExpress.XtraEditors.GroupControl grpFullTextFile;
        private DevExpress.XtraEditors.PanelControl panelImageFile;
        /// <summary>
        /// Its items are exporter instances, and ImageFileType reads the selected item's Id.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit lstImageFileType;
        private DevExpress.XtraTab.XtraTabControl tab;
        private DevExpress.XtraTab.XtraTabPage tabExportFolder;
        private DevExpress.XtraTab.XtraTabPage tabFiles;
        private DevExpress.XtraEditors.GroupControl grpServer;
        private DevExpress.XtraEditors.SimpleButton btnConnect;
        /// <summary>
        /// Filled in the constructor with four protocol names, in the order the Protocol property
        /// expects.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit lstProtocol;
        private DevExpress.XtraEditors.LabelControl lblProtocol;
        private DevExpress.XtraEditors.TextEdit txtPort;
        private DevExpress.XtraEditors.LabelControl lblPort;
        /// <summary>
        /// Its selected index is compared against FtpPasswordType values by UsePassword.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup lstFtpPassword;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.TextEdit txtUserName;
        private DevExpress.XtraEditors.LabelControl lblUserName;
        private DevExpress.XtraEditors.TextEdit txtHost;
        private DevExpress.XtraEditors.LabelControl lblHost;
        private DevExpress.XtraEditors.GroupControl grpFolder;
        private DevExpress.XtraEditors.CheckEdit chkDownloadFile;
        private DevExpress.XtraEditors.GroupControl grpFiles;
        private DevExpress.XtraEditors.LabelControl lblExistingfile;
        private DevExpress.XtraEditors.CheckEdit chkLog;
        private DevExpress.XtraEditors.SimpleButton btnOpenLog;
        private DevExpress.XtraEditors.GroupControl grpProxy;
        private DevExpress.XtraEditors.ComboBoxEdit lstProxyType;
        private DevExpress.XtraEditors.LabelControl lblProxyType;
        private DevExpress.XtraEditors.TextEdit txtProxyPort;
        private DevExpress.XtraEditors.LabelControl lblProxyPort;
        private DevExpress.XtraEditors.TextEdit txtProxyPassword;
        private DevExpress.XtraEditors.TextEdit txtProxyUserName;
        private DevExpress.XtraEditors.LabelControl lblProxyUserName;
        private DevExpress.XtraEditors.TextEdit txtProxyHost;
        private DevExpress.XtraEditors.LabelControl lblProxyHost;
        private DevExpress.XtraEditors.CheckEdit chkHighSpeed;
        /// <summary>
        /// Its selected index is stored as OverwriteMode.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit lstOverwriteMode;
        private DevExpress.XtraEditors.LabelControl lblSeconds;
        private DevExpress.XtraEditors.TextEdit txtTimeOut;
        private DevExpress.XtraEditors.LabelControl lblTimeOut;
        private DevExpress.XtraEditors.SimpleButton btnSettings;
        private DevExpress.XtraBars.PopupMenu popupMenuSettings;
        private DevExpress.XtraBars.BarButtonItem mnuCopy;
        private DevExpress.XtraBars.BarButtonItem mnuPaste;
        private DevExpress.XtraEditors.CheckEdit chkNoList;
        private DevExpress.XtraEditors.PictureEdit tipNoList;
        private DevExpress.XtraEditors.PictureEdit tipExistingFile;
        private DevExpress.XtraEditors.CheckEdit chkFullTextFile;
        private DevExpress.XtraEditors.PanelControl panelFullTextFile;
        private DevExpress.XtraEditors.LabelControl lblFullTextLevel;
        private DevExpress.XtraEditors.ComboBoxEdit lstFullTextLevel;
        private DevExpress.XtraEditors.ComboBoxEdit lstFullTextFileType;
        private DevExpress.XtraEditors.LabelControl txtSampleFullTextFileName;
        private DevExpress.XtraEditors.SimpleButton btnFullTextFileName;
        private DevExpress.XtraEditors.LabelControl lblFullTextFileType;
        private DevExpress.XtraEditors.LabelControl lblFullTextFileName;
        private DevExpress.XtraEditors.TextEdit txtFullTextFileName;
        private DevExpress.XtraEditors.SimpleButton btnFullTextFileType;
        private DevExpress.XtraBars.PopupMenu popupMenuDocumentFullText;
        private DevExpress.XtraBars.PopupMenu popupMenuPageFullText;
        private DevExpress.XtraEditors.LabelControl lblTlsVersions;
        /// <summary>
        /// Read and written as a single integer through ListChecked and CheckList by
        /// SslAllowedVersions.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit lstTlsVersions;
        /// <summary>
        /// Holds the key file path that KeyFileName returns untrimmed.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtFtpKeyFileName;
        private DevExpress.XtraEditors.LabelControl lblProxyPassword;
        private DevExpress.XtraEditors.SimpleButton btnFtpKeyFileName;
        #endregion
    }
}
