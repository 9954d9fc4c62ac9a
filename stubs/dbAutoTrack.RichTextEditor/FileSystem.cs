// Stand-in for the file-upload types of the editor control library dbAutoTrack.RichTextEditor,
// written from what CustomFileUploader implements and calls; not the maker's code.
using System;
using System.IO;
using System.Web;

namespace dbAutoTrack.RichTextEditor
{
	public enum SortOn
	{
		NameAscend
	}

	/// <summary>
	/// The files that the editor's file browser shows and changes, for one command.
	/// </summary>
	public interface IFileSystem : IDisposable
	{
		CommandType CommandType { get; set; }
		long MaxSize { get; set; }
		int MaxFiles { get; set; }
		SortOn SortType { get; set; }
		string CurrentFolder { get; set; }
		string TemporaryFolder { get; set; }
		string[] MIMETypes { get; set; }
		string[] ViewPaths { get; set; }
		string[] UploadPaths { get; set; }
		string[] DeletePaths { get; set; }
		bool CancelUpload { get; set; }
		string[] GetDirectoryNames(string dirPath);
		string[] GetFileNames(string dirPath);
		long GetFileSize(string filePath);
		void DeleteFile(string dirPath, string fileName);
		void CreateDirectory(string dirPath, string newDirName);
		void DeleteDirectory(string dirPath, string dirName);
		void OnFileStart(UploadFile file);
		void OnFileCompleted(UploadFile file);
		void OnUploadStart();
		void OnUploadCompleted(UploadFile[] uploadedFiles);
	}

	/// <summary>
	/// A file uploaded to the temporary folder, on its way to UploadPath.
	/// </summary>
	public class UploadFile
	{
		public readonly string FileName;
		public readonly string UploadPath;
		internal readonly string TemporaryPath;

		internal UploadFile(string fileName, string uploadPath, string temporaryPath)
		{
			FileName = fileName;
			UploadPath = uploadPath;
			TemporaryPath = temporaryPath;
		}

		/// <summary>
		/// Copies the temporary file to path (a "~/" path), or moves it there where deleteTemporary.
		/// </summary>
		public void SaveAs(string path, bool overwrite, bool deleteTemporary)
		{
			path = HttpContext.Current.Server.MapPath(path);
			File.Copy(TemporaryPath, path, overwrite);
			if (deleteTemporary)
			{
				File.Delete(TemporaryPath);
			}
		}
	}
}
