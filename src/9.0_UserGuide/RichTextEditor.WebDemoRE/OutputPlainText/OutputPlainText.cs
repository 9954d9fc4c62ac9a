using System;
using dbAutoTrack.RichTextEditor;

namespace RichTextEditor.WebDemoRE.OutputPlainText
{
	/// <summary>
	/// This demo explains how to output the plain text content from the Editor
	/// </summary>
	public class OutputPlainText : System.Web.UI.Page
	{
		#region Declarations
		protected System.Web.UI.WebControls.Label lblResult;
		protected System.Web.UI.WebControls.Button cbGetPlainText;
		protected dbAutoTrack.RichTextEditor.Editor Editor1;
		#endregion
		#region Methods
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				// The sample is set only on the first request, so postbacks keep the posted
				// content.
				Editor1.Text="<br><span style=\"FONT-WEIGHT: bold; COLOR: #0000ff\">Welcome to RichTextEditor.NET</span><br>";
			}
			else
			{
				// On every postback the label is filled from GetPlainText. HtmlEncode makes the
				// label show the characters literally instead of rendering them as markup.
				lblResult.Text=Server.HtmlEncode(Editor1.GetPlainText);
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
			this.cbGetPlainText.Click += new System.EventHandler(this.cbGetPlainText_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void cbGetPlainText_Click(object sender, System.EventArgs e)
		{
			lblResult.Text=Server.HtmlEncode(Editor1.GetPlainText);
		}
	}
}
