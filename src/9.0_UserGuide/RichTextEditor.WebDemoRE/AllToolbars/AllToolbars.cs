using System;
using dbAutoTrack.RichTextEditor;

/// <summary>
/// This demo Config All Editor tools in one toolbar
/// </summary>
public class AllToolbars : System.Web.UI.Page
{
	#region Declarations
	protected dbAutoTrack.RichTextEditor.Editor Editor1;
	protected System.Web.UI.WebControls.Label lblNotes1;	
	#endregion
	#region Methods
	/// <summary>
	/// Implements event handler for the <c>System.Web.UI.Control.Load</c> event.
	/// </summary>
	/// <param name="sender">the sender that triggers this event</param>
	/// <param name="e">the event</param>
	private void Page_Load(object sender, System.EventArgs e)
	{
	}
	#region OnInit method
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
		// InitializeComponent runs before base.OnInit, so Page_Load is subscribed to Load before
		// the Init event is raised. Page_Load is empty, so nothing in this class changes Editor1
		// at run time.
		base.OnInit(e);
	}
	#endregion
	private void InitializeComponent()
	{    
		this.Load += new System.EventHandler(this.Page_Load);
	}
	#endregion
}
