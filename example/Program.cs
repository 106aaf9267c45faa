// Plays the capture host's part: opens the connector's setup and releases a batch with it.
using System;
using System.Collections.Generic;
using System.IO;

using Kofax.Eclipse.Base;
using CB_Folder_3._3;

namespace ExampleHost
{
	/// <summary>
	/// Each image argument becomes a one-page document whose pages take their text from a .txt file
	/// next to the image, if there is one. Every document gets the same index values. The connector
	/// then runs StartBatch, Document for each document and EndBatch, the way a capture host would.
	/// </summary>
	static class Program
	{
		[STAThread]
		static int Main(string[] args)
		{
			// Setup needs a mode and a settings path, and release also needs a batch name. For
			// example, "release s.bin" has only two arguments, so it prints usage and exits with
			// 2.
			if (args.Length < 2 || ("setup" != args[0] && "release" != args[0]) || ("release" == args[0] && args.Length < 3))
			{
				Console.Error.WriteLine("usage: ExampleHost setup SETTINGS [LABEL ...]\n       ExampleHost release SETTINGS BATCH [LABEL=VALUE ...] IMAGE ...");
				return 2;
			}
			ExportConnector connector = new ExportConnector();
			// When the settings file is missing, the connector keeps its defaults, and a
			// successful setup creates the file.
			if (File.Exists(args[1]))
			{
				using (FileStream input = File.OpenRead(args[1]))
				{
					connector.DeserializeSettings(input);
				}
			}
			// The same exporter list goes to Setup and to StartBatch.
			IList<IExporter> exporters = new List<IExporter> { new PdfA1bConverter(), new PdfA1aConverter() };
			Job job = new Job();
			Application application = new Application();

			if ("setup" == args[0])
			{
				for (int i = 2; i < args.Length; i++)
				{
					job.Fields.Add(new IndexField(args[i]));
				}
				// A cancelled setup exits with 1 before the settings file is opened, so an
				// existing file is left as it was.
				if (!connector.Setup(exporters, job, new Dictionary<string, string>(), application))
				{
					Console.WriteLine("Setup cancelled.");
					return 1;
				}
				using (FileStream output = File.Create(args[1]))
				{
					connector.SerializeSettings(output);
				}
				Console.WriteLine("Settings saved.");
				return 0;
			}

			List<string> values = new List<string>();
			List<string> images = new List<string>();
			for (int i = 3; i < args.Length; i++)
			{
				int equals = args[i].IndexOf('=');
				// Only an '=' after the first character marks LABEL=VALUE. "Name=Smith" adds the
				// field "Name" with the value "Smith", while "=x" or a plain path counts as an
				// image.
				if (0 < equals)
				{
					job.Fields.Add(new IndexField(args[i].Substring(0, equals)));
					values.Add(args[i].Substring(equals + 1));
				}
				else
				{
					// The full path keeps page file names from depending on the current directory.
					images.Add(Path.GetFullPath(args[i]));
				}
			}
			Batch batch = new Batch(args[2], values.Count) { Job = job };
			foreach (string image in images)
			{
				// Documents are numbered from 1, taken from the count before this document is
				// added.
				Document document = new Document(batch.DocumentCount + 1);
				string text = Path.ChangeExtension(image, ".txt");
				document.Pages.Add(new Page(image, File.Exists(text) ? File.ReadAllText(text) : string.Empty));
				document.IndexValues.AddRange(values);
				batch.Documents.Add(document);
			}
			job.Batches.Add(batch);

			try
			{
				// If StartBatch throws, the program exits without calling EndBatch.
				connector.StartBatch(batch, exporters, new Dictionary<string, string>(), application);
			}
			catch (Exception exc)
			{
				Console.WriteLine("Release failed: " + exc.Message);
				return 1;
			}
			ReleaseResult result = ReleaseResult.OK;
			string message = string.Empty;
			try
			{
				// The first failing document stops the loop, and Failed then reaches EndBatch.
				for (int number = 1; number <= batch.DocumentCount; number++)
				{
					connector.Document(batch.GetDocument(number));
				}
			}
			catch (Exception exc)
			{
				result = ReleaseResult.Failed;
				message = exc.Message;
			}
			try
			{
				// EndBatch runs whenever StartBatch succeeded, even after a document failed. If it
				// throws, its message replaces the earlier one.
				connector.EndBatch(result);
			}
			catch (Exception exc)
			{
				result = ReleaseResult.Failed;
				message = exc.Message;
			}
			Console.WriteLine(ReleaseResult.OK == result ? "Release succeeded." : "Release failed: " + message);
			return ReleaseResult.OK == result ? 0 : 1;
		}
	}
}
