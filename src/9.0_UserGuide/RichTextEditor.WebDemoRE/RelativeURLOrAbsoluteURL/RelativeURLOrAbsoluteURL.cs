using System;
using System.Web;
using dbAutoTrack.RichTextEditor;

namespace RichTextEditor.WebDemoRE.RelativeURLOrAbsoluteURL
{
	/// <summary>
	/// This demo explains how to generate relative URL links or absolute URL links. 
	/// </summary>
	public class RelativeURLOrAbsoluteURL : System.Web.UI.Page
	{
		#region Declarations
		protected System.Web.UI.WebControls.Label lblOutputHtml;
		protected System.Web.UI.WebControls.Button getRelativeURL;
		protected System.Web.UI.WebControls.Button getAbsoluteURL;
		protected dbAutoTrack.RichTextEditor.Editor Editor1;
		#endregion
		#region Methods
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				// The content is seeded only on the first request. Its relative image path is what
				// the two buttons render as relative or absolute.
				Editor1.Text="<br><img src=\"logo.gif\" alt=\"Example Company\">";
			}
		}
		#region OnInit method
		/// <summary>
		/// Raises the <see cref="System.Web.UI.Control.Init"/> event.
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
			this.getRelativeURL.Click += new System.EventHandler(this.getRelativeURL_Click);
			this.getAbsoluteURL.Click += new System.EventHandler(this.getAbsoluteURL_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void getRelativeURL_Click(object sender, System.EventArgs e)
		{
			// The flag is set before Text is read, so the label reflects the chosen mode. The flag
			// also stays set on the editor for the rest of this request.
			Editor1.UseRelativeURL=true;
			lblOutputHtml.Text=Server.HtmlEncode(Editor1.Text);
		}

		private void getAbsoluteURL_Click(object sender, System.EventArgs e)
		{
			Editor1.UseRelativeURL=false;
			lblOutputHtml.Text=Server.HtmlEncode(Editor1.Text);
		}
	}
}
