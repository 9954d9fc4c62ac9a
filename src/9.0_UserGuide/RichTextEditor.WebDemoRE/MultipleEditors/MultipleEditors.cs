using System;
using System.Web;
using System.Web.UI;
using dbAutoTrack.RichTextEditor;

namespace RichTextEditor.WebDemoRE.MutlipleEditors
{
	/// <summary>
	///	Add more than one <see cref="dbAutoTrack.RichTextEditor.Editor"/> in one page 
	/// </summary>
	public class MutlipleEditors : System.Web.UI.Page
	{
		#region Declarations
		protected dbAutoTrack.RichTextEditor.Editor Editor1;
		/// <summary>
		/// Each editor is a separate control with its own field. Nothing in this class links their
		/// content.
		/// </summary>
		protected dbAutoTrack.RichTextEditor.Editor Editor2;				
		#endregion
		
		#region Methods
		private void Page_Load(object sender, System.EventArgs e)
		{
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
			base.OnInit(e);
		}
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
