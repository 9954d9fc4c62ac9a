using System;
using dbAutoTrack.RichTextEditor ;

namespace RichTextEditor.WebDemoRE.ReadOnly
{
	/// <summary>
	/// This demo expalins how to put the Editor in readonly mode.
	/// </summary>
	public class ReadOnly : System.Web.UI.Page
	{
		#region Declarations
		protected dbAutoTrack.RichTextEditor.Editor Editor1;
		#endregion
		#region Methods
		private void Page_Load(object sender, System.EventArgs e)
		{
			// This runs on every request, including postbacks, so the content is reset to this
			// text each time.
			Editor1.Text="<br><span style=\"FONT-WEIGHT: bold; COLOR: #0000ff\">Welcome to RichTextEditor.NET</span><br>";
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
