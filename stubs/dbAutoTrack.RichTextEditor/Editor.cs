// Stand-in for the Editor control of the editor control library dbAutoTrack.RichTextEditor,
// written from what the demo pages call; not the maker's code. The real editor's browser-side
// renderer (formatting, its own screens) is not rebuilt: the text is edited as HTML in a text area.
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using HtmlAgilityPack;

namespace dbAutoTrack.RichTextEditor
{
	public partial class Editor : TextBox, IPostBackEventHandler
	{
		public event PostBackHandler PostBack;
		public event ToolbarItemRenderHandler ToolbarItemRender;
		public readonly ToolbarCollection Toolbars;
		private bool toolbarsLoaded;
		private string refusal;

		public Editor()
		{
			TextMode = TextBoxMode.MultiLine;
			Toolbars = new ToolbarCollection(this);
		}

		#region Properties
		public string CssLinked
		{
			get { return (string) ViewState["CssLinked"] ?? ""; }
			set { ViewState["CssLinked"] = value; }
		}

		public string CssInLine
		{
			get { return (string) ViewState["CssInLine"] ?? ""; }
			set { ViewState["CssInLine"] = value; }
		}

		public string UploaderSetting
		{
			get { return (string) ViewState["UploaderSetting"] ?? ""; }
			set { ViewState["UploaderSetting"] = value; }
		}

		public string CultureName
		{
			get { return (string) ViewState["CultureName"] ?? ""; }
			set { ViewState["CultureName"] = value; }
		}

		public CultureSetting CultureSetting
		{
			get { return (CultureSetting) (ViewState["CultureSetting"] ?? CultureSetting.AutoDetect); }
			set { ViewState["CultureSetting"] = value; }
		}

		public string Theme
		{
			get { return (string) ViewState["Theme"] ?? ""; }
			set { ViewState["Theme"] = value; }
		}

		public bool UseRelativeURL
		{
			get { return (bool) (ViewState["UseRelativeURL"] ?? true); }
			set { ViewState["UseRelativeURL"] = value; }
		}

		public int MaxCharLimit
		{
			get { return (int) (ViewState["MaxCharLimit"] ?? 0); }
			set { ViewState["MaxCharLimit"] = value; }
		}

		public int MaxWordLimit
		{
			get { return (int) (ViewState["MaxWordLimit"] ?? 0); }
			set { ViewState["MaxWordLimit"] = value; }
		}

		public bool DisplayCharCount
		{
			get { return (bool) (ViewState["DisplayCharCount"] ?? false); }
			set { ViewState["DisplayCharCount"] = value; }
		}

		public bool DisplayWordCount
		{
			get { return (bool) (ViewState["DisplayWordCount"] ?? false); }
			set { ViewState["DisplayWordCount"] = value; }
		}
		#endregion

		#region Text
		/// <summary>
		/// The HTML, its src and href URLs made relative (UseRelativeURL) or absolute against the page's URL.
		/// </summary>
		public override string Text
		{
			get { return RewriteURLs(base.Text); }
			set { base.Text = value; }
		}

		public string GetPlainText
		{
			get { return PlainText(Text); }
		}

		public string GetXHTML
		{
			get
			{
				HtmlDocument document = new HtmlDocument();
				document.OptionWriteEmptyNodes = true;
				document.OptionAutoCloseOnEnd = true;
				document.OptionFixNestedTags = true;
				document.GlobalAttributeValueQuote = AttributeValueQuote.DoubleQuote;
				document.LoadHtml(Text);
				return document.DocumentNode.OuterHtml;
			}
		}

		public void LoadHtml(string path)
		{
			Text = File.ReadAllText(path);
		}

		private static string PlainText(string html)
		{
			HtmlDocument document = new HtmlDocument();
			document.LoadHtml(html ?? "");
			foreach (HtmlNode node in document.DocumentNode.Descendants().Where(n => n.Name == "br" || n.Name == "p").ToList())
			{
				node.AppendChild(document.CreateTextNode("\n"));
			}
			return HtmlEntity.DeEntitize(document.DocumentNode.InnerText).Trim();
		}

		private string RewriteURLs(string html)
		{
			if (Context == null || String.IsNullOrEmpty(html))
			{
				return html;
			}
			Uri page = Context.Request.Url;
			HtmlDocument document = new HtmlDocument();
			document.LoadHtml(html);
			bool changed = false;
			foreach (HtmlAttribute attribute in document.DocumentNode.Descendants().SelectMany(n => n.Attributes).Where(a => a.Name == "src" || a.Name == "href").ToList())
			{
				Uri url;
				if (!Uri.TryCreate(page, attribute.Value, out url))
				{
					continue;
				}
				string value = attribute.Value;
				if (UseRelativeURL && url.Scheme == page.Scheme && url.Authority == page.Authority)
				{
					value = page.MakeRelativeUri(url).OriginalString;
				}
				else if (!UseRelativeURL)
				{
					value = url.AbsoluteUri;
				}
				changed |= value != attribute.Value;
				attribute.Value = value;
			}
			return changed ? document.DocumentNode.OuterHtml : html;
		}
		#endregion

		#region Toolbars
		/// <summary>
		/// Loads the toolbars of the XML definition, in place of those loaded before.
		/// </summary>
		public void LoadToolbarsFromXml()
		{
			Toolbars.Clear();
			LoadDefaultToolbars();
		}

