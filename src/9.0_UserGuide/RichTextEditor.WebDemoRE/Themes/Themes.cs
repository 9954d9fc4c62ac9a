using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using dbAutoTrack.RichTextEditor;

namespace RichTextEditor.WebDemoRE.Themes
{
	/// <summary>
	///This demo explains how to change themes settings.
	///</summary>
	public class Themes : System.Web.UI.Page
	{      
		#region Declarations		
		protected System.Web.UI.WebControls.DropDownList listThemes;
		protected dbAutoTrack.RichTextEditor.Editor Editor1;
		#endregion
		#region Methods	
		private void Page_Load(object sender, System.EventArgs e)
		{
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
			this.listThemes.SelectedIndexChanged += new System.EventHandler(this.listThemes_SelectedIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void listThemes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The item's Text, not its Value, is used as the theme name, so the texts in the list
			// must be theme names.
			Editor1.Theme=listThemes.SelectedItem.Text;
		}
	}
}
