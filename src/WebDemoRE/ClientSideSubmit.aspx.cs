using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using dbAutoTrack.RichTextEditor;

namespace RichTextEditor.WebDemoRE.ClientSideSubmit
{
	public class ClientSideSubmit : Page
	{
		protected Editor Editor1;
		protected Button cbServer;

		private void Page_Load(object sender, EventArgs e)
		{
		
		}


		/// <summary>
		/// InitializeComponent runs before base.OnInit, so the cbServer.Click and Load handlers are
		/// attached before the page raises either event.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.cbServer.Click += new System.EventHandler(this.cbServer_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}

		private void cbServer_Click(object sender, EventArgs e)
		{
 
		}
	}
}
