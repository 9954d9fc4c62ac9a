using System;
using dbAutoTrack.RichTextEditor;

namespace RichTextEditor.WebDemoRE.WordCountAndLimitMode
{
	/// <summary>
	/// This demo explains how to display word count, character count informations in editor, and limit input contents length by words or characters. 
	/// </summary>
	public class WordCountAndLimit : System.Web.UI.Page
	{
		#region Declarations
		protected dbAutoTrack.RichTextEditor.Editor Editor1;
		protected System.Web.UI.WebControls.CheckBox cbxShowCharCount;
		protected System.Web.UI.WebControls.TextBox tbxCharLimit;
		protected System.Web.UI.WebControls.TextBox tbxWordLimit;
		protected System.Web.UI.WebControls.Button cbUpdateEditor;
		protected System.Web.UI.WebControls.CheckBox cbxShowWordCount;
		#endregion

		#region Methods

		/// <summary>
		/// Implements event handler for the <c>System.Web.UI.Control.Load</c> event.
		/// </summary>
		/// <param name="sender">the sender that triggers this event.</param>
		/// <param name="e">the event.</param>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// The settings are applied on every load, so the limits follow the text boxes on each
			// postback. The button click then applies them a second time.
			SetEditor();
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
			base.OnInit(e);
		}
		#endregion
		private void InitializeComponent()
		{    
			this.cbUpdateEditor.Click += new System.EventHandler(this.cbUpdateEditor_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		/// <summary>
		/// Implements event handler for the button <c>System.Web.UI.WebControls.Button.Click</c> event.
		/// </summary>
		/// <param name="sender">the sender that triggers this event.</param>
		/// <param name="e">the event.</param>
		private void cbUpdateEditor_Click(object sender, System.EventArgs e)
		{
			SetEditor();
		}

		/// <summary>
		/// Set editor.
		/// </summary>
		private void SetEditor()
		{
			// The defaults of 500 characters and 200 words apply when a box is empty, is not a
			// whole number (e.g. "abc" or "12.5"), or is outside Int32 range. A negative number
			// such as "-5" parses and is used as it stands.
			int charLimit=500;
			int wordLimit=200;
			try
			{
				charLimit=Int32.Parse(tbxCharLimit.Text);
			}
			catch(Exception)
			{
				charLimit=500;
			}
			try
			{
				wordLimit=Int32.Parse(tbxWordLimit.Text);
			}
			catch(Exception)
			{
				wordLimit=200;				
			}
			Editor1.MaxCharLimit=charLimit;
			Editor1.MaxWordLimit=wordLimit;

			////set editor to display charater count or not

			if(cbxShowCharCount.Checked==true)
			{
				// Both display flags are written on every call, so unchecking a box turns that
				// count off again.
				Editor1.DisplayCharCount=true;
			}
			else
			{
				Editor1.DisplayCharCount=false;
			}

			////set editor to display word count or not
			if(cbxShowWordCount.Checked==true)
			{
				Editor1.DisplayWordCount=true;
			}
			else
			{
				Editor1.DisplayWordCount=false;
			}
		}
	}
}
