using System;
using System.Web;
using dbAutoTrack.RichTextEditor ;

namespace RichTextEditor.WebDemoRE.OutputXHTML
{
	/// <summary>
	///This demo explains how to output XHTML code
	/// </summary>
	public class OutputXHTML : System.Web.UI.Page
	{
		#region Declarations
		protected dbAutoTrack.RichTextEditor.Editor Editor1;
		protected System.Web.UI.WebControls.Label lblResult;
		protected System.Web.UI.WebControls.Button cbOutputXHTML;
		#endregion
		#region Methods
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				// The sample is set only on the first request, so postbacks keep the posted
				// content.
				Editor1.Text="<b><span style=\"color:#0000ff\">Welcome to RichTextEditor.NET</span><br>";
			}
			else
			{
				// On every postback the label shows GetXHTML encoded, so the markup appears as
				// text instead of being rendered.
				lblResult.Text=Server.HtmlEncode(Editor1.GetXHTML);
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
			this.cbOutputXHTML.Click += new System.EventHandler(this.cbOutputXHTML_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void cbOutputXHTML_Click(object sender, System.EventArgs e)
		{
			lblResult.Text= Server.HtmlEncode(Editor1.GetXHTML);
		}
	}
}
