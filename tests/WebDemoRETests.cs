using System.Collections.Generic;
using Xunit;

namespace Tests
{
	public class WebDemoRETests
	{
		[Fact]
		public void ClientSideSubmitKeepsTheEditorsHtml()
		{
			Browser browser = new Browser().Get("WebDemoRE/ClientSideSubmit.aspx");
			browser.Post(new Dictionary<string, string> { { "Editor1", "<p>Second <b>draft</b></p>" }, { "cbServer", "Submit" } });
			Assert.Equal("<p>Second <b>draft</b></p>", browser.Text("Editor1"));
		}
	}
}
