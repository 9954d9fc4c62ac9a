using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Mail;
using dbAutoTrack.RichTextEditor;

namespace RichTextEditor.WebDemoRE.Webmail
{
	/// <summary>
	/// This demo explains how to send the Editor content as an HTML mail.
	/// </summary>
	public class Webmail : System.Web.UI.Page
	{
		#region Declarations
		protected System.Web.UI.WebControls.TextBox tbxFromAddress;
		protected System.Web.UI.WebControls.TextBox tbxToAddress;
		protected System.Web.UI.WebControls.TextBox tbxSubject;
		protected System.Web.UI.WebControls.RequiredFieldValidator validator2ToAddress;
		protected System.Web.UI.WebControls.RegularExpressionValidator validator1ToAddress;
		protected System.Web.UI.WebControls.RegularExpressionValidator validator1FromAddress;
		protected System.Web.UI.WebControls.Button cbSendMail;
		protected System.Web.UI.WebControls.Label lblResult;
		protected System.Web.UI.WebControls.RequiredFieldValidator validator2FromAddress;
		protected dbAutoTrack.RichTextEditor.Editor Editor1;
		#endregion
		#region Methods
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack)
			{
				// The placeholder is set only on the first load, so a postback keeps what was
				// typed.
				Editor1.Text="Type Here";
			}
		}
		#region OnInit method
		/// <summary>
		/// Raises the <see cref="Control.Init"/> event.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		#endregion
		private void InitializeComponent()
		{    
			this.cbSendMail.Click += new System.EventHandler(this.cbSendMail_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void cbSendMail_Click(object sender, System.EventArgs e)
		{

			// Mail is sent only when every validator passes, including the required and pattern
			// checks on both addresses.
			if (Page.IsValid)
			{
				try
				{					
					SmtpMail.SmtpServer="localhost";	//'Smtp server name. MUST have a smtp server running with at least the default settings
					MailMessage Mail = new MailMessage();
					Mail.To=tbxToAddress.Text;
					Mail.From=tbxFromAddress.Text;					
					Mail.Subject= tbxSubject.Text;					
					// The editor's HTML becomes the body. MailFormat.Html has it sent as markup
					// rather than as plain text.
					Mail.Body = Editor1.Text;				
					Mail.BodyFormat =MailFormat.Html;										
					SmtpMail.Send(Mail);					
					lblResult.Text="Message sent successfully.";					
				}
				catch(Exception exp)
				{
					// Any failure while building or sending the mail ends here. The exception
					// message is shown together with setup hints for a local SMTP service.
					lblResult.Text=String.Format("<b>Message could not be sent: {0}</b><br>" + "Please verify that the following settings are correct:" + "<ul><li>You have installed a locale SMTP service" + "<li>Your local SMTP service is set to allow relaying for IP 127.0.0.1</li>" + "<li>The ASPNET account has read/write permissions in mailroot directory (usually 'C:\\inetpub\\mailroot')</li></ul>",exp.Message);					
				}
			}
		}		
	}
}
