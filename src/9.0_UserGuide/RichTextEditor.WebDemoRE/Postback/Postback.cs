using System;
using dbAutoTrack.RichTextEditor;

namespace RichTextEditor.WebDemoRE.Postback
{
	/// <summary>
	/// This demo explains how server side code is executed using postback event
	/// </summary>
	public class Postback : System.Web.UI.Page
	{
		#region Declarations
		protected dbAutoTrack.RichTextEditor.Editor Editor1;
		protected System.Web.UI.WebControls.Label lblEventLogs;
		#endregion
		#region Methods
		private void Page_Load(object sender, System.EventArgs e)
		{}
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
		/// <summary>
		/// Attach PostBack event
		/// </summary>
		private void InitializeComponent()
		{    
			this.Editor1.PostBack += new dbAutoTrack.RichTextEditor.PostBackHandler(this.Editor1_PostBack);
			this.Editor1.ToolbarItemRender += new dbAutoTrack.RichTextEditor.ToolbarItemRenderHandler(this.Editor1_ToolbarItemRender);
			this.Load += new System.EventHandler(this.Page_Load);
		}

		private void Editor1_ToolbarItemRender(object sender, ToolbarItemRenderEventArgs e)
		{
			// Here the drop-down values are keywords rather than HTML. Editor1_PostBack maps each
			// keyword to the markup it loads.
			if((e.ToolbarItem.ID=="InsertHTML")&&(e.ToolbarItem.ButtonType==ButtonType.DropDownList))
			{
				ToolDropDown tbd = (ToolDropDown) e.ToolbarItem;
				DropDownItem ddi = new DropDownItem();
				ddi.Text="Insert HTML";
				ddi.Value="";
				tbd.DropDownList.Add(ddi);
				ddi=new DropDownItem();
				ddi.Text="Product Name";
				ddi.Value="ProductName";
				tbd.DropDownList.Add(ddi);
				ddi=new DropDownItem();
				ddi.Text="Signature";
				ddi.Value="Signature";
				tbd.DropDownList.Add(ddi);
				ddi=new DropDownItem();
				ddi.Text="Company Logo";
				ddi.Value="CompanyLogo";
				tbd.DropDownList.Add(ddi);
			}
		}
		/// <summary>
		/// Handles the Editor postback and sets the Editor content for the selected InsertHTML item.
		/// </summary>
		/// <param name="sender">the sender that triggers this event.</param>
		/// <param name="e">the postback event data.</param>
		private void Editor1_PostBack(object sender, dbAutoTrack.RichTextEditor.PostBackEventArgs e)
		{
			// PostBackArgs names the action that caused the postback. Values other than "save" and
			// "InsertHTML" leave the page unchanged.
			if(e.PostBackArgs=="save")
			{
				lblEventLogs.Text="PostBack [save] Processed";
			}
			else if(e.PostBackArgs=="InsertHTML")
			{
				// The chosen keyword comes from the form field "Editor1InsertHTML" and is encoded
				// before display. A missing or unknown keyword matches no branch below and leaves
				// the content as it is.
				string strText=Request.Form["Editor1InsertHTML"];
				lblEventLogs.Text="PostBack [InsertHTML] " + Server.HtmlEncode(strText) + " Processed";
				if(strText=="ProductName")
				{
					// Setting Text replaces the whole editor content with this markup.
					Editor1.Text="<br><span style=\"FONT-WEIGHT: bold; COLOR: #0000ff\">RichTextEditor.NET Team</span><br>";
				}
				else if(strText=="Signature")
				{
					Editor1.Text="<p><span style=\"FONT-WEIGHT: bold;\"><span style=\"COLOR: #0000ff\">RichTextEditor.NET Team</span><br>Component Development (Design)<br>Example Company</span></p><br>";
				}
				else if(strText=="CompanyLogo")
				{
					Editor1.Text="<br><img src='logo.gif' alt='Example Company'>";
				}
			}
		}
		#endregion
	}
}
