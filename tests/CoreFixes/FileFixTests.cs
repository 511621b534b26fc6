/*
 * Exercises the file manager and the file types: saving then opening, refusing to build non-file
 * objects from a stream, saving in extern mode, finding static readers and writers by document
 * type, indexer bounds and the file-not-found caption. DocFile declares static ImportFile,
 * OpenOldFile and ExportFile members and records the exported file in a static field.
 * DerivedDocFile only inherits those members, and PlainDocFile declares none. Together they show
 * that inherited statics are found and that a base default is used when none exists.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using RaltaLia.Tests.Core;
using Xunit;

namespace RaltaLia.Tests.CoreFixes
{
	[Serializable]
	public class DocFile : LVFile
	{
		public static LVFile Exported;
		public static LVFile ImportFile(string aFileName) { return new DocFile(); }
		public static LVFile OpenOldFile(string aFileName) { return new DocFile(); }
		public static void ExportFile(LVFile aFile, string aFileName) { Exported = aFile; }
	}

	// Inherits DocFile's static readers and writer, as a document type inherits LVFile's defaults.
	public class DerivedDocFile : DocFile {}

	public class PlainDocFile : LVFile {}

	[Serializable]
	public class Note
	{
		/// <summary>
		/// Counts Note deserializations for the whole process; the callback runs only if a
		/// formatter actually builds a Note.
		/// </summary>
		public static int Built;
		[OnDeserialized] void Read(StreamingContext c) { Built++; }
	}

	[Collection("Core")]
	public class FileFixTests
	{
		static string TempFile(string name)
		{
			string dir = Path.Combine(Path.GetTempPath(), "corefixes-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return Path.Combine(dir, name);
		}

		[Fact]
		public void PlainFileIsSavedAndOpened()
		{
			string path = TempFile("plain.doc");
			LVFileManager manager = new LVFileManager();
			manager.SaveAs(manager.New(new LVFile()), path);
			Assert.Equal(1, manager.Open(path));
		}

		[Fact]
		public void OpenBuildsNoObjectOtherThanAFile()
		{
			string path = TempFile("note.doc");
			// The stream holds a serialized Note rather than an LVFile, so Open must return null,
			// and Built staying 0 shows the Note was never built.
			using (FileStream stream = File.Create(path))
				new BinaryFormatter().Serialize(stream, new Note());
			Assert.Null(LVFile.Open(path));
			Assert.Equal(0, Note.Built);
		}

		[Fact]
		public void SaveAllInExternModeWritesNoBinaryFile()
		{
			string path = TempFile("ext.doc");
			LVFileManager manager = new LVFileManager();
			// With ExternSerialize set, neither SaveAs nor SaveAll may leave a binary file at the
			// path.
			manager.ExternSerialize = true;
			manager.SaveAs(manager.New(new LVFile()), path);
			manager.SaveAll();
			Assert.False(File.Exists(path));
		}

		[Fact]
		public void ImportAndOpenObsoleteFindInheritedReaders()
		{
			LVFileManager manager = new LVFileManager();
			// DerivedDocFile declares no statics, so these results show the manager reaches
			// ImportFile and OpenOldFile declared on DocFile.
			Assert.Equal(0, manager.Import("in.txt", typeof(DerivedDocFile)));
			Assert.Equal(1, manager.OpenObselete("old.doc", typeof(DerivedDocFile)));
		}

		[Fact]
		public void ExportWritesTheGivenFile()
		{
			LVFileManager manager = new LVFileManager();
			LVFile first = new DocFile();
			manager.New(first);
			manager.New(new DocFile());
			// Index 0 selects the first of the two DocFile instances, and Same checks that the
			// writer received that exact object.
			manager.Export(0, "out.txt", typeof(DocFile));
			Assert.Same(first, DocFile.Exported);
		}

		[Fact] // the base default is found for a type that declares no writer
		public void ExportFallsBackToTheBaseWriter()
		{
			LVFileManager manager = new LVFileManager();
			manager.New(new PlainDocFile());
			// PlainDocFile declares no ExportFile, so the call reaches the base writer, whose
			// error box the helper closes; exactly one box must appear.
			var shown = Dialogs.CloseErrorBoxes(() => manager.Export(0, "out.txt", typeof(PlainDocFile)));
			Assert.Single(shown);
		}

		[Fact]
		public void IndexerChecksTheGivenIndex()
		{
			LVFileManager manager = new LVFileManager();
			manager.New(new DocFile());
			// An index of -1 yields null instead of throwing.
			Assert.Null(manager[-1]);
		}

		[Fact]
		public void FileNotFoundCaptionComesFromTheCoreTable()
		{
			var shown = Dialogs.CloseErrorBoxes(() => LVFileManager.IsFileExists(TempFile("none.doc"), true));
			// The shown caption must equal the text for key LKEY_1 from the assembly holding
			// LVFile.
			Assert.Equal(RaltaLia.Localization.LVLanguage.GetText("LKEY_1", typeof(LVFile).Assembly), shown[0]);
		}

		[Fact]
		public void IndexerReadsMembersByParamId()
		{
			Assert.NotNull(new LVFile()[(int)LVFile.ParamId.Name]);
		}
	}
}
