/*
 * Escapes and unescapes XML text by passing it through a throwaway element's InnerText and
 * InnerXml, so unescaping parses its input as markup.
 */
using System;
using System.Xml;

namespace SelroLor.Utils.Extensions
{
	public static class StringExtensions
	{
		public static string EscapeXml(this string unescaped)
		{
			var doc = new XmlDocument();
			var node = doc.CreateElement("root");
			node.InnerText = unescaped;
			return node.InnerXml;
		}

		public static string UnescapeXml(this string escaped)
		{
			var doc = new XmlDocument();
			var node = doc.CreateElement("root");
			node.InnerXml = escaped;
			return node.InnerText;
		}

		public static bool ContainsCaseInsensitive(this string source, string toSearch)
		{
			// A null source yields false because comparing a null int? with 0 is false.
			return source?.IndexOf(toSearch, StringComparison.CurrentCultureIgnoreCase) >= 0;
		}
	}
}
