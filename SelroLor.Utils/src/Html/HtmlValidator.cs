/*
 * Cleans an HTML fragment into a standalone HTML5 page. ValidateAsync keeps only the body content
 * when there is one and drops comments. RemoveEmptyNodes then walks the tree and applies the
 * action ForbidenTags lists for each tag: remove, unwrap, rename through ReplaceTags, or a custom
 * conversion. Custom conversions turn links into text, font into styled spans and images into
 * base64 data URIs, and they turn some tags into spans or divs whose class matches the style block
 * GenerateStyles writes into the new head. RemoveUnwantedTags is a separate stripper that keeps
 * only strong, em, u and text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using HtmlAgilityPack;
using NLog;
using ServiceStack;

namespace SelroLor.Utils.Html
{
	/// <summary>
	/// http://html-cleaner.com/<para></para>
	/// https://www.w3schools.com/html/html5_deprecated.asp
	/// </summary>
	public static class HtmlValidator
	{
		private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Shared factory for replacement nodes; the nodes it creates are inserted into other
		/// documents and never added to this one.
		/// </summary>
		private static readonly HtmlDocument Document = new HtmlDocument();

		private static readonly List<string> NotRemoveEmptyTags =
			new List<string> {"br", "hr", "img", "tr", "td", "th", "wbr"};

		/// <summary>
		/// Maps a tag name to a CSS rule. GenerateStyles turns each pair into a class selector, and
		/// HandleGenericCustomAction puts the old tag name into the class, so a converted small
		/// picks up .small{font-size: smaller}.
		/// </summary>
		private static readonly Dictionary<string, string> CssBuilder =
			new Dictionary<string, string>
				{{"tt", "font-family:'Lucida Console', monospace"}, {"small", "font-size: smaller"}, {"center", "text-align: center"}};

		/// <summary>
		/// Tags missing here are kept, and only their children are visited. Every Replace entry
		/// needs a ReplaceTags mapping and every Custom entry a case in HandleTagWithCustomAction;
		/// both hold for the current lists.
		/// </summary>
		private static readonly Dictionary<string, HtmlValidationOptions> ForbidenTags =
			new Dictionary<string, HtmlValidationOptions>
			{
				{"a", HtmlValidationOptions.Custom},
				{"acronym", HtmlValidationOptions.Replace},
				{"applet", HtmlValidationOptions.RemoveAll},
				{"area", HtmlValidationOptions.RemoveAll},
				{"article", HtmlValidationOptions.Replace},
				{"audio", HtmlValidationOptions.RemoveAll},
				{"base", HtmlValidationOptions.RemoveAll},
				{"basefont", HtmlValidationOptions.RemoveAll},
				{"big", HtmlValidationOptions.RemoveAll},
				{"button", HtmlValidationOptions.RemoveAll},
				{"canvas", HtmlValidationOptions.RemoveAll},
				{"center", HtmlValidationOptions.Custom},
				{"colgroup", HtmlValidationOptions.RemoveAll},
				{"data", HtmlValidationOptions.KeepContent},
				{"datalist", HtmlValidationOptions.RemoveAll},
				{"dialog", HtmlValidationOptions.RemoveAll},
				{"dir", HtmlValidationOptions.Replace},
				{"embed", HtmlValidationOptions.RemoveAll},
				{"fieldset", HtmlValidationOptions.RemoveAll},
				{"figcaption", HtmlValidationOptions.RemoveAll},
				{"figure", HtmlValidationOptions.Replace},
				{"font", HtmlValidationOptions.Custom},
				{"form", HtmlValidationOptions.RemoveAll},
				{"frameset", HtmlValidationOptions.RemoveAll},
				{"iframe", HtmlValidationOptions.RemoveAll},
				{"img", HtmlValidationOptions.Custom},
				{"input", HtmlValidationOptions.RemoveAll},
				{"keygen", HtmlValidationOptions.RemoveAll},
				{"label", HtmlValidationOptions.Replace},
				{"map", HtmlValidationOptions.RemoveAll},
				{"menu", HtmlValidationOptions.RemoveAll},
				{"meter", HtmlValidationOptions.RemoveAll},
				{"nav", HtmlValidationOptions.RemoveAll},
				{"noscript", HtmlValidationOptions.RemoveAll},
				{"object", HtmlValidationOptions.RemoveAll},
				{"output", HtmlValidationOptions.RemoveAll},
				{"picture", HtmlValidationOptions.RemoveAll},
				{"progress", HtmlValidationOptions.RemoveAll},
				{"script", HtmlValidationOptions.RemoveAll},
				{"section", HtmlValidationOptions.Replace},
				{"select", HtmlValidationOptions.RemoveAll},
				{"small", HtmlValidationOptions.Custom},
				{"strike", HtmlValidationOptions.Replace},
				{"style", HtmlValidationOptions.Custom},
				{"textarea", HtmlValidationOptions.RemoveAll},
				{"title", HtmlValidationOptions.Replace},
				{"tt", HtmlValidationOptions.Custom},
				{"video", HtmlValidationOptions.RemoveAll},
			};

		private static readonly Dictionary<string, string> ReplaceTags =
			new Dictionary<string, string>
			{
				{"acronym", "abbr"},
				{"article", "div"},
				{"dir", "ul"},
				{"figure", "div"},
				{"label", "span"},
				{"section", "div"},
				{"strike", "s"},
				{"title", "h1"}
			};


		/// <summary>
		/// The pattern is not anchored, so any src containing a part like
		/// data:image/png;base64,AAAA counts as a data URI.
		/// </summary>
		private static bool TestDataUri(string stringToTest) =>
			DataUriRegex.Match(stringToTest).Success;

		/// <summary>
		/// An absolute Windows path such as C:\pics\a.png also parses as a file URI, so it takes
		/// this branch.
		/// </summary>
		private static bool TestDriveUri(string stringToTest) => Uri.TryCreate(stringToTest, UriKind.Absolute, out var uri) && uri.Scheme == Uri.UriSchemeFile;

		private static bool TestFtpUri(string stringToTest) => Uri.TryCreate(stringToTest, UriKind.Absolute, out var uri) && uri.Scheme == Uri.UriSchemeFtp;

		private static bool TestHttpUri(string stringToTest) => Uri.TryCreate(stringToTest, UriKind.Absolute, out var uri)
		                                                        && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);

		private static readonly Regex DataUriRegex = new Regex(@"data:(?<mime>[\w/\-\.]+);(?<encoding>\w+),(?<data>.*)", RegexOptions.Compiled);

		/// <summary>
		/// Blocks on the async version; exceptions surface wrapped in an AggregateException.
		/// </summary>
		public static string Validate(string input) => ValidateAsync(input).Result;

		public static async Task<string> ValidateAsync(string input)
		{
			var document = new HtmlDocument();
			document.LoadHtml(input);
			// When the input has a body element only its inner HTML survives, so head content such
			// as title or styles is dropped; otherwise the whole input is reparsed into the same
			// document.
			var body = document.DocumentNode.SelectSingleNode("//body")?.InnerHtml ?? input;
			document.LoadHtml(body);
			var comments = document.DocumentNode.SelectNodes("//comment()");

			if (comments != null)
			{
				foreach (var comment in comments)
				{
					// RemoveHtmlComment nodes
					comment.ParentNode.RemoveChild(comment);
				}
			}

			RemoveEmptyNodes(document.DocumentNode);

			// Declaration
			var declaration = HtmlNode.CreateNode("<!DOCTYPE html>");
			var html = HtmlNode.CreateNode("<html><head></head><body></body></html>");
			var charset = HtmlNode.CreateNode("<meta charset=\"utf-8\">");
			var style = HtmlNode.CreateNode("<style>" + GenerateStyles() + "</style>");
			var finalDocument = new HtmlDocument();
			finalDocument.DocumentNode.AppendChild(html);
			var htmlNode = finalDocument.DocumentNode.SelectSingleNode("/html");
			finalDocument.DocumentNode.InsertBefore(declaration, htmlNode);
			var head = finalDocument.DocumentNode.SelectSingleNode("/html/head");
			head.AppendChild(charset);

			head.AppendChild(style);
			var bodyNode = finalDocument.DocumentNode.SelectSingleNode("/html/body");
			bodyNode.AppendChild(document.DocumentNode);
			// Fixed one-second pause, so every call takes at least a second before the page is
			// returned.
			await Task.Delay(1000).ConfigureAwait(false);
			return finalDocument.DocumentNode.OuterHtml;
		}

		/// <summary>
		/// Concatenates one class rule per CssBuilder entry with no separators, e.g.
		/// .center{text-align: center}.
		/// </summary>
		internal static string GenerateStyles()
		{
			var css = string.Empty;

			foreach (var pair in CssBuilder)
			{
				css += "." + pair.Key + "{" + pair.Value + "}";
			}

			return css;
		}

		/// <summary>
		/// A listed node is handed to its handler and the method returns; except for removals, the
		/// handlers visit the replacement's children themselves. An unlisted node recurses into its
		/// children. Children are walked from the last index down because a handler may remove or
		/// replace the child at i, which leaves lower indexes unchanged.
		/// </summary>
		internal static void RemoveEmptyNodes(HtmlNode containerNode)
		{
			if (ForbidenTags.ContainsKey(containerNode.Name))
			{
				ForbidenTags.TryGetValue(containerNode.Name, out var option);

				switch (option)
				{
					case HtmlValidationOptions.RemoveAll:
						containerNode.Remove();
						break;

					case HtmlValidationOptions.KeepContent:
						RemoveTagKeepContent(containerNode);
						break;

					case HtmlValidationOptions.Replace:
						ReplaceTag(containerNode);
						break;

					case HtmlValidationOptions.Custom:
						HandleTagWithCustomAction(containerNode);
						break;

					default:
						throw new ArgumentOutOfRangeException();
				}

				return;
			}

			for (var i = containerNode.ChildNodes.Count - 1; i >= 0; i--)
			{
				RemoveEmptyNodes(containerNode.ChildNodes[i]);
			}
		}

		/// <summary>
		/// Children are cleaned first, then the tag is removed with keepGrandChildren set, which
		/// leaves its cleaned children in its place.
		/// </summary>
		private static void RemoveTagKeepContent(HtmlNode containerNode)
		{
			for (var i = containerNode.ChildNodes.Count - 1; i >= 0; i--)
			{
				RemoveEmptyNodes(containerNode.ChildNodes[i]);
			}

			containerNode.ParentNode.RemoveChild(containerNode, true);
		}

		/// <summary>
		/// A name missing from ReplaceTags leaves repTag null, so this must only run for Replace
		/// entries. For example, strike becomes s with the same attributes and content.
		/// </summary>
		private static void ReplaceTag(HtmlNode containerNode)
		{
			ReplaceTags.TryGetValue(containerNode.Name, out var repTag);
			var newNode = Document.CreateElement(repTag);
			newNode.AppendChildren(containerNode.ChildNodes);
			newNode.InnerHtml = containerNode.InnerHtml;

			foreach (var attribute in containerNode.Attributes)
			{
				newNode.SetAttributeValue(attribute.Name, attribute.Value);
			}

			for (var i = newNode.ChildNodes.Count - 1; i >= 0; i--)
			{
				RemoveEmptyNodes(newNode.ChildNodes[i]);
			}

			containerNode.ParentNode.ReplaceChild(newNode, containerNode);
		}

		/// <summary>
		/// Names without a case fall through and leave the node unchanged; style is removed
		/// together with its content.
		/// </summary>
		private static void HandleTagWithCustomAction(HtmlNode containerNode)
		{
			switch (containerNode.Name)
			{
				case "a":
					HandleLinkCustomAction(containerNode);
					break;
				case "center":
					HandleGenericCustomAction(containerNode, "div");
					break;
				case "font":
					HandleFontCustomAction(containerNode);
					break;
				case "img":
					HandleImageCustomAction(containerNode);
					break;
				case "small":
					HandleGenericCustomAction(containerNode, "span");
					break;
				case "tt":
					HandleGenericCustomAction(containerNode, "span");
					break;
				case "style":
					containerNode.Remove();
					break;
			}
		}

		/// <summary>
		/// Creates a HtmlNode that represents an embedded IMG node.
		/// </summary>
		/// <param name="image">The image to use for the data stream.</param>
		/// <param name="oldImageNode">The original non-embedded image HtmlNode.</param>
		/// <returns>A HtmlNode that represents an embedded IMG node.</returns>
		public static HtmlNode CreateImgNode(Image image, HtmlNode oldImageNode)
		{
			//original format
			var format = image.RawFormat;

			//finding the image's mimetype
			var codec = ImageCodecInfo.GetImageDecoders().First(c => c.FormatID == format.Guid);
			// MIME type of the decoder whose format matches the image, e.g. image/png; First
			// throws if no decoder matches.
			var mime = codec.MimeType;

			using (var ms = new MemoryStream())
			{
				image.Save(ms, format); //saving the image into the memory stream using the original format
				// The new element is created in the old node's document and gets the old
				// attributes first, so the src set next overwrites the original one.
				var node = oldImageNode.OwnerDocument.CreateElement("img");

				//add all img attributes
				foreach (var att in oldImageNode.Attributes)
					node.Attributes.Add(att);

				//create the src attribute value
				node.SetAttributeValue("src", $@"data:{mime};base64," + Convert.ToBase64String(ms.ToArray()));
				return node;
			}
		}

		/// <summary>
		/// The outcome depends on src. A missing src removes the img, and a data URI is left as is.
		/// A file path or an http/https URL is loaded and inlined. FTP and anything else, such as a
		/// relative URL, load nothing, so the img is removed. Load errors are logged and also lead
		/// to removal.
		/// </summary>
		private static void HandleImageCustomAction(HtmlNode containerNode)
		{
			var imgSource = containerNode.GetAttributeValue("src", null);
			Image image = null;

			if (imgSource == null)
			{
				containerNode.Remove();
				return;
			}

			if (TestDataUri(imgSource)) return;
			if (TestDriveUri(imgSource))
			{
				try
				{
					image = Image.FromFile(imgSource);
				}
				catch (Exception e)
				{
					Logger?.Error(e);
				}
			}
			else if (TestFtpUri(imgSource))
			{
			}
			else if (TestHttpUri(imgSource))
			{
				try
				{
					using (var client = new WebClient())
					{
						using (var stream = client.OpenRead(imgSource))
						{
							if (stream != null) image = Image.FromStream(stream);
						}
					}
				}
				catch (Exception e)
				{
					Logger?.Error(e);
				}
			}

			if (image != null)
			{
				containerNode.ParentNode.ReplaceChild(CreateImgNode(image, containerNode), containerNode);
			}
			else
			{
				containerNode.Remove();
			}
		}

		/// <summary>
		/// Converts font to a span whose inline style comes from face, color and size; face="Times
		/// New Roman" color="red" gives font-family:'Times New Roman';color:red;. Sizes for which
		/// IsInt is true get px appended and others are copied as written. With none of the three
		/// the span gets no style, and other attributes are not carried over.
		/// </summary>
		private static void HandleFontCustomAction(HtmlNode containerNode)
		{
			var newContainerNode = Document.CreateElement("span");
			newContainerNode.AppendChildren(containerNode.ChildNodes);
			newContainerNode.InnerHtml = containerNode.InnerHtml;
			// inline css rules: font-family, font-size, color

			var fontFamily = containerNode.Attributes.FirstOrDefault(x => x.Name == "face")?.Value;
			var color = containerNode.Attributes.FirstOrDefault(x => x.Name == "color")?.Value;
			var fontSize = containerNode.Attributes.FirstOrDefault(x => x.Name == "size")?.Value;

			var style =
				(fontFamily == null ? "" : "font-family:" + (fontFamily.Contains(" ") ? "'" + fontFamily + "'" : fontFamily) + ";")
				+ (color == null ? "" : "color:" + color + ";")
				+ (fontSize == null ? "" : "font-size:" + (fontSize.IsInt() ? fontSize + "px" : fontSize) + ";");

			if (!string.IsNullOrEmpty(style))
			{
				newContainerNode.SetAttributeValue("style", style);
			}

			for (var i = newContainerNode.ChildNodes.Count - 1; i >= 0; i--)
			{
				RemoveEmptyNodes(newContainerNode.ChildNodes[i]);
			}

			containerNode.ParentNode.ReplaceChild(newContainerNode, containerNode);
		}

		/// <summary>
		/// Renames the tag, copies its attributes and prefixes the class with the old tag name.
		/// &lt;small class="x"&gt;t&lt;/small&gt; becomes &lt;span class="small
		/// x"&gt;t&lt;/span&gt;; without a class the value is "small " with a trailing space.
		/// </summary>
		private static void HandleGenericCustomAction(HtmlNode containerNode, string replaceContainerNode)
		{
			var newContainerNode = Document.CreateElement(replaceContainerNode);
			var prevClassName = containerNode.Name;
			newContainerNode.AppendChildren(containerNode.ChildNodes);
			newContainerNode.InnerHtml = containerNode.InnerHtml;

			foreach (var att in containerNode.Attributes)
			{
				newContainerNode.SetAttributeValue(att.Name, att.Value);
			}

			var className = newContainerNode.Attributes.FirstOrDefault(x => x.Name == "class")?.Value ?? string.Empty;

			newContainerNode.SetAttributeValue("class", prevClassName + " " + className);

			for (var i = newContainerNode.ChildNodes.Count - 1; i >= 0; i--)
			{
				RemoveEmptyNodes(newContainerNode.ChildNodes[i]);
			}

			containerNode.ParentNode.ReplaceChild(newContainerNode, containerNode);
		}

		/// <summary>
		/// Replaces the link with plain text followed by its href in parentheses. &lt;a
		/// href="/home"&gt;Home&lt;/a&gt; becomes Home (/home), and a missing href gives Home ().
		/// </summary>
		private static void HandleLinkCustomAction(HtmlNode containerNode)
		{
			var text = containerNode.InnerText;
			var link = containerNode.GetAttributeValue("href", "");
			var newNode = Document.CreateTextNode(text + " (" + link + ")");

			for (var i = newNode.ChildNodes.Count - 1; i >= 0; i--)
			{
				RemoveEmptyNodes(newNode.ChildNodes[i]);
			}

			containerNode.ParentNode.ReplaceChild(newNode, containerNode);
		}

		/// <summary>
		/// For any element other than strong, em and u, its element and text children are inserted
		/// before it and queued, and then the element is removed. So &lt;p&gt;a
		/// &lt;b&gt;b&lt;/b&gt;&lt;/p&gt; becomes a b. Comments inside removed elements go with
		/// them, and null or empty input gives an empty string.
		/// </summary>
		internal static string RemoveUnwantedTags(string data)
		{
			if (string.IsNullOrEmpty(data)) return string.Empty;

			var document = new HtmlDocument();
			document.LoadHtml(data);

			var acceptable = new[] {"strong", "em", "u"}; //include whatever tags you want to keep

			var nodes = new Queue<HtmlNode>(document.DocumentNode.SelectNodes("./*|./text()"));

			//Breadth-first treeversal in order to cover all child nodes
			while (nodes.Count > 0)
			{
				var node = nodes.Dequeue();
				var parentNode = node.ParentNode;

				if (!acceptable.Contains(node.Name) && node.Name != "#text")
				{
					var childNodes = node.SelectNodes("./*|./text()");

					//If node has childs then we need to keep them and process those child tags
					if (childNodes != null)
					{
						foreach (var child in childNodes)
						{
							nodes.Enqueue(child);
							parentNode.InsertBefore(child, node);
						}
					}

					parentNode.RemoveChild(node);
				}
			}

			return document.DocumentNode.InnerHtml;
		}
	}
}
