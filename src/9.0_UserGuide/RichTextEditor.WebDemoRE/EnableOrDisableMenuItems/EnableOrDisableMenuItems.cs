using System;

namespace RichTextEditor.WebDemoRE
{
	using System.Web.UI;
	using dbAutoTrack.RichTextEditor;

	/// <summary>
	///This demo explain how to enable or disable configured menu items in toolbar dynamically
	/// </summary>
	public class EnableOrDisableMenuItems : System.Web.UI.Page
	{
		#region Declarations
		protected dbAutoTrack.RichTextEditor.Editor Editor1;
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

		/// <summary>
		/// Attach event handlers.
		///</summary>
		private void InitializeComponent()
		{    
			this.Editor1.ToolbarItemRender += new dbAutoTrack.RichTextEditor.ToolbarItemRenderHandler(this.Editor1_ToolbarItemRender);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		/// <summary>
		/// Enable or disable ToolbarItem.
		/// Usage: 'toolbarItem.Enabled=false;' or
		/// 'toolbarItem.Enabled=true;'
		/// </summary>
		private void Editor1_ToolbarItemRender(object sender, ToolbarItemRenderEventArgs e)
		{
			// Called with one toolbar item in e. Only the item whose ID is "Underline" and whose
			// ButtonType is Button is changed. The ButtonType check is what makes the cast to
			// ToolButton below hold.
			if((e.ToolbarItem.ID=="Underline")&&(e.ToolbarItem.ButtonType==ButtonType.Button))
			{
				ToolButton toolButton=(ToolButton) e.ToolbarItem;
				toolButton.Enabled=false;
			}
		}		
		#endregion
	}
}
