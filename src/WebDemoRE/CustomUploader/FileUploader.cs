using System;
using dbAutoTrack.RichTextEditor;

/// <summary>
/// Folder, size and extension settings are chosen from CommandType the first time any property
/// getter runs. After that they stay fixed for the life of the instance.
/// </summary>
public class CustomFileUploader : IFileSystem
{
	private string _curFolder;
	private string _tempFolder;
	private string[] _mimeTypes;
	private string[] _viewPaths;
	private string[] _uploadPaths;
	private string[] _deletePaths;
	private dbAutoTrack.RichTextEditor.CommandType _commandType;
	private bool _cancelUpload;
	/// <summary>
	/// This default of 4096 only survives when CommandType matches none of the four file commands.
	/// In that case the folders and extension lists stay null.
	/// </summary>
	private long _maxSize = 4096;
	private int _maxFiles = 1;
	private SortOn _sortOn = SortOn.NameAscend;

	private bool isInitialized;
	public CustomFileUploader()
	{
		isInitialized = false;
	}

	#region Initialization
	/// <summary>
	/// Runs once. CommandType must be assigned before any getter is read, the CommandType getter
	/// included; otherwise the defaults are locked in and a later CommandType has no effect.
	/// </summary>
	private void Initialize()
	{
		if(!isInitialized)
		{
			isInitialized=true;
			if (this._commandType==dbAutoTrack.RichTextEditor.CommandType.FileImage)
			{
				//test values
				_maxSize=1024000;
				_maxFiles		 = 1;
				_sortOn					 = SortOn.NameAscend;
				_curFolder				 = "~/upload/images";
				_tempFolder				 = "~/upload/temp";
				_mimeTypes				 = new string[]{"gif","bmp","tif","png","jpg"};
				_viewPaths				 = new string[]{"~/upload/images","~/upload/flash", "~/upload/media","~/upload/attachments"};
				_uploadPaths			 = new string[]{"~/upload/images"};
				_deletePaths			 = new string[]{"~/upload/images","~/upload/flash","~/upload/media","~/upload/attachments"};
			}
			else if (this._commandType==dbAutoTrack.RichTextEditor.CommandType.FileFlash)
			{
				//test values
				_maxSize=1024000;
				_maxFiles		 = 1;
				_sortOn					 = SortOn.NameAscend;
				_curFolder				 = "~/upload/flash";
				_tempFolder				 = "~/upload/temp";
				_mimeTypes				 = new string[]{"swf","flv","fla"};
				_viewPaths				 = new string[]{"~/upload/images","~/upload/flash", "~/upload/media","~/upload/attachments"};
				_uploadPaths			 = new string[]{"~/upload/flash"};
				_deletePaths			 = new string[]{"~/upload/images","~/upload/flash","~/upload/media","~/upload/attachments"};
			}
			else if (this._commandType==dbAutoTrack.RichTextEditor.CommandType.FileMedia)
			{
				//test values
				_maxSize=1024000;
				_maxFiles		 = 1;
				_sortOn					 = SortOn.NameAscend;
				_curFolder				 = "~/upload/media";
				_tempFolder				 = "~/upload/temp";
				_mimeTypes				 = new string[]{"aif","aifc","aiff","asf","asx","au","avi","m1v","m3u","mid",
								  "midi","mp2","mp2v","mp3","mpa","mpe","mpeg","mpg",
								  "mpv2","rmi","snd","vm","wav","wax","wma","wmp","wmv","wmx","wvx"};
				_viewPaths				 = new string[]{"~/upload/images","~/upload/flash", "~/upload/media","~/upload/attachments"};
				_uploadPaths			 = new string[]{"~/upload/media"};
				_deletePaths			 = new string[]{"~/upload/images","~/upload/flash","~/upload/media","~/upload/attachments"};

			}
			else if (this._commandType==dbAutoTrack.RichTextEditor.CommandType.FileAttachment)
			{
				//test values
				_maxSize=1024000;
				_maxFiles		 = 1;
				_sortOn					 = SortOn.NameAscend;
				_curFolder				 = "~/upload/attachments";
				_tempFolder				 = "~/upload/temp";
				_mimeTypes				 = new string[]{"pdf","txt","doc","xls","xlsx","rtf","xml","html"};
				_viewPaths				 = new string[]{"~/upload/images","~/upload/flash", "~/upload/media","~/upload/attachments"};
				_uploadPaths			 = new string[]{"~/upload/attachments"};
				_deletePaths			 = new string[]{"~/upload/images","~/upload/flash","~/upload/media","~/upload/attachments"};
			}
		}
	

	}

#endregion
	#region ImplementIFileUploader
	/// <summary>
	/// Type of the editor command the uploader was opened for
	/// </summary>
	public CommandType CommandType
	{
		get
		{
			this.Initialize();
			return _commandType;
		}
		set
		{
			_commandType = value;
		}
	}

