/*
 * Exercises the WebDemoRE pages: client-side submit, custom styles, a custom toolbar with
 * postbacks, and two grids edited through the editor. Each test starts a fresh Browser and chains
 * Post and Click calls, so each step acts on the page the previous step returned. Row reads one
 * grid row as trimmed cell texts, and the grid tests compare whole rows after each edit.
 */
using System.Linq;
using HtmlAgilityPack;
using Xunit;

namespace Tests
{
	public class WebDemoRETests
	{
		[Fact]
		public void ClientSideSubmitKeepsTheEditorsHtml()
		{
			Browser browser = new Browser().Get("WebDemoRE/ClientSideSubmit.aspx");
			// The server Submit button is posted with new HTML, and the editor must return that
			// HTML exactly, tags included.
			browser.Post(Browser.Fields("Editor1", "<p>Second <b>draft</b></p>", "cbServer", "Submit"));
			Assert.Equal("<p>Second <b>draft</b></p>", browser.Text("Editor1"));
		}

		[Fact]
		public void CustomStylesLinksAndInlinesThePagesStyles()
		{
			Browser browser = new Browser().Get("WebDemoRE/CustomStyles.aspx");
			// Both stylesheet links must appear in this order, with no other link element on the
			// page.
			Assert.Equal(new[] { "style1.css", "style2.css" }, browser.Page.DocumentNode.Descendants("link").Select(l => l.GetAttributeValue("href", "")));
			// Single requires exactly one style element on the page.
			Assert.Contains(".txtHighlight3 {", browser.Page.DocumentNode.Descendants("style").Single().InnerText);
			Assert.True(browser.Client.GetAsync("http://127.0.0.1:8080/WebDemoRE/style2.css").Result.IsSuccessStatusCode);
		}

		[Fact]
		public void CustomToolbarRaisesItsButtonsAndTheEditorsPostBacks()
		{
			Browser browser = new Browser().Get("WebDemoRE/CustomToolbar.aspx");
			// Option texts are trimmed, so surrounding whitespace in the markup does not matter,
			// but the order of all four options does.
			Assert.Equal(new[] { "Insert HTML", "Product Name", "Signature", "Company Logo" },
				browser.Page.DocumentNode.SelectNodes("//select[@name='Editor1InsertHTML']/option").Select(o => o.InnerText.Trim()));
			// The custom button's postback must write its message both to the log and into the
			// editor's content.
			browser.Post(Browser.Fields("postbutton", "PostBack"));
			Assert.Equal("PostButton clicked", browser.Text("lblEventLogs"));
			Assert.Contains(">PostButton clicked</span>", browser.Text("Editor1"));
			browser.Post(Browser.Fields("Editor1InsertHTML", "Signature"), "Editor1", "InsertHTML");
			Assert.Equal("InsertHTML Signature", browser.Text("lblEventLogs"));
			Assert.Contains("Example Components Ltd.</span></p>", browser.Text("Editor1"));
			browser.Click("save");
			Assert.Equal("Html Saved", browser.Text("lblEventLogs"));
		}

		[Fact]
		public void AnInsertHtmlValueThatThePageDoesNotKnowLeavesWhatWasPosted()
		{
			Browser browser = new Browser().Get("WebDemoRE/CustomToolbar.aspx");
			// The posted item value matches none of the page's items, so the editor must keep
			// exactly the posted text.
			browser.Post(Browser.Fields("Editor1", "<p>Mine</p>Unknown", "Editor1InsertHTML", "<i>Unknown</i>"), "Editor1", "InsertHTML");
			Assert.Equal("<p>Mine</p>Unknown", browser.Text("Editor1"));
			// InnerHtml is read so the check sees the value HTML-encoded in the log rather than
			// rendered as markup.
			Assert.Equal("InsertHTML &lt;i&gt;Unknown&lt;/i&gt;", browser.Element("lblEventLogs").InnerHtml);
		}

