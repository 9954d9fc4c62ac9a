using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

/// <summary>
///		Summary description for topNavigation.
///	</summary>
public class topNavigation : System.Web.UI.UserControl
{
	#region Methods
	private void Page_Load(object sender, System.EventArgs e)
	{
	}
	#region OnInit method
	/// <summary>
	///  Raises the <see cref="System.Web.UI.Control.Init"/> event.
	/// </summary>
	/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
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
