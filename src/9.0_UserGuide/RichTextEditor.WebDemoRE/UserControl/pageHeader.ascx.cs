using System;

/// <summary>
/// Summary description for pageHeader.
/// </summary>
public class pageHeader : System.Web.UI.UserControl
{
	#region Methods

	/// <summary>
	/// Handler of web control <c>System.Web.UI.Control.Load</c> event.
	/// </summary>
	/// <param name="sender">the sender that triggers this event.</param>	
	/// <param name="e">the event.</param>
	private void Page_Load(object sender, System.EventArgs e)
	{
	}
	#region OnInit method
	/// <summary>
	/// Raises the <see cref="System.Web.UI.Control.Init"/> event.
	/// </summary>
	/// <param name="e">contain the event data.</param>
	protected override void OnInit(EventArgs e)
	{
		//
		// CODEGEN: This call is required by the ASP.NET Web Form Designer.
		//
		InitializeComponent();
		// InitializeComponent runs before base.OnInit, so the empty Page_Load is attached to Load
		// before Init is raised.
		base.OnInit(e);
	}
	#endregion
	private void InitializeComponent()
	{    
		this.Load += new System.EventHandler(this.Page_Load);
	}
	#endregion
}
