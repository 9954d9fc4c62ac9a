using System;

namespace RichTextEditor.WebDemoRE.LoadTemplate
{
	using System.Web.UI;
	using dbAutoTrack.RichTextEditor;

	/// <summary>
	///This demo explains how to programmatically load template files via editor's methods
	/// </summary>
	public class LoadTemplate : System.Web.UI.Page
	{
		#region Declarations
		protected Editor Editor1;
		#endregion
		
		#region Methods
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Only the first request loads the file. Postbacks do not reload it, so the edited
			// content is kept.
			if(!IsPostBack)
			{
				// Loads the html template file into the Editor.
				Editor1.LoadHtml(MapPath("../LoadTemplate/template1.html"));
			}
		}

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
			// MapPath turns the relative template path, resolved from this page's folder, into a
			// physical file path for LoadHtml.
			base.OnInit(e);
		}
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
