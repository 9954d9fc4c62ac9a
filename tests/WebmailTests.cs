/*
 * Sends mail through the Webmail page and checks the message files that land in the mailbox folder
 * under Browser.Root. Send fills every form field and posts them in one request. Received finds
 * messages by subject, so each test adds a new GUID to its subject to keep messages from other
 * runs apart. Shows counts a validator as visible when it exists and its style holds no
 * display:none.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
	public class WebmailTests
	{
		private static readonly string Mailbox = Path.Combine(Browser.Root, ".run/mail/new");

		private static Browser Send(string to, string subject)
		{
			return new Browser().Get("UserGuide/Webmail/Webmail.aspx").Post(Browser.Fields("tbxFromAddress", "writer@example.com",
				"tbxToAddress", to, "tbxSubject", subject, "Editor1", "<p>Hello <b>team</b></p>", "cbSendMail", "Send Mail"));
		}

		private static string[] Received(string subject)
		{
			return Directory.GetFiles(Mailbox).Select(File.ReadAllText).Where(m => m.Contains("Subject: " + subject)).ToArray();
		}

		private static bool Shows(Browser browser, string validator)
		{
			return browser.Element(validator) != null && !browser.Element(validator).GetAttributeValue("style", "").Contains("display:none");
		}

		[Fact]
		public void WebmailSendsTheEditorsHtml()
		{
			string subject = "Minutes " + Guid.NewGuid();
			Assert.Equal("Message sent successfully.", Send("team@example.com", subject).Text("lblResult"));
			string message = Received(subject).Single();
			Assert.Contains("From: <writer@example.com>", message);
			Assert.Contains("To: <team@example.com>", message);
			Assert.Contains("Content-Type: text/html", message);
			// Line endings are normalized and trailing whitespace is trimmed. The check then needs
			// just a blank line followed by the editor's HTML at the very end.
			Assert.EndsWith("\n\n<p>Hello <b>team</b></p>", message.Replace("\r\n", "\n").TrimEnd());
		}

		[Fact]
		public void WebmailSendsNothingToAMissingOrWrongAddress()
		{
			string subject = "Refused " + Guid.NewGuid();
			Browser browser = Send("", subject);
			// An empty To address must show the To validator numbered 2. The From validator stays
			// hidden because the From field is filled.
			Assert.True(Shows(browser, "validator2ToAddress"));
			Assert.False(Shows(browser, "validator2FromAddress"));
			browser = Send("team at example", subject);
			Assert.True(Shows(browser, "validator1ToAddress"));
			Assert.Equal("The To address is no e-mail address.", browser.Text("validator1ToAddress"));
			// Neither refused send may leave any file with this subject in the mailbox.
			Assert.Empty(Received(subject));
		}
	}
}
