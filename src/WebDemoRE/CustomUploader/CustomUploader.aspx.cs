using System;
using System.Web.UI;
using dbAutoTrack.RichTextEditor;

namespace RichTextEditor.WebDemoRE.CustomUploader
{
	public class CustomUploader : Page
	{
		protected Editor Editor1;

		private void Page_Load(object sender, EventArgs e)
		{
			if(!IsPostBack)
			{
				// The editor gets the uploader by its assembly-qualified type name, so renaming or
				// moving CustomFileUploader changes this string.
				Editor1.UploaderSetting=typeof (CustomFileUploader).AssemblyQualifiedName;
			}
		}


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
			this.Load += new System.EventHandler(this.Page_Load);

		}
	}
}
