/*
 * Web Forms page that fills the editor's InsertHTML drop-down while its toolbar renders. OnInit
 * calls InitializeComponent, which subscribes the render handler and Page_Load. When the handler
 * sees an InsertHTML item of drop-down type, it adds four entries and attaches client-side click
 * scripts.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using dbAutoTrack.RichTextEditor;
using ButtonType = dbAutoTrack.RichTextEditor.ButtonType;

namespace RichTextEditor.WebDemoRE.Events
{
	/// <summary>
	/// Summary description for Event.
	/// </summary>
	public class Event : System.Web.UI.Page
	{
		#region Declarations
		protected System.Web.UI.WebControls.Label lblEventLogs;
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
		/// Subscribes to an event on Editor1, so Editor1 must already exist when OnInit runs.
		/// </summary>
		private void InitializeComponent()
		{    			
			this.Editor1.ToolbarItemRender += new dbAutoTrack.RichTextEditor.ToolbarItemRenderHandler(this.Editor1_ToolbarItemRender);
			this.Load += new System.EventHandler(this.Page_Load);
		}

		private void Editor1_ToolbarItemRender(object sender, ToolbarItemRenderEventArgs e)
		{
			// Every other toolbar item passes through unchanged.
			if((e.ToolbarItem.ID=="InsertHTML")&&(e.ToolbarItem.ButtonType==ButtonType.DropDownList))
			{
				ToolDropDown tbd = (ToolDropDown) e.ToolbarItem;
				// The first entry's Value is empty, and each later entry's Value is an HTML
				// fragment.
				DropDownItem ddi = new DropDownItem();
				ddi.Text="Insert HTML";
				ddi.Value="";
				tbd.DropDownList.Add(ddi);
				// A new DropDownItem is made for each entry, so each Add gets its own object and
				// the entries already added are not changed.
				ddi=new DropDownItem();
				ddi.Text="Product Name";
				ddi.Value="<br><span style='FONT-WEIGHT: bold; COLOR: #0000ff'>RichTextEditor.NET Team</span><br>";
				tbd.DropDownList.Add(ddi);
				ddi=new DropDownItem();
				ddi.Text="Signature";
				ddi.Value="<p><span style='FONT-WEIGHT: bold;'><span style='COLOR: #0000ff'>RichTextEditor.NET Team</span><br>Component Development (Design)<br>Example Company</span></p><br>";
				tbd.DropDownList.Add(ddi);
				ddi=new DropDownItem();
				ddi.Text="Company Logo";
				ddi.Value="<br><img src='logo.gif' alt='Example Company'>";
				tbd.DropDownList.Add(ddi);

				// These strings are client-side script: each logs the event name through
				// AddEventLog and then calls its own handler, so both functions must exist in the
				// page's script.
				tbd.ClientOnBeforeClickFunction="AddEventLog('OnBeforeClick'); OnBeforeClickInsertHTML();";
				tbd.ClientOnAfterClickFunction="AddEventLog('OnAfterClick'); OnAfterClickInsertHTML();";
			}
		}
		#endregion
	}
}
