// Stand-in for the file browser of the editor control library dbAutoTrack.RichTextEditor: a plain panel
// under the text area that calls the IFileSystem that UploaderSetting names; not the maker's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;

namespace dbAutoTrack.RichTextEditor
{
	public partial class Editor
	{
		private IFileSystem fileSystem;
		private string fileMessage;

		#region Panel state
		/// <summary>
		/// The IFileSystem type that UploaderSetting names, else null.
		/// </summary>
		private Type UploaderType
		{
			get
			{
				Type type = UploaderSetting == "" ? null : Type.GetType(UploaderSetting, false);
				return type != null && typeof(IFileSystem).IsAssignableFrom(type) ? type : null;
			}
		}

		/// <summary>
		/// The file command whose panel is open, else null.
		/// </summary>
		private string FileCommand
		{
			get { return (string) ViewState["FileCommand"]; }
			set { ViewState["FileCommand"] = value; }
		}

		private string Folder
		{
			get { return (string) ViewState["Folder"]; }
			set { ViewState["Folder"] = value; }
		}

		/// <summary>
		/// This request's IFileSystem, created with the panel's command set first; disposed of on unload.
		/// </summary>
		private IFileSystem FileSystem
		{
			get
			{
				if (fileSystem == null)
				{
					fileSystem = (IFileSystem) Activator.CreateInstance(UploaderType);
					fileSystem.CommandType = (CommandType) Enum.Parse(typeof(CommandType), FileCommand);
				}
				return fileSystem;
			}
		}

		private bool AllowedType(string fileName)
		{
			return FileSystem.MIMETypes.Contains(Path.GetExtension(fileName).TrimStart('.').ToLowerInvariant());
		}

		private bool FolderIn(string[] paths)
		{
			return paths != null && paths.Contains(Folder);
		}

		protected override void OnUnload(EventArgs e)
		{
			if (fileSystem != null)
			{
				fileSystem.Dispose();
			}
			base.OnUnload(e);
		}
		#endregion

		#region Actions
		private void AddFileButtons()
		{
			Toolbars[0].Add(new ToolButton("Image", CommandType.FileImage));
			Toolbars[0].Add(new ToolButton("Flash", CommandType.FileFlash));
			Toolbars[0].Add(new ToolButton("Media", CommandType.FileMedia));
			Toolbars[0].Add(new ToolButton("Attachment", CommandType.FileAttachment));
		}

		private void FileAction(string action, string value)
		{
			if (action == "open")
			{
				FileCommand = value;
				Folder = FileSystem.CurrentFolder;
				FileSystem.OnUploadStart();
			}
			else if (action == "close")
			{
				FileCommand = null;
			}
			else if (action == "browse")
			{
				Folder = value;
			}
			else if (action == "insert")
			{
				string url = VirtualPathUtility.ToAbsolute(Folder + "/" + value);
				Text += FileCommand == "FileImage" ? "<img src=\"" + url + "\">" : "<a href=\"" + url + "\">" + HttpUtility.HtmlEncode(value) + "</a>";
			}
			else if (action == "deletefile" && FolderIn(FileSystem.DeletePaths))
			{
				FileSystem.DeleteFile(Folder, value);
			}
			else if (action == "deletefolder" && FolderIn(FileSystem.DeletePaths))
			{
				FileSystem.DeleteDirectory(Folder, value);
			}
			else if (action == "create" && FolderIn(FileSystem.UploadPaths))
			{
				FileSystem.CreateDirectory(Folder, Page.Request.Form[UniqueID + "$folder"]);
			}
			else if (action == "upload" && FolderIn(FileSystem.UploadPaths))
			{
				Upload();
			}
		}