		private static string[] Row(Browser browser, int row)
		{
			// Only direct tr and td children count, and cell texts are trimmed before comparing.
			return browser.Element("DataGrid1").Elements("tr").ElementAt(row).Elements("td").Select(td => td.InnerText.Trim()).ToArray();
		}

		[Fact]
		public void DataGridEditsUpdatesAndCancelsARow()
		{
			Browser browser = new Browser().Get("WebDemoRE/DataGrid.aspx");
			// The grid must render 15 direct tr children.
			Assert.Equal(15, browser.Element("DataGrid1").Elements("tr").Count());
			Assert.Equal(new[] { "Konbu", "2 kg box", "6", "Edit" }, Row(browser, 5));
			// The Edit button with index n sits in tr n+1: Click("Edit", 4) opens the row read at
			// index 5.
			browser.Click("Edit", 4);
			HtmlNode row = browser.Element("DataGrid1").Elements("tr").ElementAt(5);
			Assert.Equal("Konbu", HtmlEntity.DeEntitize(row.SelectSingleNode(".//textarea").InnerText).Trim());
			// The textarea's name is the row's control prefix followed by Editor1. Stripping
			// Editor1 gives the prefix the row's other inputs share, so the update fields can be
			// named from it.
			string prefix = row.SelectSingleNode(".//textarea").GetAttributeValue("name", "").Replace("Editor1", "");
			// A non-numeric price is refused: the row stays in edit mode and returns the typed
			// value in the price box.
			browser.Click("Update", 0, Browser.Fields(prefix + "Editor1", "Kombu", prefix + "tbxQuantityPerUnit", "1 kg box", prefix + "tbxUnitPrice", "seven"));
			Assert.Equal("seven", browser.Page.DocumentNode.SelectSingleNode("//input[@name='" + prefix + "tbxUnitPrice']").GetAttributeValue("value", ""));
			// With a numeric price the update goes through. The row returns to display mode
			// showing all three new values and its Edit link.
			browser.Click("Update", 0, Browser.Fields(prefix + "Editor1", "Kombu", prefix + "tbxQuantityPerUnit", "1 kg box", prefix + "tbxUnitPrice", "7"));
			Assert.Equal(new[] { "Kombu", "1 kg box", "7", "Edit" }, Row(browser, 5));
			browser.Click("Edit", 0);
			// Cancel posts a changed price for the first row, yet the row must show its old
			// values, so posted input is discarded.
			browser.Click("Cancel", 0, Browser.Fields("DataGrid1$ctl01$tbxUnitPrice", "1"));
			Assert.Equal(new[] { "Alice Mutton", "20 - 1 kg tins", "39", "Edit" }, Row(browser, 1));
		}

		[Fact]
		public void DataBaseWritesTheEditorsTextBackIntoTheEditedRow()
		{
			Browser browser = new Browser().Get("WebDemoRE/DataBase/DataBase.aspx");
			// hidIndex holds -1 while no row is being edited, and the edited row's Edit index
			// while one is.
			Assert.Equal("-1", browser.Element("hidIndex").GetAttributeValue("value", ""));
			browser.Click("Edit", 3);
			Assert.Equal("Ipoh Coffee", browser.Text("Editor1"));
			Assert.Equal("3", browser.Element("hidIndex").GetAttributeValue("value", ""));
			// Update writes the editor text into the row of Edit index 3, read as Row 4, and then
			// clears the editor.
			browser.Post(Browser.Fields("Editor1", "Ipoh Coffee Beans", "cbUpdate", "Update"));
			Assert.Equal("Ipoh Coffee Beans", Row(browser, 4)[0]);
			Assert.Equal("", browser.Text("Editor1"));
			browser.Click("Edit", 4);
			// The editor's own save command must do the same write-back as the Update button and
			// reset hidIndex to -1.
			browser.Post(Browser.Fields("Editor1", "Konbu Kelp"), "Editor1", "save");
			Assert.Equal("Konbu Kelp", Row(browser, 5)[0]);
			Assert.Equal("-1", browser.Element("hidIndex").GetAttributeValue("value", ""));
		}
	}
}
