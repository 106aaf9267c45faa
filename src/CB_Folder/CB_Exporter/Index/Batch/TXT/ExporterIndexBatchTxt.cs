using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CB_Folder.CB_Exporter.Index.Batch.TXT
{
    /// <summary>
    /// One line per document: the remote image file name and the index values, each quoted and
    /// separated by commas.
    /// </summary>
    class ExporterIndexBatchTxt : ExporterIndexBatchRecords
    {
        public override string StringId { get { return "IndexBatchTXT"; } }

        public override Guid Id { get { return new Guid("{822A07EB-1284-40B9-9772-1BA703F1CEB7}"); } }

        public override string ToString() { return "TXT - Text file"; }

        public override string DefaultExtension { get { return ".TXT"; } }

        private StreamWriter m_Writer;

        protected override void Open(Kofax.Eclipse.Base.IBatch batch, string indexFileName)
        {
            m_Writer = new StreamWriter(indexFileName, false, Encoding.UTF8);
        }

        protected override void Record(Kofax.Eclipse.Base.IDocument document, string remoteImageFileName, List<string> dataValues)
        {
            List<string> fields = new List<string>();
            fields.Add(remoteImageFileName);
            fields.AddRange(dataValues);

            // A quote inside a value is doubled, so "a"b" is written "a""b".
            m_Writer.WriteLine(string.Join(",", fields.ConvertAll(value => "\"" + value.Replace("\"", "\"\"") + "\"")));
        }

        protected override void Close()
        {
            m_Writer.Close();
        }
    }
}
