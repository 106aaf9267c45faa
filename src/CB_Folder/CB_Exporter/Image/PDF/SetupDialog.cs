/*
 * Builds and runs the dialog that edits the PDF settings. The flavour list holds the two built-in
 * image-only converters, every host converter that is both an IDocumentOutputConverter and an
 * IExporterEx, and one protected flavour kept in m_Protected. The list is sorted before display.
 * Each property reads or writes the value of one control, except the passwords and permissions,
 * which go to m_Protected. Choosing a flavour turns the Setup button on only when that flavour can
 * be customized. OK is refused until the start page is a positive whole number.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using CB_Folder_3._3;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GALRANIA.Common.PdfLib;
using Kofax.Eclipse.Base;

namespace CB_Folder.CB_Exporter.Image.PDF {

	/// <summary>
	/// The PDF settings: the flavour (the converter that writes the file) and what the PDF
	/// carries, document information, bookmarks, passwords and viewer options.
	/// </summary>
	internal class SetupDialog : ExporterDialog {

		private ComboBoxEdit lstFlavour;
		private SimpleButton btnFlavourSetup;
		private TextEdit txtTitle;
		private TextEdit txtAuthor;
		private TextEdit txtSubject;
		private TextEdit txtKeywords;
		private ComboBoxEdit lstBookmarks;
		private CheckEdit chkFullScreen;
		private CheckEdit chkResizeToPage;
		private CheckEdit chkCenter;
		private CheckEdit chkShowTitle;
		private CheckEdit chkShowMenuBar;
		private CheckEdit chkShowToolBars;
		private CheckEdit chkShowWindowControls;
		private ComboBoxEdit lstNavigate;
		private ComboBoxEdit lstLayout;
		private TextEdit txtStartPage;
		private ComboBoxEdit lstMagnify;

		// The passwords and permissions belong to the protected flavour's own settings.
		private readonly FlavourProtected m_Protected;

		internal SetupDialog(IList<IExporter> exporters, IJob job, ICollection indexFieldNames, IDictionary<string, string> releaseData, FolderSettings.ImageLevel imageLevel) {
			// The controls must exist before the flavour and bookmark lists below can be filled.
			InitializeComponent();

			// The protected flavour is added after this call, so Flavours itself never returns it.
			List<Flavour> flavours= Flavours(exporters, job, releaseData);
			m_Protected= new FlavourProtected(new ExporterImageProtectedPdf().Name, new ExporterImageProtectedPdf(), job, releaseData);
			flavours.Add(m_Protected);
			// List.Sort uses the Flavour type's own comparison, so the display order comes from
			// that type, not from the order items were added.
			flavours.Sort();
			lstFlavour.Properties.Items.AddRange(flavours);

			// An empty first item: no bookmarks. Bookmarks only mark documents in a batch file.
			lstBookmarks.Properties.Items.Add(string.Empty);
			// The empty item sits at index 0, so the index field at position i in indexFieldNames
			// appears at list index i + 1.
			lstBookmarks.Properties.Items.AddRange(indexFieldNames);
			// Bookmarks are turned off for every image level other than Batch.
			lstBookmarks.Enabled= FolderSettings.ImageLevel.Batch == imageLevel;
		}

		/// <summary>
		/// The built-in image-only converters and the host's document converters that can be set
		/// up, each in a Flavour.
		/// </summary>
		internal static List<Flavour> Flavours(IList<IExporter> exporters, IJob job, IDictionary<string, string> releaseData) {
			List<Flavour> flavours= new List<Flavour>();
			// The two built-in converters always go first, ahead of whatever the host passes in.
			List<IExporter> converters= new List<IExporter> { new ExporterImageImageOnlyPdf(), new ExporterImageImageOnlyPdfA() };
			converters.AddRange(exporters);
			foreach (IExporter converter in converters) {
				// A converter that only converts, or only sets up, is skipped without notice.
				if (converter is IDocumentOutputConverter && converter is IExporterEx) {
					flavours.Add(new Flavour(converter.Name, (IExporterEx) converter, job, releaseData));
				}
			}
			return flavours;
		}

		/// <summary>
		/// Selects the list item with that Id; Guid.Empty when none is selected.
		/// </summary>
		internal static Guid SelectedFlavour(ComboBoxEdit list) {
			// The cast assumes every item in the list is a Flavour, as the constructor fills it.
			return null == list.SelectedItem ? Guid.Empty : ((Flavour) list.SelectedItem).Id;
		}

		internal static void SelectFlavour(ComboBoxEdit list, Guid id) {
			// The loop does not break, so with duplicate Ids the last match is selected. When no
			// item matches, the selection stays as it was.
			for (int i= 0; i < list.Properties.Items.Count; i++) {
				if (((Flavour) list.Properties.Items[i]).Id.Equals(id)) {
					list.SelectedIndex= i;
				}
			}
		}

		#region Properties

		internal Guid Flavour {
			get { return SelectedFlavour(lstFlavour); }
			set { SelectFlavour(lstFlavour, value); }
		}

		internal string Title {
			get { return txtTitle.Text; }
			set { txtTitle.Text= value; }
		}

		internal string Author {
			get { return txtAuthor.Text; }
			set { txtAuthor.Text= value; }
		}

		internal string Subject {
			get { return txtSubject.Text; }
			set { txtSubject.Text= value; }
		}

		internal string Keywords {
			get { return txtKeywords.Text; }
			set { txtKeywords.Text= value; }
		}

		/// <summary>
		/// The index field whose value titles each document's bookmark; empty for none.
		/// </summary>
		internal string Bookmarks {
			// Index 0 is the empty item and -1 means nothing is selected; both give an empty
			// string.
			get { return 0 < lstBookmarks.SelectedIndex ? (string) lstBookmarks.SelectedItem : string.Empty; }
			set {
				// Resetting to the empty item first means an unknown field name gives no
				// bookmarks. With duplicate names, the last match wins.
				lstBookmarks.SelectedIndex= 0;
				for (int i= 1; i < lstBookmarks.Properties.Items.Count; i++) {
					if (value == (string) lstBookmarks.Properties.Items[i]) {
						lstBookmarks.SelectedIndex= i;
					}
				}
			}
		}

		internal string UserPassword {
			// These values live on the protected flavour, so they keep their values while another
			// flavour is selected.
			get { return m_Protected.UserPassword; }
			set { m_Protected.UserPassword= value; }
		}

		internal string OwnerPassword {
			get { return m_Protected.OwnerPassword; }
			set { m_Protected.OwnerPassword= value; }
		}

		internal PdfSettings.Permissions Allowed {
			get { return m_Protected.Allowed; }
			set { m_Protected.Allowed= value; }
		}

		internal bool FullScreen {
			get { return chkFullScreen.Checked; }
			set { chkFullScreen.Checked= value; }
		}

		internal bool ResizeToPage {
			get { return chkResizeToPage.Checked; }
			set { chkResizeToPage.Checked= value; }
		}

		internal bool Center {
			get { return chkCenter.Checked; }
			set { chkCenter.Checked= value; }
		}

		internal bool ShowTitle {
			get { return chkShowTitle.Checked; }
			set { chkShowTitle.Checked= value; }
		}

		internal bool ShowMenuBar {
			get { return chkShowMenuBar.Checked; }
			set { chkShowMenuBar.Checked= value; }
		}

		internal bool ShowToolBars {
			get { return chkShowToolBars.Checked; }
			set { chkShowToolBars.Checked= value; }
		}

		internal bool ShowWindowControls {
			get { return chkShowWindowControls.Checked; }
			set { chkShowWindowControls.Checked= value; }
		}

		// The combos list the enum values in order, so the index is the value.

		internal PdfSettings.Navigation Navigate {
			get { return (PdfSettings.Navigation) lstNavigate.SelectedIndex; }
			set { lstNavigate.SelectedIndex= (int) value; }
		}

		internal PdfSettings.PageLayout Layout {
			get { return (PdfSettings.PageLayout) lstLayout.SelectedIndex; }
			set { lstLayout.SelectedIndex= (int) value; }
		}

		internal int StartPage {
			// int.Parse throws on text that is not a number. Read this property only after OK,
			// when the CheckOnOK check has passed.
			get { return int.Parse(txtStartPage.Text); }
			set { txtStartPage.Text= value.ToString(); }
		}

		internal PdfSettings.Magnification Magnify {
			get { return (PdfSettings.Magnification) lstMagnify.SelectedIndex; }
			set { lstMagnify.SelectedIndex= (int) value; }
		}

		#endregion

		#region Events

		private void lstFlavour_SelectedIndexChanged(object sender, EventArgs e) {
			// With no selection the button is off, which btnFlavourSetup_Click relies on when it
			// casts the selected item.
			btnFlavourSetup.Enabled= null != lstFlavour.SelectedItem && ((Flavour) lstFlavour.SelectedItem).IsCustomizable;
		}

		private void btnFlavourSetup_Click(object sender, EventArgs e) {
			((Flavour) lstFlavour.SelectedItem).Setup();
		}

		#endregion

		#region Layout

		private void InitializeComponent() {
			InitializeDialog("PDF - Settings", 460, 450);

			lstFlavour= AddCombo("Flavour", 12);
			lstFlavour.Width= 240;
			lstFlavour.SelectedIndexChanged+= lstFlavour_SelectedIndexChanged;
			btnFlavourSetup= new SimpleButton { Text= "Setup...", Location= new Point(370, 11), Size= new Size(75, 23), Enabled= false };
			btnFlavourSetup.Click+= btnFlavourSetup_Click;
			Controls.Add(btnFlavourSetup);

			txtTitle= AddText("Title", 42);
			txtAuthor= AddText("Author", 68);
			txtSubject= AddText("Subject", 94);
			txtKeywords= AddText("Keywords", 120);
			lstBookmarks= AddCombo("Bookmarks", 146);

			chkFullScreen= AddCheck("Full screen", 12, 182);
			chkResizeToPage= AddCheck("Resize window to page", 12, 206);
			chkCenter= AddCheck("Center window", 12, 230);
			chkShowTitle= AddCheck("Show document title", 12, 254);
			chkShowMenuBar= AddCheck("Show menu bar", 230, 182);
			chkShowToolBars= AddCheck("Show tool bars", 230, 206);
			chkShowWindowControls= AddCheck("Show window controls", 230, 230);

			lstNavigate= AddCombo("Navigation", 290, "Page only", "Thumbnails", "Bookmarks");
			lstLayout= AddCombo("Page layout", 316, "Default", "Single page", "One column", "Two pages, odd left", "Two columns, odd left", "Two pages, odd right", "Two columns, odd right");
			txtStartPage= AddText("Start page", 342);
			lstMagnify= AddCombo("Magnification", 368, "Default", "Actual size", "Fit page", "Fit width", "Fit height", "10%", "25%", "50%", "75%", "100%");

			// The dialog stays open while the start page is not a page number.
			CheckOnOK(() => {
				int page;
				return int.TryParse(txtStartPage.Text, out page) && 0 < page ? null : "The start page must be a page number.";
			});
		}

		#endregion
	}
}