		private void LoadDefaultToolbars()
		{
			toolbarsLoaded = true;
			XmlDocument definition = new XmlDocument();
			using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Toolbars.xml"))
			{
				definition.Load(stream);
			}
			int index = 0;
			foreach (XmlElement element in definition.DocumentElement.ChildNodes.OfType<XmlElement>())
			{
				ToolBar toolbar = new ToolBar(this);
				toolbar.ID = element.GetAttribute("id");
				foreach (XmlElement item in element.ChildNodes.OfType<XmlElement>())
				{
					CommandType command = (CommandType) Enum.Parse(typeof(CommandType), item.GetAttribute("command"));
					if (item.Name == "dropdown")
					{
						toolbar.Add(new ToolDropDown(item.GetAttribute("id"), command));
					}
					else
					{
						toolbar.Add(new ToolButton(item.GetAttribute("id"), command));
					}
				}
				Toolbars.Insert(index++, toolbar);
			}
		}

		/// <summary>
		/// What choosing the item runs in the browser: its functions and command, then a postback where the page listens.
		/// </summary>
		internal string ClientScript(ToolBarItem item)
		{
			if (item.Command.ToString().StartsWith("File"))
			{
				return Page.ClientScript.GetPostBackEventReference(this, "open:" + item.Command);
			}
			string script = "";
			if (item.Command == CommandType.InsertHTML)
			{
				script = "var t=document.getElementById('" + ClientID + "');t.setRangeText(this.value,t.selectionStart,t.selectionEnd,'end');";
			}
			ToolDropDown dropDown = item as ToolDropDown;
			if (dropDown != null)
			{
				script = dropDown.ClientOnBeforeClickFunction + ";" + script + dropDown.ClientOnAfterClickFunction + ";";
			}
			if (PostBack != null)
			{
				script += Page.ClientScript.GetPostBackEventReference(this, item.ID);
			}
			return script;
		}
		#endregion

		#region Postback
		protected override bool LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			string plainText = PlainText(postCollection[postDataKey]);
			if (MaxWordLimit > 0 && CountWords(plainText) > MaxWordLimit)
			{
				refusal = "Refused: more than " + MaxWordLimit + " words";
			}
			else if (MaxCharLimit > 0 && plainText.Length > MaxCharLimit)
			{
				refusal = "Refused: more than " + MaxCharLimit + " characters";
			}
			return refusal == null && base.LoadPostData(postDataKey, postCollection);
		}

		private static int CountWords(string plainText)
		{
			return plainText.Split((char[]) null, StringSplitOptions.RemoveEmptyEntries).Length;
		}

		public void RaisePostBackEvent(string eventArgument)
		{
			int colon = eventArgument.IndexOf(':');
			if (UploaderType != null && colon > 0)
			{
				FileAction(eventArgument.Substring(0, colon), eventArgument.Substring(colon + 1));
			}
			else if (PostBack != null)
			{
				PostBack(this, new PostBackEventArgs(eventArgument));
			}
		}
		#endregion

		#region Rendering
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			if (!toolbarsLoaded)
			{
				LoadDefaultToolbars();
			}
			if (UploaderType != null)
			{
				AddFileButtons();
				Page.Form.Enctype = FileCommand != null ? "multipart/form-data" : null;
			}
			foreach (ToolBarItem item in Toolbars.Where(t => t.Visible).SelectMany(t => t.Items))
			{
				if (ToolbarItemRender != null)
				{
					ToolbarItemRender(this, new ToolbarItemRenderEventArgs(item));
				}
			}
		}

		/// <summary>
		/// The language of the editor: CultureName, or under AutoDetect the browser's first language.
		/// </summary>
		private string Language
		{
			get
			{
				if (CultureSetting == CultureSetting.CultureName)
				{
					return CultureName;
				}
				string[] languages = Context.Request.UserLanguages;
				return languages != null && languages.Length > 0 ? languages[0].Split(';')[0] : CultureInfo.CurrentUICulture.Name;
			}
		}

		protected override void Render(HtmlTextWriter writer)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Class, Theme);
			writer.AddAttribute("lang", Language);
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			foreach (string css in CssLinked.Split(new char[] {'|'}, StringSplitOptions.RemoveEmptyEntries))
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Rel, "stylesheet");
				writer.AddAttribute(HtmlTextWriterAttribute.Href, css);
				writer.RenderBeginTag(HtmlTextWriterTag.Link);
				writer.RenderEndTag();
			}
			if (CssInLine != "")
			{
				writer.RenderBeginTag(HtmlTextWriterTag.Style);
				writer.Write(CssInLine.Replace('|', '\n'));
				writer.RenderEndTag();
			}
			foreach (ToolBar toolbar in Toolbars.Where(t => t.Visible && !ReadOnly))
			{
				writer.RenderBeginTag(HtmlTextWriterTag.Div);
				foreach (ToolBarItem item in toolbar.Items.Where(i => i.Visible))
				{
					item.Render(writer, this, toolbar.Enabled);
				}
				writer.RenderEndTag();
			}
			Attributes["lang"] = Language;
			int indent = writer.Indent;
			writer.Indent = 0;
			base.Render(writer);
			writer.Indent = indent;
			if (DisplayWordCount || DisplayCharCount || refusal != null)
			{
				string plainText = GetPlainText;
				writer.RenderBeginTag(HtmlTextWriterTag.Div);
				writer.Write((DisplayWordCount ? "Words: " + CountWords(plainText) + "/" + MaxWordLimit + " " : "")
					+ (DisplayCharCount ? "Characters: " + plainText.Length + "/" + MaxCharLimit + " " : "") + refusal);
				writer.RenderEndTag();
			}
			if (FileCommand != null)
			{
				RenderFileBrowser(writer);
			}
			writer.RenderEndTag();
		}
		#endregion
	}
}
