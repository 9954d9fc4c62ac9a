/*
 * Three tests drive the custom-uploader demo page through Browser and read the editor's file
 * panel, which is the page's only fieldset. Each test first clicks Image, which posts
 * "open:FileImage" and opens the panel. The upload, insert, create and delete actions only answer
 * while the panel is open. The tests share the site's upload folders, so they leave nothing
 * behind.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
	public class UploaderTests
	{
		private static readonly byte[] Png = System.Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4z8AAAAMBAQDJ/pLvAAAAAElFTkSuQmCC");

		/// <summary>
		/// This throws when the panel is closed, because SelectSingleNode then gives null.
		/// </summary>
		private static string Panel(Browser browser)
		{
			return browser.Page.DocumentNode.SelectSingleNode("//fieldset").InnerText;
		}

		[Fact]
		public void AnImageIsUploadedListedInsertedAndDeleted()
		{
			Browser browser = new Browser().Get("WebDemoRE/CustomUploader/CustomUploader.aspx");
			browser.Click("Image");
			Assert.Equal("multipart/form-data", browser.Page.DocumentNode.SelectSingleNode("//form").GetAttributeValue("enctype", ""));
			// Upload is posted directly with target Editor1 because Click cannot attach a file.
			// The field name must start with UniqueID plus "$file" to be read.
			browser.Post(null, "Editor1", "upload:", "Editor1$file0", "test-dot.png", Png);
			Assert.Contains("test-dot.png (69 bytes)", Panel(browser));
			Assert.True(browser.Client.GetAsync("http://127.0.0.1:8080/WebDemoRE/upload/images/test-dot.png").Result.IsSuccessStatusCode);
			// The first Insert button is clicked, so test-dot.png must sort first among the listed
			// files.
			browser.Click("Insert");
			// The inserted URL "/WebDemoRE/upload/images/test-dot.png" comes back relative to the
			// page in CustomUploader/, as "../upload/images/test-dot.png". The equality also needs
			// the editor to start empty.
			Assert.Equal("<img src=\"../upload/images/test-dot.png\">", browser.Text("Editor1"));
			// Folder Delete buttons render before file rows, so this deletes the file only while
			// the folder lists no subfolders.
			browser.Click("Delete");
			Assert.DoesNotContain("test-dot.png", Panel(browser));
		}

		[Fact]
		public void ATextFileIsRefusedUnderImage()
		{
			Browser browser = new Browser().Get("WebDemoRE/CustomUploader/CustomUploader.aspx");
			browser.Click("Image");
			// The file is refused by its extension before the size check, so it is never saved.
			browser.Post(null, "Editor1", "upload:", "Editor1$file0", "test-note.txt", new byte[] { 104, 105 });
			Assert.Contains("test-note.txt refused", Panel(browser));
			Assert.Empty(Directory.GetFiles(Path.Combine(Browser.Root, "src/WebDemoRE/upload"), "test-note.txt", SearchOption.AllDirectories));
		}

		[Fact]
		public void AFolderIsCreatedListedAndDeleted()
		{
			Browser browser = new Browser().Get("WebDemoRE/CustomUploader/CustomUploader.aspx");
			browser.Click("Image");
			browser.Click("Create", 0, Browser.Fields("Editor1$folder", "test-folder"));
			Assert.Contains("test-folder/", Panel(browser));
			// Folder names are not sorted, so this relies on test-folder being the first folder
			// listed.
			browser.Click("Delete");
			Assert.DoesNotContain("test-folder", Panel(browser));
			browser.Click("Close");
			Assert.Null(browser.Page.DocumentNode.SelectSingleNode("//fieldset"));
		}
	}
}
