/*
 * Checks the toolbar demo pages by reading the rendered markup: buttons, selects, images and the
 * inline scripts on selects. Buttons returns every button element of the current page in document
 * order, so sequence comparisons also pin the order. The navigation test compares the link count
 * with the .aspx files on disk and opens each link in a fresh Browser. The postback test chains a
 * Post and a Click on one Browser and reads the event log after each.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using HtmlAgilityPack;
using Xunit;

namespace Tests
{
	public class UserGuideToolbarTests
	{
		private static IEnumerable<HtmlNode> Buttons(Browser browser)
		{
			return browser.Page.DocumentNode.Descendants("button");
		}

		[Fact]
		public void TheNavigationReachesEveryPageWithItsHeader()
		{
			Browser browser = new Browser().Get("UserGuide/AllToolbars/AllToolbars.aspx");
			// Every a directly inside a div counts as a navigation link.
			string[] links = browser.Page.DocumentNode.SelectNodes("//div/a").Select(a => a.GetAttributeValue("href", "")).ToArray();
			// The link total must equal the number of .aspx files anywhere under the user-guide
			// source folder, so a page without a link breaks the count.
			Assert.Equal(Directory.GetFiles(Path.Combine(Browser.Root, "src/9.0_UserGuide"), "*.aspx", SearchOption.AllDirectories).Length, links.Length);
			foreach (string link in links)
			{
				// Links are joined onto the AllToolbars folder, so they must be relative to it.
				// Each page gets a new Browser and must have an h2 holding the guide's heading
				// text.
				Assert.Equal("RichTextEditor.NET User Guide", new Browser().Get("UserGuide/AllToolbars/" + link).Page.DocumentNode.SelectSingleNode("//h2").InnerText);
			}
		}

		[Fact]
		public void AllToolbarsShowsEveryToolInOneToolbar()
		{
			Browser browser = new Browser().Get("UserGuide/AllToolbars/AllToolbars.aspx");
			// Assert.Equal compares sequences in order, so these four tools must appear in exactly
			// this order and no other button may exist on the page.
			Assert.Equal(new[] { "Bold", "Italic", "Underline", "save" }, Buttons(browser).Select(b => b.InnerText));
			// SelectNodes returns null when nothing matches, which also fails Assert.Single.
			Assert.Single(browser.Page.DocumentNode.SelectNodes("//select[@name='Editor1InsertHTML']"));
			Assert.NotEmpty(browser.Text("lblNotes1"));
		}

		[Fact]
		public void DynamicToolbarAddsTheToolbarThatThePageBuilds()
		{
			Browser browser = new Browser().Get("UserGuide/DynamicToolbar/DynamicToolbar.aspx");
			// Every img on the page counts, in document order, so an extra image anywhere on the
			// page fails this.
			Assert.Equal(new[] { "images/Bold.gif", "images/Italic.gif", "images/Underline.gif", "images/Separator.gif" },
				browser.Page.DocumentNode.Descendants("img").Select(i => i.GetAttributeValue("src", "")));
			Assert.Equal(9, browser.Page.DocumentNode.SelectNodes("//select[@name='Editor1Zoom']/option").Count);
			// Fetches the separator image directly to show its src resolves to a served file.
			// Result blocks until the response arrives.
			Assert.True(browser.Client.GetAsync("http://127.0.0.1:8080/UserGuide/DynamicToolbar/images/Separator.gif").Result.IsSuccessStatusCode);
		}

		[Fact]
		public void EnableOrDisableMenuItemsDisablesUnderlineOnly()
		{
			Browser browser = new Browser().Get("UserGuide/EnableOrDisableMenuItems/EnableOrDisableMenuItems.aspx");
			// Only the presence of the disabled attribute is tested, not its value, and Underline
			// must be the only button carrying it.
			Assert.Equal(new[] { "Underline" }, Buttons(browser).Where(b => b.Attributes.Contains("disabled")).Select(b => b.InnerText));
		}

		[Fact]
		public void EventsInsertTheItemsHtmlBetweenTheClientFunctionsWithoutPostBack()
		{
			Browser browser = new Browser().Get("UserGuide/Events/Event.aspx");
			HtmlNode select = browser.Page.DocumentNode.SelectSingleNode("//select[@name='Editor1InsertHTML']");
			Assert.Equal(4, select.Elements("option").Count());
			// The option values hold HTML stored encoded in the markup, so they are de-entitized
			// before comparing.
			Assert.Contains("<br><img src='logo.gif' alt='Example Company'>", select.Elements("option").Select(o => HtmlEntity.DeEntitize(o.GetAttributeValue("value", ""))));
			string script = HtmlEntity.DeEntitize(select.GetAttributeValue("onchange", ""));
			// The onchange script must call the before hook, then insert with setRangeText, then
			// call the after hook, in that order.
			Assert.True(script.IndexOf("OnBeforeClickInsertHTML();") < script.IndexOf("setRangeText(this.value"));
			Assert.True(script.IndexOf("setRangeText(this.value") < script.IndexOf("OnAfterClickInsertHTML();"));
			// With no __doPostBack in the script, choosing an item stays on the client.
			Assert.DoesNotContain("__doPostBack", script);
		}

		[Fact]
		public void PostbackProcessesTheChosenItemAndSave()
		{
			Browser browser = new Browser().Get("UserGuide/Postback/Postback.aspx");
			// Besides the chosen item, Post gets "Editor1" and "InsertHTML". The log then names
			// InsertHTML in brackets, followed by the item.
			browser.Post(Browser.Fields("Editor1InsertHTML", "Signature"), "Editor1", "InsertHTML");
			Assert.Equal("PostBack [InsertHTML] Signature Processed", browser.Text("lblEventLogs"));
			Assert.Contains("Example Company</span></p>", browser.Text("Editor1"));
			// Assert.Equal on the whole log shows the save entry replaces the earlier insert entry
			// rather than being appended to it.
			browser.Click("save");
			Assert.Equal("PostBack [save] Processed", browser.Text("lblEventLogs"));
		}
	}
}
