using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using dbAutoTrack.RichTextEditor ;

namespace RichTextEditor.WebDemoRE.Languages
{
	/// <summary>
	/// This demo explains how to change the language display of editor UI.
	/// </summary>
	public class Languages : System.Web.UI.Page
	{
		#region Declarations
		protected System.Web.UI.WebControls.RadioButtonList rbLanguages;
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
			this.rbLanguages.SelectedIndexChanged += new System.EventHandler(this.rbLanguages_SelectedIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void rbLanguages_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//Auto Detect language
			if(rbLanguages.SelectedItem.Value =="AutoDetect")
			{
				// AutoDetect clears CultureName, so a name chosen earlier does not linger, and
				// CultureSetting then ignores the name.
				Editor1.CultureName="";
				Editor1.CultureSetting=CultureSetting.AutoDetect;
			}
			else
			{
				// Any other item's Value is taken as the culture name as it stands, so list values
				// must be culture names, e.g. "fr-FR".
				Editor1.CultureName=rbLanguages.SelectedItem.Value;
				Editor1.CultureSetting=CultureSetting.CultureName;
			}
		}
	}
}
