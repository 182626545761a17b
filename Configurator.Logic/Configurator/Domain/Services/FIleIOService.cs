/*
 * Wraps file access and the save dialog: appending text, asking for a save path, and reading or
 * writing whole files.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace Domain.Services
{
	public class FIleIOService : IFileIOService
	{
		public void Append(String filePath, String text)
		{
			// AppendText creates the file if it is missing; Close flushes the text.
			StreamWriter sw = File.AppendText(filePath);
			sw.Write(text);
			sw.Close();
		}

		public string GetPathToNewFile(string filter, string defaultExt, string filePath)
		{
			var saveFileDialog = new SaveFileDialog { OverwritePrompt = true, DefaultExt = defaultExt, Filter = filter, FileName = filePath };
			var isFileSelected = saveFileDialog.ShowDialog();

			// Cancelling or closing the dialog gives null instead of a path.
			if (isFileSelected == null || (bool)!isFileSelected)
				return null;

			return saveFileDialog.FileName;
		}

		public string LoadData(string path)
		{
			if (!File.Exists(path))
				throw new IOException(Resources.Resource.FileDoesNotExist);

			return File.ReadAllText(path);
		}

		public void SaveData(string path, string data)
		{
			// Missing folders are created first; WriteAllText then replaces any existing file.
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllText(path, data);
		}
	}
}