		private void Upload()
		{
			List<UploadFile> files = new List<UploadFile>();
			foreach (string key in Page.Request.Files.AllKeys.Where(k => k.StartsWith(UniqueID + "$file")))
			{
				HttpPostedFile posted = Page.Request.Files[key];
				string name = Path.GetFileName(posted.FileName);
				if (name == "")
				{
					continue;
				}
				if (!AllowedType(name))
				{
					fileMessage += name + " refused: only " + String.Join(", ", FileSystem.MIMETypes) + " files. ";
				}
				else if (posted.ContentLength > FileSystem.MaxSize)
				{
					fileMessage += name + " refused: larger than " + FileSystem.MaxSize + " bytes. ";
				}
				else
				{
					UploadFile file = new UploadFile(name, Folder + "/", Path.Combine(Page.Server.MapPath(FileSystem.TemporaryFolder), name));
					posted.SaveAs(file.TemporaryPath);
					FileSystem.OnFileStart(file);
					FileSystem.OnFileCompleted(file);
					files.Add(file);
				}
			}
			if (!FileSystem.CancelUpload)
			{
				FileSystem.OnUploadCompleted(files.ToArray());
			}
		}
		#endregion

		#region Rendering
		private void RenderFileBrowser(HtmlTextWriter writer)
		{
			writer.RenderBeginTag(HtmlTextWriterTag.Fieldset);
			writer.RenderBeginTag(HtmlTextWriterTag.Legend);
			writer.WriteEncodedText(FileCommand + ": " + Folder);
			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			foreach (string path in FileSystem.ViewPaths)
			{
				RenderAction(writer, "browse:" + path, path, true);
			}
			writer.RenderEndTag();
			bool deletable = FolderIn(FileSystem.DeletePaths);
			foreach (string name in FileSystem.GetDirectoryNames(Folder) ?? new string[0])
			{
				writer.RenderBeginTag(HtmlTextWriterTag.Div);
				RenderAction(writer, "browse:" + Folder + "/" + name, name + "/", true);
				if (deletable)
				{
					RenderAction(writer, "deletefolder:" + name, "Delete", false);
				}
				writer.RenderEndTag();
			}
			IEnumerable<string> files = (FileSystem.GetFileNames(Folder) ?? new string[0]).Where(AllowedType);
			foreach (string name in files.OrderBy(n => n, StringComparer.OrdinalIgnoreCase))
			{
				writer.RenderBeginTag(HtmlTextWriterTag.Div);
				writer.WriteEncodedText(name + " (" + FileSystem.GetFileSize(Folder + "/" + name) + " bytes) ");
				RenderAction(writer, "insert:" + name, "Insert", false);
				if (deletable)
				{
					RenderAction(writer, "deletefile:" + name, "Delete", false);
				}
				writer.RenderEndTag();
			}
			if (FolderIn(FileSystem.UploadPaths))
			{
				writer.RenderBeginTag(HtmlTextWriterTag.Div);
				for (int i = 0; i < FileSystem.MaxFiles; i++)
				{
					writer.AddAttribute(HtmlTextWriterAttribute.Type, "file");
					writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "$file" + i);
					writer.RenderBeginTag(HtmlTextWriterTag.Input);
					writer.RenderEndTag();
				}
				RenderAction(writer, "upload:", "Upload", false);
				writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "$folder");
				writer.RenderBeginTag(HtmlTextWriterTag.Input);
				writer.RenderEndTag();
				RenderAction(writer, "create:", "Create", false);
				writer.RenderEndTag();
			}
			writer.WriteEncodedText(fileMessage);
			RenderAction(writer, "close:", "Close", false);
			writer.RenderEndTag();
		}

		/// <summary>
		/// A link or a button that posts the argument back to the editor.
		/// </summary>
		private void RenderAction(HtmlTextWriter writer, string argument, string text, bool link)
		{
			string script = Page.ClientScript.GetPostBackEventReference(this, argument);
			if (link)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Href, "javascript:" + script);
			}
			else
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
				writer.AddAttribute(HtmlTextWriterAttribute.Onclick, script);
			}
			writer.RenderBeginTag(link ? HtmlTextWriterTag.A : HtmlTextWriterTag.Button);
			writer.WriteEncodedText(text);
			writer.RenderEndTag();
			writer.Write(" ");
		}
		#endregion
	}
}
