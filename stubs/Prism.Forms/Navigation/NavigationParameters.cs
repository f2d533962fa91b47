// Stand-in for Prism.Navigation.INavigationParameters and NavigationParameters (Prism.Forms 7.1):
// an ordered list of key/value pairs, keys compared ordinally, a missing key reads as null.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace Prism.Navigation
{
    /// <summary>
    /// Prism's INavigationParameters also offers Add, GetValue&lt;T&gt;, GetValues&lt;T&gt;,
    /// TryGetValue and Keys; this interface lacks them.
    /// </summary>
    public interface INavigationParameters : IEnumerable<KeyValuePair<string, object>>
    {
        bool ContainsKey(string key);
        int Count { get; }
        object this[string key] { get; }
    }

    public class NavigationParameters : INavigationParameters
    {
        readonly List<KeyValuePair<string, object>> _entries = new List<KeyValuePair<string, object>>();

        public NavigationParameters() { }

        /// <summary>Reads a query string such as "?message=BookingPage&amp;id=3".</summary>
        public NavigationParameters(string query)
        {
            if (string.IsNullOrWhiteSpace(query)) return;
            foreach (var pair in query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var i = pair.IndexOf('=');
                var key = WebUtility.UrlDecode(i < 0 ? pair : pair.Substring(0, i));
                Add(key, i < 0 ? null : WebUtility.UrlDecode(pair.Substring(i + 1)));
            }
        }

        public object this[string key] => _entries.FirstOrDefault(e => string.Equals(e.Key, key, StringComparison.Ordinal)).Value;

        public int Count => _entries.Count;

        public void Add(string key, object value) => _entries.Add(new KeyValuePair<string, object>(key, value));

        public bool ContainsKey(string key) => _entries.Any(e => string.Equals(e.Key, key, StringComparison.Ordinal));

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => _entries.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
