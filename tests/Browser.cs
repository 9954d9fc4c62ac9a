using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using HtmlAgilityPack;
using Xunit;

// The sites share state (the product list, the upload folders, the mail folder): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// Drives a page of the started sites as a browser does: GET it, then post its form back with its fields.
	/// </summary>
	public class Browser
	{
		/// <summary>
		/// Assumes the test output folder sits four levels below the folder that holds src, so
		/// paths like "src/WebDemoRE/upload" resolve from here.
		/// </summary>
		public static readonly string Root = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../.."));
		private static readonly Uri Site = new Uri("http://127.0.0.1:8080/");
		/// <summary>
		/// Each Browser keeps its own cookies, so session state carries from Get to the following
		/// Posts; a new Browser starts a fresh session.
		/// </summary>
		public readonly HttpClient Client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
		private Uri address;
		public HtmlDocument Page;

		/// <summary>
		/// Form fields from names and values; a null value leaves the field out.
		/// </summary>
		public static Dictionary<string, string> Fields(params string[] namesAndValues)
		{
			Dictionary<string, string> fields = new Dictionary<string, string>();
			// Names and values come in pairs; an odd count throws on the missing value.
			for (int i = 0; i < namesAndValues.Length; i += 2)
			{
				fields[namesAndValues[i]] = namesAndValues[i + 1];
			}
			return fields;
		}

		public Browser Get(string path)
		{
			address = new Uri(Site, path);
			Page = Load(Client.GetAsync(address).Result);
			return this;
		}

		/// <summary>
		/// Posts the form as the page holds it, with the given fields changed; target and argument as __doPostBack sets them.
		/// </summary>
		public Browser Post(Dictionary<string, string> fields = null, string target = "", string argument = "", string fileField = null, string fileName = null, byte[] file = null)
		{
			List<KeyValuePair<string, string>> values = new List<KeyValuePair<string, string>>();
			foreach (HtmlNode node in Page.DocumentNode.Descendants().Where(n => n.Attributes.Contains("name")))
			{
				string type = node.GetAttributeValue("type", "text");
				string value;
				if (node.Name == "textarea")
				{
					// A browser drops the line break right after a textarea's opening tag.
					// TrimStart removes every leading CR and then every leading LF, so text that
					// itself starts with blank lines loses them too.
					value = HtmlEntity.DeEntitize(node.InnerHtml).TrimStart('\r').TrimStart('\n');
				}
				else if (node.Name == "select")
				{
					// As a browser does, this posts the selected option, else the first, else "".
					HtmlNode option = node.Descendants("option").FirstOrDefault(o => o.Attributes.Contains("selected")) ?? node.Descendants("option").FirstOrDefault();
					value = option == null ? "" : HtmlEntity.DeEntitize(option.GetAttributeValue("value", ""));
				}
				else if (node.Name != "input" || new[] { "submit", "button", "file", "image" }.Contains(type)
					|| (type == "checkbox" || type == "radio") && !node.Attributes.Contains("checked"))
				{
					continue;
				}
				else
				{
					// A checked checkbox with no value attribute posts "on".
					value = HtmlEntity.DeEntitize(node.GetAttributeValue("value", type == "checkbox" ? "on" : ""));
				}
				values.Add(new KeyValuePair<string, string>(node.GetAttributeValue("name", ""), value));
			}
			fields = fields ?? new Dictionary<string, string>();
			// These are always set, replacing the page's hidden fields; empty strings post as a
			// plain submit.
			fields["__EVENTTARGET"] = target;
			fields["__EVENTARGUMENT"] = argument;
			// Given fields replace the page's fields of the same name, and a null value removes
			// the field altogether.
			values.RemoveAll(v => fields.ContainsKey(v.Key));
			values.AddRange(fields.Where(f => f.Value != null));
			HttpContent content = new FormUrlEncodedContent(values);
			// With a file, every field is sent again as a multipart part, as a form with a
			// multipart enctype sends it.
			if (file != null)
			{
				MultipartFormDataContent multipart = new MultipartFormDataContent();
				foreach (KeyValuePair<string, string> value in values)
				{
					multipart.Add(new StringContent(value.Value), value.Key);
				}
				multipart.Add(new ByteArrayContent(file), fileField, fileName);
				content = multipart;
			}
			// This throws when the page has no form. An empty action resolves to the current
			// address.
			address = new Uri(address, Page.DocumentNode.SelectSingleNode("//form").GetAttributeValue("action", ""));
			Page = Load(Client.PostAsync(address, content).Result);
			return this;
		}

		/// <summary>
		/// Clicks the index-th link or button that shows text, as its __doPostBack call does.
		/// </summary>
		public Browser Click(string text, int index = 0, Dictionary<string, string> fields = null)
		{
			// ElementAt throws when fewer than index + 1 elements show the text.
			HtmlNode node = Page.DocumentNode.Descendants().Where(n => (n.Name == "a" || n.Name == "button") && n.InnerText.Trim() == text).ElementAt(index);
			// When there is no __doPostBack call, the target and argument post empty.
			Match call = Regex.Match(HtmlEntity.DeEntitize(node.GetAttributeValue("href", "") + node.GetAttributeValue("onclick", "")), @"__doPostBack\('([^']*)','([^']*)'\)");
			return Post(fields, call.Groups[1].Value, call.Groups[2].Value);
		}

		private static HtmlDocument Load(HttpResponseMessage response)
		{
			HtmlDocument page = new HtmlDocument();
			// The body is read before the status check so that a failing status shows the error
			// page's text.
			page.LoadHtml(response.Content.ReadAsStringAsync().Result);
			Assert.True(response.IsSuccessStatusCode, page.DocumentNode.InnerText);
			return page;
		}

		public HtmlNode Element(string id)
		{
			return Page.GetElementbyId(id);
		}

		/// <summary>
		/// The text of the element: what a text area holds, or what a label shows.
		/// </summary>
		public string Text(string id)
		{
			return HtmlEntity.DeEntitize(Element(id).InnerHtml).TrimStart('\r').TrimStart('\n');
		}
	}
}
