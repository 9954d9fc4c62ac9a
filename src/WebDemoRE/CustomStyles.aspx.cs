using System;
using System.Web.UI.WebControls;
using System.Web.UI;

namespace RichTextEditor.WebDemoRE.CustomStyles
{
	/// <summary>
	/// Summary description for CustomStyles.
	/// </summary>
	public class CustomStyles : Page
	{
		protected Label lblEventLogs;
		protected dbAutoTrack.RichTextEditor.Editor Editor1;
		private void Page_Load(object sender, EventArgs e)
		{
			// Styles are set only on the first request; postbacks do not reapply them here.
			if(!IsPostBack)
			{
				setEditorStyles();
			}

		}

		private void setEditorStyles()
		{
			// CssLinked and CssInLine each take several entries joined by this character, e.g.
			// "style1.css|style2.css". A '|' inside a rule would therefore read as a separator.
			char separator='|';

			Editor1.CssLinked = "style1.css" + separator + "style2.css";
			Editor1.CssInLine = "body {font-family: Verdana;font-size: 12px;padding:3px;background-image: none;margin: 0px;text-align: left;}";
			Editor1.CssInLine +=separator+".txt14 {color: #000000;font-size: 14px;font-weight: normal;}";
			Editor1.CssInLine +=separator+".txtBold14 {color: #000000;font-size: 14px;font-weight: bold;}";
			Editor1.CssInLine +=separator+".txtItalic14 {color: #000000;font-size: 14px;font-style: italic;}";
			Editor1.CssInLine +=separator+".txtHighlight3 {color: #000000;font-size: 14px;font-style: italic;background-color: Yellow;}";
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