	/// <summary>
	/// Max size of the allow to uploader file
	/// </summary>
	public long MaxSize
	{
		get
		{
			this.Initialize();
			return _maxSize;
		}
		// Setters of the fixed settings discard the value; these settings come only from
		// Initialize.
		set
		{		
		}
	}

	/// <summary>
	/// Max allow uploaded file count
	/// </summary>
	public int MaxFiles
	{
		get
		{
			this.Initialize();
			return _maxFiles;
		}
		set
		{			
		}
	}

	/// <summary>
	/// Sort option of Uploader browser pane
	/// </summary>
	public SortOn SortType
	{
		get
		{
			this.Initialize();
			return _sortOn;
		}
		set
		{			
		}
	}

	/// <summary>
	/// current browser folder
	/// </summary>
	public string CurrentFolder
	{
		get
		{
			this.Initialize();
			return _curFolder;
		}
		set
		{			
		}
	}

	/// <summary>
	/// before UploaderFile.SaveAs(), 
	/// The uploaded file is saved physical file to TemporaryFolder
	/// so you must set the path and make sure the path exists
	/// </summary>
	public string TemporaryFolder
	{
		get
		{
			this.Initialize();
			return _tempFolder;
		}
		set
		{			
		}
	}

	/// <summary>
	/// file extensions shown to select and upload, without "*" or "."
	/// </summary>
	public string[] MIMETypes
	{
		get
		{
			this.Initialize();
			return _mimeTypes;
		}
		set
		{			
		}
	}

	/// <summary>
	/// shown files and folder to select
	/// </summary>
	public string[] ViewPaths
	{
		get
		{
			this.Initialize();
			return _viewPaths;
		}
		set
		{			
		}
	}
	/// <summary>
	/// folder to upload file
	/// </summary>
	public string[] UploadPaths
	{
		get
		{
			this.Initialize();
			return _uploadPaths;
		}
		set
		{			
		}
	}

	/// <summary>
	/// folder to delete file from, for safe reason
	/// </summary>
	public string[] DeletePaths
	{
		get
		{
			this.Initialize();
			return _deletePaths;
		}
		set
		{			
		}
	}

	/// <summary>
	/// avoid last uploaded file confirm
	/// </summary>
	public bool CancelUpload
	{
		get
		{
			this.Initialize();
			return _cancelUpload;
		}
		// Apart from CommandType, this is the only setting that keeps an assigned value.
		set
		{
			_cancelUpload=value;
			
		}
	}

	#endregion
#region IFileSystem Members

	/// <summary>
	/// Get directory names of the current folder
	/// return only names not full path
	/// </summary>
	public string[] GetDirectoryNames( string dirPath)
	{
		// Stays null, not an empty array, when the folder does not exist.
		string[] dirs=null;

		dirPath = MapPath(dirPath,false);

		if(System.IO.Directory.Exists(dirPath)) 
		{
			dirs = System.IO.Directory.GetDirectories(dirPath);
		
			if( dirs!=null && dirs.Length>0 ) 
			{
				int len=dirs.Length;
				for (int i=0;i<len;i++) 
				{
					dirs[ i ]=stripRoot( dirPath, dirs[ i ]);
				}
			}
		}

		return dirs;
	}

	/// <summary>
	/// Get names of files from the current folder
	/// return only names not full path
	/// </summary>
	public string[] GetFileNames( string dirPath )
	{
		string[] files=null;

		dirPath = MapPath(dirPath,false);

		if(System.IO.Directory.Exists(dirPath)) 
		{
			files = System.IO.Directory.GetFiles(dirPath);
		
			if( files!= null && files.Length>0 ) 
			{
				int len=files.Length;

				for (int i=0;i<len;i++) 
				{
					files[ i ]=stripRoot( dirPath, files[ i ]);
				}
			}
		}

		return files;
	}

	/// <summary>
	/// Get file size in bytes
	/// filepath including file name 
	/// </summary>
	public long GetFileSize( string filePath)
	{
		filePath = MapPath(filePath,false);

		if (System.IO.File.Exists(filePath))
		{
			return (new System.IO.FileInfo(filePath)).Length;
		}

		// A missing file reports 0, the same as an empty file.
		return 0;
	}

