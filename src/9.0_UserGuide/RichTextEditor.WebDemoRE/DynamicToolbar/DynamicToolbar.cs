using System;

namespace RichTextEditor.WebDemoRE.DynamicToolbar
{
	using System.Web.UI;
	using dbAutoTrack.RichTextEditor;

	/// <summary>
	/// Summary description for DynamicToolbar.
	/// </summary>
	public class DynamicToolbar : System.Web.UI.Page
	{
		#region Declarations
		protected dbAutoTrack.RichTextEditor.Editor Editor1;
		#endregion
		#region Methods
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack)
			{
				// The toolbar is added only on the first request. Postbacks do not add it again,
				// so it is never added twice.
				AddToolBar();
			}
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		/// <summary>
		/// Add ToolBar programmatically
		/// </summary>
		private void AddToolBar()
		{
			//create new toolbar which is not included in RTE.
			ToolBar tb = new ToolBar(Editor1.Toolbars.Container);
			// The toolbar is created against the editor's toolbar container. It is not in
			// Editor1.Toolbars until the Add at the end of this method.
			tb.Enabled = true;			
			tb.Visible = true;
			tb.ID = "tb1";
			//adding button Bold			
			ToolBarItem toolbarItem = new ToolButton("Bold", CommandType.Bold);			
			toolbarItem.MenuImage.FileName = "images/Bold.gif";
			toolbarItem.Visible = true;
			// The toolbarItem variable is reused for every button. Each Add happens before the
			// variable is reassigned, so every new instance reaches the toolbar.
			tb.Add(toolbarItem);
			//adding button Italic			
			toolbarItem = new ToolButton("Italic", CommandType.Italic);			
			toolbarItem.MenuImage.FileName = "images/Italic.gif";
			toolbarItem.Visible = true;
			tb.Add(toolbarItem);
			//adding button Underline			
			toolbarItem = new ToolButton("Underline", CommandType.Underline);			
			toolbarItem.MenuImage.FileName = "images/Underline.gif";
			toolbarItem.Visible = true;
			tb.Add(toolbarItem);
			//adding seperator			
			toolbarItem = new ToolSeperator("seperator");			
			toolbarItem.MenuImage.FileName = "images/Separator.gif";			
			toolbarItem.Visible = true;
			tb.Add(toolbarItem);
			//adding dropdown button Zoom
			ToolDropDown tbd = new ToolDropDown("Zoom",CommandType.Zoom);
			// The first entry shows the command name and carries an empty value. Each later entry
			// uses the same string for text and value, e.g. "150%" and "150%".
			tbd.DropDownList.Add(new DropDownItem("Zoom",""));
			tbd.DropDownList.Add(new DropDownItem("10%","10%"));
			tbd.DropDownList.Add(new DropDownItem("25%", "25%"));
			tbd.DropDownList.Add(new DropDownItem("50%", "50%"));
			tbd.DropDownList.Add(new DropDownItem("75%", "75%"));
			tbd.DropDownList.Add(new DropDownItem("100%", "100%"));
			tbd.DropDownList.Add(new DropDownItem("150%", "150%"));
			tbd.DropDownList.Add(new DropDownItem("200%", "200%"));
			tbd.DropDownList.Add(new DropDownItem("500%", "500%"));
			tbd.Visible = true;
			tb.Add(tbd);
			// The toolbar is registered with the editor only after all its items are in it.
			Editor1.Toolbars.Add(tb);
		}
		#endregion
	}
}
