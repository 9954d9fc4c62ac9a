/*
 * Drives the user-guide demo pages through Browser and checks the HTML each one returns. Open
 * builds the page path and does the first GET. Most tests then chain Post calls on that same
 * Browser, so later steps work on the page the previous request returned. Assertions read an
 * element's text or attributes by id through Text and Element. Two tests compare against files
 * found under Browser.Root.
 */
using System.IO;
using System.Xml.Linq;
using Xunit;

namespace Tests
{
	public class UserGuideContentTests
	{
		/// <summary>
		/// Appends .aspx, so callers pass a folder and page name without extension. The Browser
		/// comes back after its GET, ready for chained Post calls.
		/// </summary>
		private static Browser Open(string page)
		{
			return new Browser().Get("UserGuide/" + page + ".aspx");
		}

		[Fact]
		public void FullPageEditOpensAWholeDocument()
		{
			Browser browser = Open("FullPageEdit/FullPageEdit");
			// The pattern is anchored at both ends and needs a non-empty title, so a bare fragment
			// or extra text around the document fails. Without RegexOptions.Singleline the .* does
			// not cross newlines, so the body must sit on one line.
			Assert.Matches("^<html><head><title>[^<]+</title></head><body>.*</body></html>$", browser.Text("Editor1"));
		}

		[Fact]
		public void LanguagesSetTheEditorsLanguage()
		{
			Browser browser = Open("Languages/Languages").Post(Browser.Fields("rbLanguages", "de-DE"));
			// Both the editor element and its parent must carry the chosen culture, so a language
			// applied to only one of them fails.
			Assert.Equal("de-DE", browser.Element("Editor1").GetAttributeValue("lang", ""));
			Assert.Equal("de-DE", browser.Element("Editor1").ParentNode.GetAttributeValue("lang", ""));
		}

		[Fact]
		public void AutoDetectFollowsTheBrowsersLanguage()
		{
			Browser browser = new Browser();
			// The header is added to the client before the first request, so every request of this
			// Browser sends it. fr-CH has the implied weight 1.0 against fr at 0.9, which is why
			// fr-CH is the expected result.
			browser.Client.DefaultRequestHeaders.Add("Accept-Language", "fr-CH, fr;q=0.9");
			// Choosing de-DE before going back to AutoDetect shows that the explicit choice is
			// dropped, not merely that a default happens to match.
			browser.Get("UserGuide/Languages/Languages.aspx").Post(Browser.Fields("rbLanguages", "de-DE")).Post(Browser.Fields("rbLanguages", "AutoDetect"));
			Assert.Equal("fr-CH", browser.Element("Editor1").GetAttributeValue("lang", ""));
		}

		[Fact]
		public void LoadTemplateLoadsTheTemplateFile()
		{
			// The expected text is the raw template file from the source tree, so the comparison
			// is exact, whitespace and line endings included.
			string template = File.ReadAllText(Path.Combine(Browser.Root, "src/9.0_UserGuide/RichTextEditor.WebDemoRE/LoadTemplate/template1.html"));
			Assert.Equal(template, Open("LoadTemplate/LoadTemplate").Text("Editor1"));
		}

		[Fact]
		public void MultipleEditorsKeepTheirTextsApart()
		{
			// Both editors are posted in one request with different values, so text leaking from
			// one into the other shows up as a mismatch.
			Browser browser = Open("MultipleEditors/MultipleEditors").Post(Browser.Fields("Editor1", "<p>one</p>", "Editor2", "<p>two</p>"));
			Assert.Equal("<p>one</p>", browser.Text("Editor1"));
			Assert.Equal("<p>two</p>", browser.Text("Editor2"));
		}

		[Fact]
		public void OutputPlainTextDropsTagsAndDecodesEntities()
		{
			// This first post sends no editor field, so the label shows the editor's initial
			// content as plain text.
			Browser browser = Open("OutputPlainText/OutputPlainText").Post(Browser.Fields("cbGetPlainText", "Get Plain Text"));
			Assert.Equal("Welcome to RichTextEditor.NET", browser.Text("lblResult"));
			// Worked case: &amp; becomes &, and the paragraph break and the br each give one
			// newline. So <p>A &amp; B</p><p>C<br>D</p> must yield "A & B\nC\nD" with no trailing
			// newline.
			browser.Post(Browser.Fields("Editor1", "<p>A &amp; B</p><p>C<br>D</p>", "cbGetPlainText", "Get Plain Text"));
			Assert.Equal("A & B\nC\nD", browser.Text("lblResult"));
		}

