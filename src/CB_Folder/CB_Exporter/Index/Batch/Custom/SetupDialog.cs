using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GALRANIA.Common;

namespace CB_Folder.CB_Exporter.Index.Batch.Custom
{
    /// <summary>
    /// The custom index file: extension, encoding, and the header, content and footer templates,
    /// each with a menu of its placeholders. Templates are shown with index field labels and
    /// stored with positions.
    /// </summary>
    class SetupDialog : ExporterDialog
    {
        private TextEdit txtExtension;
        private ComboBoxEdit lstEncoding;
        private MemoEdit txtHeader;
        private MemoEdit txtContent;
        private MemoEdit txtFooter;

        internal SetupDialog(ICollection indexFieldNames)
        {
            List<string> names = new List<string>();
            foreach (object name in indexFieldNames)
            {
                names.Add(name.ToString());
            }

            InitializeDialog("Custom - Settings", 480, 460);
            txtExtension = AddText("Extension", 12);
            // In TxtCustomDoc.Encoding order, so the index is the value.
            lstEncoding = AddCombo("Encoding", 38, "UTF-8", "Unicode", "ASCII", "ANSI");
            txtHeader = AddTemplate("Header", 70, CB_Folder_3._3.EvaluateBatchHeader.Instance, names);
            txtContent = AddTemplate("Content (one per document)", 188, CB_Folder_3._3.EvaluateDocumentContent.Instance, names);
            txtFooter = AddTemplate("Footer", 306, CB_Folder_3._3.EvaluateBatchHeader.Instance, names);

            // The dialog stays open while a template is malformed.
            CheckOnOK(() =>
            {
                try
                {
                    _ = Header;
                    _ = Content;
                    _ = Footer;
                    return null;
                }
                catch (Exception exc)
                {
                    return exc.Message;
                }
            });
        }

        /// <summary>
        /// A caption, the template box, and a button that shows the evaluator's placeholders;
        /// a click on one puts it at the caret.
        /// </summary>
        private MemoEdit AddTemplate(string caption, int top, CB_Folder_3._3.Evaluator evaluator, List<string> indexFieldNames)
        {
            AddCaption(caption, top);
            MemoEdit memo = new MemoEdit { Location = new Point(12, top + 20), Size = new Size(420, 90) };
            SimpleButton button = new SimpleButton { Text = "<>", Location = new Point(438, top + 20), Size = new Size(30, 23) };
            PopupMenu menu = new PopupMenu();
            evaluator.UpdateMenu(menu, (sender, e) => EvaluateText.UpdateText(memo, e.Item), indexFieldNames);
            button.Click += (sender, e) => menu.ShowPopup(button.PointToScreen(new Point(0, button.Height)));
            Controls.AddRange(new Control[] { memo, button });
            return memo;
        }

        internal string Extension
        {
            get { return txtExtension.Text; }
            set { txtExtension.Text = value; }
        }

        internal TxtCustomDoc.Encoding Encoding
        {
            get { return (TxtCustomDoc.Encoding)lstEncoding.SelectedIndex; }
            set { lstEncoding.SelectedIndex = (int)value; }
        }

        internal string Header
        {
            get { return CB_Folder_3._3.EvaluateBatchHeader.Instance.Normalize(txtHeader.Text); }
            set { txtHeader.Text = CB_Folder_3._3.EvaluateBatchHeader.Instance.Localize(value); }
        }

        internal string Content
        {
            get { return CB_Folder_3._3.EvaluateDocumentContent.Instance.Normalize(txtContent.Text); }
            set { txtContent.Text = CB_Folder_3._3.EvaluateDocumentContent.Instance.Localize(value); }
        }

        internal string Footer
        {
            get { return CB_Folder_3._3.EvaluateBatchHeader.Instance.Normalize(txtFooter.Text); }
            set { txtFooter.Text = CB_Folder_3._3.EvaluateBatchHeader.Instance.Localize(value); }
        }
    }
}
