using System;
using dbAutoTrack.RichTextEditor;

namespace RichTextEditor.WebDemoRE.SpellChecker
{
	/// <summary>
	/// This demo explains how to spell check the Editor content.
	/// </summary>
	public class SpellChecker : System.Web.UI.Page
	{
		#region Declarations
		protected dbAutoTrack.RichTextEditor.Editor Editor1;				
		#endregion
		#region Methods
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Only the first request sets the misspelled sample. Postbacks keep whatever the user
			// has corrected.
			if(!IsPostBack)
			{
				//Default Content to be spell checked.
				Editor1.Text="Thiss dokument contians erors.";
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