		[Fact]
		public void OutputXHTMLGivesWellFormedXhtml()
		{
			Browser browser = Open("OutputXHTML/OutputXHTML").Post(Browser.Fields("cbOutputXHTML", "Output XHTML"));
			// The exact string pins lower-case tags, the self-closing <br /> and the quoted style
			// value for the default content.
			Assert.Equal("<b><span style=\"color:#0000ff\">Welcome to RichTextEditor.NET</span><br /></b>", browser.Text("lblResult"));
			// The input mixes upper-case tags, unquoted attributes, overlapping b and i elements,
			// and unclosed br and img.
			browser.Post(Browser.Fields("Editor1", "<P ALIGN=center><B>bold <I>both</B> italic</I><BR><IMG SRC=x.gif>", "cbOutputXHTML", "Output XHTML"));
			// XElement.Parse throws on XML that is not well-formed, so parsing at all is the main
			// check. The <root> wrapper lets several top-level elements parse as one document.
			XElement xhtml = XElement.Parse("<root>" + browser.Text("lblResult") + "</root>");
			// The lookup needs the p tag and the align attribute in lower case, with the value
			// intact.
			Assert.Equal("center", xhtml.Element("p").Attribute("align").Value);
		}

		[Fact]
		public void ReadOnlyShowsNoToolbarAndKeepsItsText()
		{
			// The post tries to replace the text. The page must still return its original content,
			// mark the editor readonly and render no button anywhere.
			Browser browser = Open("ReadOnly/ReadOnly").Post(Browser.Fields("Editor1", "Other text"));
			Assert.Contains(">Welcome to RichTextEditor.NET<", browser.Text("Editor1"));
			Assert.True(browser.Element("Editor1").Attributes.Contains("readonly"));
			Assert.Empty(browser.Page.DocumentNode.Descendants("button"));
		}

		[Fact]
		public void RelativeURLOrAbsoluteURLRewritesTheImagesURL()
		{
			Browser browser = Open("RelativeURLOrAbsoluteURL/RelativeURLOrAbsoluteURL").Post(Browser.Fields("getAbsoluteURL", "Absolute URL"));
			// The absolute form must carry scheme, host, port and the page's folder before the
			// image file name.
			Assert.Contains("src=\"http://127.0.0.1:8080/UserGuide/RelativeURLOrAbsoluteURL/logo.gif\"", browser.Text("lblOutputHtml"));
			browser.Post(Browser.Fields("getRelativeURL", "Relative URL"));
			// Posting the relative button on the same Browser turns the absolute result back. The
			// whole label must then equal the bare-file-name markup exactly.
			Assert.Equal("<br><img src=\"logo.gif\" alt=\"Example Company\">", browser.Text("lblOutputHtml"));
		}

		[Fact]
		public void AnAbsoluteURLOnAnotherHostStaysAbsolute()
		{
			Browser browser = Open("RelativeURLOrAbsoluteURL/RelativeURLOrAbsoluteURL");
			// A link to a different host than the page's own cannot be made relative, so the
			// output must equal the posted HTML unchanged.
			browser.Post(Browser.Fields("Editor1", "<a href=\"http://example.com/a.html\">a</a>", "getRelativeURL", "Relative URL"));
			Assert.Equal("<a href=\"http://example.com/a.html\">a</a>", browser.Text("lblOutputHtml"));
		}

		[Fact]
		public void SpellCheckerLeavesTheMisspelledTextToTheBrowser()
		{
			Browser browser = Open("SpellChecker/SpellChecker");
			Assert.Equal("Thiss dokument contians erors.", browser.Text("Editor1"));
			// The misspelled sample must come back untouched, with the spellcheck attribute set to
			// the string "true" rather than merely present.
			Assert.Equal("true", browser.Element("Editor1").GetAttributeValue("spellcheck", ""));
		}

		[Fact]
		public void ThemesSetTheEditorsClass()
		{
			Browser browser = Open("Themes/Themes").Post(Browser.Fields("listThemes", "Silver"));
			// The theme is read from the class of the editor's parent and must equal the chosen
			// name exactly.
			Assert.Equal("Silver", browser.Element("Editor1").ParentNode.GetAttributeValue("class", ""));
		}

		[Fact]
		public void WordCountAndLimitCountsAndRefusesWhatPassesTheLimit()
		{
			Browser browser = Open("WordCountAndLimitMode/WordCountAndLimit");
			// Initial content "Count my words." is 3 words and 15 characters, shown against limits
			// of 200 and 500.
			Assert.Contains("Words: 3/200 Characters: 15/500", browser.Element("Editor1").ParentNode.InnerText);
			// The limit is lowered to 2 in its own post, before the text is sent, so the next post
			// is judged against it.
			browser.Post(Browser.Fields("tbxWordLimit", "2", "cbUpdateEditor", "Update Editor"));
			browser.Post(Browser.Fields("Editor1", "one two three", "cbUpdateEditor", "Update Editor"));
			// Three words exceed the limit of 2, so the editor keeps its previous text and its
			// parent shows the refusal.
			Assert.Equal("Count my words.", browser.Text("Editor1"));
			Assert.Contains("Refused: more than 2 words", browser.Element("Editor1").ParentNode.InnerText);
			// The null value for cbxShowCharCount goes with the expectation that the character
			// count disappears. Two words meet the limit of 2 exactly, so this text is accepted.
			browser.Post(Browser.Fields("Editor1", "one two", "cbxShowCharCount", null, "cbUpdateEditor", "Update Editor"));
			Assert.Equal("one two", browser.Text("Editor1"));
			Assert.DoesNotContain("Characters:", browser.Element("Editor1").ParentNode.InnerText);
		}
	}
}