	/// <summary>
	/// Delete file required, for security reason
	/// seperate file to  dirPath and fileName
	/// the dirPath no fileName
	/// </summary>
	public void DeleteFile( string dirPath, string fileName)
	{

		// addSlash is true because fileName is joined to the folder by plain concatenation.
		dirPath = MapPath(dirPath,true);

		if(System.IO.File.Exists(dirPath+fileName) ) 
		{
			System.IO.File.Delete( dirPath+fileName );
		}
		
	}

	/// <summary>
	/// Create directory required
	/// new Directory of the currentPath
	/// </summary>
	public void CreateDirectory( string dirPath, string newDirName)
	{
		// create new directory
		dirPath = MapPath(dirPath,true);

		// Creating an existing folder is skipped rather than treated as an error.
		if(!System.IO.Directory.Exists(dirPath+newDirName) ) 
		{
			System.IO.Directory.CreateDirectory( dirPath+newDirName);	    	
		 }
		
	}

	/// <summary>
	/// Delete directory required, for security reason
	/// seperate file to  dirPath and fileName
	/// the dirPath no fileName
	/// </summary>
	public void DeleteDirectory( string dirPath,string dirName)
	{
		dirPath = MapPath(dirPath,true);
		
		if(System.IO.Directory.Exists(dirPath+dirName)) 
		{
			// Directory.Delete without the recursive flag throws IOException when the folder is
			// not empty.
			System.IO.Directory.Delete( dirPath+dirName );
		}    
		
	}

	/// <summary>
	/// Call after browsed a new file path
	/// </summary>
	public void OnFileStart(UploadFile file)
	{
	}

	/// <summary>
	/// Call after click the upload button
	/// </summary>
	/// <param name="file">the file that was uploaded</param>
	public void OnFileCompleted(UploadFile file)
	{

	}
	/// <summary>
	/// call after user open Uploader window
	/// </summary>
	public void OnUploadStart( )
	{
	}

	/// <summary>
	/// Call after click the confirm button
	/// </summary>
	/// <param name="uploadedFiles">the files uploaded to the temporary folder</param>
	public void OnUploadCompleted( UploadFile[] uploadedFiles )
	{
		// A null or empty list is a no-op.
		if(uploadedFiles == null || uploadedFiles.Length == 0)
		{			
			return;
		}
		// all files saved to the temporary folder if the file normal upload sucess 
		// move them to right place with real file name 
		foreach(UploadFile uploadedfile in uploadedFiles)
		{
			uploadedfile.SaveAs( uploadedfile.UploadPath+ uploadedfile.FileName, true, true );
		}
	}
		
#endregion

#region IDisposable Members

	public void Dispose()
	{
	}

#endregion

	/// <summary>
	/// Translate the pseudo-URL into a physical path.<BR>
	/// Optionally, append a trailing forward-slash.
	/// </summary>
	/// <param name="url">URL represented by this pseudo-URL)</param>
	private static string MapPath(string url, bool addSlash)
	{	
		// A null url is returned as null.
		if(url == null)
		{
			return url;
		}
		
		// Without an HttpContext the url is returned as given, with no slash added.
		if ( System.Web.HttpContext.Current != null )		
		{
			if( addSlash && !url.EndsWith( @"/" ) ) 
			{
				url += "/";
			}

			// "~/upload/images" becomes "/upload/images" when the application path is "/", and
			// "/demo/upload/images" under "/demo".
			if(url.StartsWith(@"~/"))
			{
				url = url.Substring(1);
				string AppPath = System.Web.HttpContext.Current.Request.ApplicationPath;
				if(AppPath != "/")
				{
					url = AppPath + url;
				}
			}
			// Urls with a file or http(s) scheme, or with a backslash, count as already physical
			// and are not mapped.
			if( (!url.StartsWith("file://")) && (!url.StartsWith("http://"))
				&& (!url.StartsWith("https://")) && (url.IndexOf("\\") == -1))
			{
				url = System.Web.HttpContext.Current.Server.MapPath(url);
			}
		}
		
		return url;
	}


	/// <summary>
	/// Replaces the root portion of a path with nothing
	/// </summary>
	/// <param name="root">The root path to strip out</param>
	/// <param name="path">The path to strip the root from</param>
	/// <returns>The "stripped" path</returns>

	private string stripRoot( string root, string path )
	{
		// Null input and paths ending in a separator come back unchanged.
		if( root == null || path == null || path.EndsWith( @"/" ) || path.EndsWith( @"\" ) ) 
		{
			return path;
		}

		path = path.Replace( root, "" );

		return path.TrimStart( '/', '\\' );
	}

}
