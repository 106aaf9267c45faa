using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CB_Folder.CB_Exporter.Index.Text.TXT
{
    /// <summary>
    /// The pages' recognized full text in a UTF-8 file, per document or per page.
    /// </summary>
    class ExporterTextTxt : ExporterWithoutSettings, ICBExporterText
    {
        public string StringId { get { return "TextTXT"; } }

        public Guid Id { get { return new Guid("{61647B3A-4380-438B-8BCB-C771A5D9ACEE}"); } }

        public override string ToString() { return "TXT - Text file"; }

        public DataType DataType { get { return DataType.Text; } }

        public string DefaultExtension { get { return ".TXT"; } }

        public void Document(Kofax.Eclipse.Base.IDocument document, string textFileName)
        {
            List<string> pages = new List<string>();
            for (int page = 1; page <= document.PageCount; ++page)
            {
                pages.Add(document.GetPage(page).FullText);
            }

            // A form feed between pages, as a printer would start a new sheet.
            File.WriteAllText(textFileName, string.Join("\f", pages), Encoding.UTF8);
        }

        public void Page(Kofax.Eclipse.Base.IPage page, string textFileName)
        {
            File.WriteAllText(textFileName, page.FullText, Encoding.UTF8);
        }
    }
}
