/*
 * Downloads text over HTTP or HTTPS, and parses URL query strings into string dictionaries.
 * GetFileContents accepts only http: and https: paths. The public ParseQueryString overloads check
 * their input and strip one leading '?', then pass the text to the internal overload. That
 * overload fills an HttpQSCollection, whose ToString joins the pairs back together with '&'.
 */
using System;
using System.Net.Http;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Net;

namespace Almetec.Components
{
	sealed class HttpUtility
	{
		public static string GetFileContents(string filePath)
		{
			string presentations = string.Empty;

			// The lowercased copy is used only for the scheme test; the request goes to filePath
			// exactly as given.
			string path = filePath.ToLower();

			// A path that is not HTTP returns the empty string, and so does any exception,
			// including a failed download.
			try
			{
				if (!(path.StartsWith("http:") || path.StartsWith("https:")))
					return presentations;

				// Download file
				using (Stream receiveStream = new HttpClient().GetStreamAsync(filePath).Result)
				{
					using (var streamReader = new StreamReader(receiveStream))
					{
						presentations = streamReader.ReadToEnd();
					}
				}
			}
			catch (Exception ex)
			{
			}

			return presentations;
		}


		public static Dictionary<string, string> ParseQueryString(string query)
		{
			return ParseQueryString(query, Encoding.UTF8);
		}

		public static Dictionary<string, string> ParseQueryString(string query, Encoding encoding)
		{
			if (query == null)
			{
				throw new ArgumentNullException("query");
			}
			if (encoding == null)
			{
				throw new ArgumentNullException("encoding");
			}
			if (query.Length == 0 || (query.Length == 1 && query[0] == '?'))
			{
				//return empty collection
				return new HttpQSCollection();
			}
			if (query[0] == '?')
			{
				query = query.Substring(1);
			}

			HttpQSCollection result = new HttpQSCollection();
			ParseQueryString(query, encoding, result);
			return result;
		}

		internal sealed class HttpQSCollection : Dictionary<string, string>
		{
			public override string ToString()
			{
				if (Count == 0)
					return "";

				StringBuilder sb = new StringBuilder();
				ICollection keys = Keys;

				foreach (string key in keys)
				{
					// Keys and values are written as stored, with no URL-encoding, and the
					// trailing '&' is trimmed below, so {a:1, b:2} gives "a=1&b=2".
					sb.AppendFormat("{0}={1}&", key, this[key]);
				}
				if (sb.Length > 0)
					sb.Length--;

				return sb.ToString();
			}
		}

		internal static void ParseQueryString(string query, Encoding encoding, Dictionary<string, string> result)
		{
			if (query.Length == 0)
				return;
			// HTML entities such as "&amp;" are decoded first, so they act as separators.
			string decoded = WebUtility.HtmlDecode(query);
			int decodedLength = decoded.Length;
			int namePos = 0;
			bool first = true;

			while (namePos <= decodedLength)
			{
				int valuePos = -1, valueEnd = -1;
				// Scans up to the next '&' and remembers only the first '='. For "a=1&b=2" the
				// first pass finds valuePos 2 and valueEnd 3, which gives name "a" and value "1",
				// and the next pass starts at 4.
				for (int q = namePos; q < decodedLength; q++)
				{
					if (valuePos == -1 && decoded[q] == '=')
					{
						valuePos = q + 1;
					}
					else if (decoded[q] == '&')
					{
						valueEnd = q;
						break;
					}
				}

				if (first)
				{
					first = false;
					// Skips another '?' left at the start of the first pair.
					if (decoded[namePos] == '?')
						namePos++;
				}

				string name;
				// A pair without "=" (a bare flag, or the empty text after a trailing "&") gets a
				// null name and is not added.
				if (valuePos == -1)
				{
					name = null;
					valuePos = namePos;
				}
				else
				{
					name = WebUtility.UrlDecode(decoded.Substring(namePos, valuePos - namePos - 1));
				}
				if (valueEnd < 0)
				{
					// The last pair runs to the end of the text and ends the loop.
					namePos = -1;
					valueEnd = decoded.Length;
				}
				else
				{
					namePos = valueEnd + 1;
				}
				string value = WebUtility.UrlDecode(decoded.Substring(valuePos, valueEnd - valuePos));

				// Dictionary.Add throws ArgumentException when a name repeats, as in "a=1&a=2".
				if (name != null)
					result.Add(name, value);
				if (namePos == -1)
					break;
			}
		}
	}
}
