// STAND-IN for System.DirectoryServices (Active Directory over LDAP), which these machines cannot have:
// Mono's own assembly returns every attribute as a string, where the console casts userAccountControl
// to int and objectSid to byte[]. This one holds only the members that the console calls. It reads the
// directory from a data file in LDIF form (one entry per "dn:" block, "attribute: value" lines; the
// entry with an empty dn is rootDSE), whose place is the setting SK_DIRECTORY (an environment variable),
// evaluates the searcher's LDAP filter on it, and returns values typed as AD does: objectSid as the
// binary SID, integer attributes as int, the rest as strings.
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace System.DirectoryServices
{
    /// <summary>One directory entry: its distinguished name and its attributes (name to values).</summary>
    internal class Entry
    {
        public string Dn;
        public Dictionary<string, List<object>> Attributes = new Dictionary<string, List<object>>(StringComparer.OrdinalIgnoreCase);
    }

    /// <summary>The directory data file.</summary>
    internal static class Directory
    {
        /// <summary>
        /// Only these two attributes come back as int; any other integer attribute stays a string
        /// here, where Active Directory returns its Integer-syntax attributes as int.
        /// </summary>
        private static readonly HashSet<string> IntegerAttributes = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "userAccountControl", "primaryGroupID" };

        public static List<Entry> Load()
        {
            string file = Environment.GetEnvironmentVariable("SK_DIRECTORY");
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
                throw new COMException("The specified domain either does not exist or could not be contacted.", unchecked((int)0x8007054B));
            var entries = new List<Entry>();
            Entry entry = null;
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                int colon = line.IndexOf(':');
                if (colon < 0) continue;
                string name = line.Substring(0, colon).Trim(), value = line.Substring(colon + 1).Trim();
                if (name.Equals("dn", StringComparison.OrdinalIgnoreCase))
                {
                    entry = new Entry { Dn = value };
                    entries.Add(entry);
                    continue;
                }
                if (entry == null) continue;
                List<object> values;
                if (!entry.Attributes.TryGetValue(name, out values)) entry.Attributes[name] = values = new List<object>();
                if (name.Equals("objectSid", StringComparison.OrdinalIgnoreCase)) values.Add(SidToBytes(value));
                else if (IntegerAttributes.Contains(name)) values.Add(int.Parse(value));
                else values.Add(value);
            }
            return entries;
        }

        /// <summary>S-1-5-21-a-b-c-rid to the binary form of a SID.</summary>
        private static byte[] SidToBytes(string sid)
        {
            string[] parts = sid.Split('-');
            var bytes = new List<byte> { byte.Parse(parts[1]), (byte)(parts.Length - 3) };
            long authority = long.Parse(parts[2]);
            for (int i = 5; i >= 0; i--) bytes.Add((byte)(authority >> (8 * i)));
            for (int i = 3; i < parts.Length; i++) bytes.AddRange(BitConverter.GetBytes(uint.Parse(parts[i])));
            return bytes.ToArray();
        }

        public static string BaseDn(string path)
        {
            return path.StartsWith("LDAP://", StringComparison.OrdinalIgnoreCase) ? path.Substring(7) : path;
        }
    }

    /// <summary>An LDAP search filter (RFC 4515): and, or, not, equality.</summary>
    internal class Filter
    {
        private readonly string text;
        private int pos;

        private Filter(string text) { this.text = text; }

        public static Func<Entry, bool> Parse(string filter)
        {
            if (string.IsNullOrEmpty(filter)) filter = "(objectClass=*)";
            if (!filter.StartsWith("(")) filter = "(" + filter + ")";
            var parser = new Filter(filter);
            Func<Entry, bool> result = parser.Item();
            if (parser.pos != filter.Length) throw new ArgumentException("The search filter is invalid.");
            return result;
        }

        private Func<Entry, bool> Item()
        {
            Expect('(');
            Func<Entry, bool> result;
            char c = text[pos];
            if (c == '&' || c == '|')
            {
                pos++;
                var parts = new List<Func<Entry, bool>>();
                while (text[pos] == '(') parts.Add(Item());
                if (c == '&') result = e => parts.TrueForAll(p => p(e));
                else result = e => parts.Exists(p => p(e));
            }
            else if (c == '!')
            {
                pos++;
                Func<Entry, bool> inner = Item();
                result = e => !inner(e);
            }
            else
            {
                int end = text.IndexOf(')', pos);
                if (end < 0) throw new ArgumentException("The search filter is invalid.");
                result = Comparison(text.Substring(pos, end - pos));
                pos = end;
            }
            Expect(')');
            return result;
        }

        private static Func<Entry, bool> Comparison(string item)
        {
            // Every item is an equality test on the literal value, so * is no wildcard: the
            // default (objectClass=*) matches only entries whose value is the text "*", not every
            // entry that has objectClass as in LDAP, and items with >=, <= or ~= fail this pattern
            // and throw.
            Match m = Regex.Match(item, @"^([\w-]+)=(.*)$");
            if (!m.Success) throw new ArgumentException("The search filter is invalid.");
            string attribute = m.Groups[1].Value, value = m.Groups[2].Value;
            return e =>
            {
                List<object> values;
                if (!e.Attributes.TryGetValue(attribute, out values)) return false;
                foreach (object v in values) if (string.Equals(Convert.ToString(v), value, StringComparison.OrdinalIgnoreCase)) return true;
                return false;
            };
        }

        private void Expect(char c)
        {
            if (pos >= text.Length || text[pos] != c) throw new ArgumentException("The search filter is invalid.");
            pos++;
        }
    }

    public class DirectoryEntry : IDisposable
    {
        private PropertyCollection properties;

        public DirectoryEntry(string path) { Path = path; }

        public string Path { get; set; }

        public PropertyCollection Properties
        {
            get
            {
                if (properties == null)
                {
                    string dn = Directory.BaseDn(Path);
                    if (dn.Equals("rootDSE", StringComparison.OrdinalIgnoreCase)) dn = "";
                    Entry entry = Directory.Load().Find(e => string.Equals(e.Dn, dn, StringComparison.OrdinalIgnoreCase));
                    if (entry == null) throw new COMException("There is no such object on the server.", unchecked((int)0x80072030));
                    properties = new PropertyCollection(entry);
                }
                return properties;
            }
        }

        /// <summary>
        /// Dispose does nothing here, where the real DirectoryEntry releases its underlying COM
        /// object.
        /// </summary>
        public void Dispose() { }
    }

    public class PropertyCollection
    {
        private readonly Entry entry;
        internal PropertyCollection(Entry entry) { this.entry = entry; }

        public PropertyValueCollection this[string propertyName]
        {
            get
            {
                List<object> values;
                return new PropertyValueCollection(entry.Attributes.TryGetValue(propertyName, out values) ? values : new List<object>());
            }
        }
    }

    public class PropertyValueCollection : CollectionBase
    {
        internal PropertyValueCollection(List<object> values) { foreach (object v in values) InnerList.Add(v); }

        public object this[int index] { get { return InnerList[index]; } }
    }

    public class DirectorySearcher : IDisposable
    {
        public DirectorySearcher(DirectoryEntry searchRoot)
        {
            SearchRoot = searchRoot;
            PropertiesToLoad = new StringCollection();
        }

        public DirectoryEntry SearchRoot { get; set; }
        public string Filter { get; set; }
        public int PageSize { get; set; }
        public StringCollection PropertiesToLoad { get; private set; }

        public SearchResultCollection FindAll()
        {
            string baseDn = Directory.BaseDn(SearchRoot.Path);
            // PropertiesToLoad and PageSize are never read: each result carries every attribute of
            // its entry, where the real searcher returns only the listed properties (plus adspath)
            // when the list is not empty.
            Func<Entry, bool> match = DirectoryServices.Filter.Parse(Filter);
            var results = new SearchResultCollection();
            foreach (Entry e in Directory.Load())
            {
                bool under = e.Dn.Length > 0 && (baseDn.Length == 0 || e.Dn.EndsWith(baseDn, StringComparison.OrdinalIgnoreCase));
                if (under && match(e)) results.Add(new SearchResult(e));
            }
            return results;
        }

        public void Dispose() { }
    }

    public class SearchResultCollection : ReadOnlyCollectionBase, IDisposable
    {
        internal void Add(SearchResult result) { InnerList.Add(result); }

        public SearchResult this[int index] { get { return (SearchResult)InnerList[index]; } }

        public void Dispose() { }
    }

    public class SearchResult
    {
        internal SearchResult(Entry entry)
        {
            Path = "LDAP://" + entry.Dn;
            Properties = new ResultPropertyCollection(entry);
        }

        public string Path { get; private set; }
        public ResultPropertyCollection Properties { get; private set; }
    }

    public class ResultPropertyCollection
    {
        private readonly Entry entry;
        internal ResultPropertyCollection(Entry entry) { this.entry = entry; }

        public ResultPropertyValueCollection this[string name]
        {
            get
            {
                List<object> values;
                return new ResultPropertyValueCollection(entry.Attributes.TryGetValue(name, out values) ? values : new List<object>());
            }
        }
    }

    public class ResultPropertyValueCollection : ReadOnlyCollectionBase
    {
        internal ResultPropertyValueCollection(List<object> values) { InnerList.AddRange(values); }

        public object this[int index] { get { return InnerList[index]; } }
    }
}
