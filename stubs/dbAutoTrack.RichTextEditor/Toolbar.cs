// Stand-in for the toolbar types of the editor control library dbAutoTrack.RichTextEditor,
// written from what the demo pages call; not the maker's code.
using System;
using System.Collections.Generic;
using System.Web.UI;

namespace dbAutoTrack.RichTextEditor
{
	public enum ButtonType
	{
		Button,
		DropDownList
	}

	public enum CommandType
	{
		Bold,
		Italic,
		Underline,
		Zoom,
		Save,
		InsertHTML,
		FileImage,
		FileFlash,
		FileMedia,
		FileAttachment
	}

	public enum CultureSetting
	{
		AutoDetect,
		CultureName
	}

	public delegate void PostBackHandler(object sender, PostBackEventArgs e);

	public delegate void ToolbarItemRenderHandler(object sender, ToolbarItemRenderEventArgs e);

	public class PostBackEventArgs : EventArgs
	{
		public readonly string PostBackArgs;

		public PostBackEventArgs(string postBackArgs)
		{
			PostBackArgs = postBackArgs;
		}
	}

	public class ToolbarItemRenderEventArgs : EventArgs
	{
		public readonly ToolBarItem ToolbarItem;

		public ToolbarItemRenderEventArgs(ToolBarItem toolbarItem)
		{
			ToolbarItem = toolbarItem;
		}
	}

	/// <summary>
	/// The toolbars of an editor; Container is the control that holds their web controls.
	/// </summary>
	public class ToolbarCollection : List<ToolBar>
	{
		public readonly Control Container;

		public ToolbarCollection(Control container)
		{
			Container = container;
		}

		public ToolBar this[string id]
		{
			get { return Find(delegate(ToolBar toolbar) { return toolbar.ID == id; }); }
		}
	}

	public class ToolBar
	{
		public string ID;
		public bool Enabled = true;
		public bool Visible = true;
		public readonly List<ToolBarItem> Items = new List<ToolBarItem>();
		private readonly Control container;

		public ToolBar(Control container)
		{
			this.container = container;
		}

		public void Add(ToolBarItem item)
		{
			Items.Add(item);
			ToolWebControl webControl = item as ToolWebControl;
			if (webControl != null)
			{
				container.Controls.Add(webControl.Control);
			}
		}
	}

	public class MenuImage
	{
		public string FileName;
	}

	public abstract class ToolBarItem
	{
		public string ID;
		public ButtonType ButtonType = ButtonType.Button;
		internal CommandType Command;
		public bool Visible = true;
		public bool Enabled = true;
		public readonly MenuImage MenuImage = new MenuImage();

		/// <summary>
		/// Renders the item of a toolbar of the editor; enabled is false where its toolbar is disabled.
		/// </summary>
		internal abstract void Render(HtmlTextWriter writer, Editor editor, bool enabled);

		protected void RenderImage(HtmlTextWriter writer)
		{
			if (!String.IsNullOrEmpty(MenuImage.FileName))
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Src, MenuImage.FileName);
				writer.AddAttribute(HtmlTextWriterAttribute.Alt, ID);
				writer.RenderBeginTag(HtmlTextWriterTag.Img);
				writer.RenderEndTag();
			}
		}
	}

	public class ToolButton : ToolBarItem
	{
		public ToolButton(string id, CommandType commandType)
		{
			ID = id;
			Command = commandType;
		}

		internal override void Render(HtmlTextWriter writer, Editor editor, bool enabled)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
			writer.AddAttribute(HtmlTextWriterAttribute.Onclick, editor.ClientScript(this));
			if (!enabled || !Enabled)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
			}
			writer.RenderBeginTag(HtmlTextWriterTag.Button);
			RenderImage(writer);
			writer.WriteEncodedText(ID);
			writer.RenderEndTag();
		}
	}

	public class DropDownItem
	{
		public string Text;
		public string Value;

		public DropDownItem()
		{
		}

		public DropDownItem(string text, string value)
		{
			Text = text;
			Value = value;
		}
	}

	public class ToolDropDown : ToolBarItem
	{
		public readonly List<DropDownItem> DropDownList = new List<DropDownItem>();
		public string ClientOnBeforeClickFunction;
		public string ClientOnAfterClickFunction;

		public ToolDropDown(string id, CommandType commandType)
		{
			ID = id;
			Command = commandType;
			ButtonType = ButtonType.DropDownList;
		}

		internal override void Render(HtmlTextWriter writer, Editor editor, bool enabled)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Name, editor.ClientID + ID);
			writer.AddAttribute(HtmlTextWriterAttribute.Onchange, editor.ClientScript(this));
			if (!enabled || !Enabled)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
			}
			writer.RenderBeginTag(HtmlTextWriterTag.Select);
			foreach (DropDownItem item in DropDownList)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Value, item.Value);
				writer.RenderBeginTag(HtmlTextWriterTag.Option);
				writer.WriteEncodedText(item.Text);
				writer.RenderEndTag();
			}
			writer.RenderEndTag();
		}
	}

	public class ToolSeperator : ToolBarItem
	{
		public ToolSeperator(string id)
		{
			ID = id;
		}

		internal override void Render(HtmlTextWriter writer, Editor editor, bool enabled)
		{
			RenderImage(writer);
			if (String.IsNullOrEmpty(MenuImage.FileName))
			{
				writer.Write(" | ");
			}
		}
	}

	public class ToolWebControl : ToolBarItem
	{
		public readonly Control Control;

		public ToolWebControl(Control control)
		{
			ID = control.ID;
			Control = control;
		}

		internal override void Render(HtmlTextWriter writer, Editor editor, bool enabled)
		{
			Control.RenderControl(writer);
		}
	}
}
