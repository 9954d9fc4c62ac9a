/*
 * Builds a page whose editor toolbar gets a server-side PostBack button and an extra drop-down
 * list, then answers the editor's postbacks by writing to a log label and replacing the editor's
 * content. Page_Load rebuilds the toolbar on each request, ToolbarItemRender fills the
 * "InsertHTML" drop-down, and the two handlers react to the button click and to the editor's
 * postback arguments.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.UI;
using dbAutoTrack.RichTextEditor;
using ButtonType = dbAutoTrack.RichTextEditor.ButtonType;

namespace RichTextEditor.WebDemoRE.CustomToolbar
{

	public class CustomToolbar : Page
	{
		protected Editor Editor1;
		protected Label lblEventLogs;
		private System.Web.UI.WebControls.Button postbutton;

		private void Page_Load(object sender, System.EventArgs e)
		{   
			// This runs on every request, postbacks included, so the added button exists again
			// when ASP.NET dispatches its Click. The toolbars are loaded before "Toolbar1" is
			// looked up below.
			Editor1.LoadToolbarsFromXml();

			ToolBar toolbar=Editor1.Toolbars["Toolbar1"];

			postbutton = new System.Web.UI.WebControls.Button();
			postbutton.ID="postbutton";
			postbutton.Click+= new System.EventHandler(this.postbutton_Click);
			postbutton.Text = "PostBack";
			postbutton.Style["vertical-align"] = "middle";

			toolbar.Add(  new ToolWebControl( postbutton )  );
		}

		protected override void OnInit(System.EventArgs e)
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
			this.Editor1.PostBack += new PostBackHandler(this.Editor1_PostBack);
			this.Editor1.ToolbarItemRender +=new ToolbarItemRenderHandler(this.Editor1_ToolbarItemRender);
			this.Load += new System.EventHandler(this.Page_Load);
		}




		private void Editor1_ToolbarItemRender(object sender, ToolbarItemRenderEventArgs e)
		{
			
			// The ButtonType check guards the cast to ToolDropDown. The first item's empty Value
			// matches no branch in Editor1_PostBack, so choosing it only updates the log label.
			if ( e.ToolbarItem.ID == "InsertHTML" && e.ToolbarItem.ButtonType==ButtonType.DropDownList )
			{
				//add a new drop down list item
				ToolDropDown dd = (ToolDropDown)e.ToolbarItem;

				DropDownItem item;
				item = new DropDownItem();
				item.Text = "Insert HTML";
				item.Value="";
				dd.DropDownList.Add(item);

				item = new DropDownItem();
				item.Text = "Product Name";
				item.Value="ProductName";
				dd.DropDownList.Add(item);

				item = new DropDownItem();
				item.Text = "Signature";
				item.Value="Signature";
				dd.DropDownList.Add(item);

				item=new DropDownItem();
				item.Text="Company Logo";
				item.Value="CompanyLogo";
				dd.DropDownList.Add(item);
			}
		}

		private void postbutton_Click(object sender, System.EventArgs e)
		{
			lblEventLogs.Text = "PostButton clicked" ;
			Editor1.Text="<br><span style=\"FONT-WEIGHT: bold; COLOR: #0000ff\">PostButton clicked</span><br>";
		}

		private void Editor1_PostBack(object sender,  PostBackEventArgs e)
		{
			if(e.PostBackArgs == "save")
				lblEventLogs.Text="Html Saved" ;
			else if(e.PostBackArgs == "InsertHTML")
			{
				// The selected value is read from the raw form field and HTML-encoded before the
				// label shows it. Each known value replaces the editor text rather than appending
				// to it, and any other value leaves the editor unchanged.
				string value = Request.Form["Editor1InsertHTML"];
                lblEventLogs.Text = "InsertHTML " + Server.HtmlEncode(value);
				if(value=="ProductName")
				{
					Editor1.Text="<br><span style=\"FONT-WEIGHT: bold; COLOR: #0000ff\">RichTextEditor.NET Team</span><br>";
				}
				else if(value=="Signature")
				{
					Editor1.Text="<p><span style=\"FONT-WEIGHT: bold;\"><span style=\"COLOR: #0000ff\">RichTextEditor.NET Team</span><br>Component Development (Design)<br>Example Components Ltd.</span></p><br>";
				}
				else if(value=="CompanyLogo")
				{
					Editor1.Text="<br><img src='logo.gif' alt='Example Components Ltd.'>";
				}
			}
		}
	}
}
