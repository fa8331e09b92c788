// Stand-in for the UnityScript runtime's UnityScript.Lang.Array and UnityBuiltins (not served by any
// registry): a JavaScript-style list and the parse functions, written from how the scripts call them. See README.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityScript.Lang
{
    /// <summary>A JavaScript-style list: new Array(n) has n empty slots, setting past the end grows it,
    /// length can be set, and ToString joins the items with ",".</summary>
    public class Array : IEnumerable
    {
        private readonly List<object> items = new List<object>();

        public Array() { }

        public Array(int length) { this.length = length; }

        public int length
        {
            get { return items.Count; }
            set
            {
                if (value < items.Count) items.RemoveRange(value, items.Count - value);
                while (items.Count < value) items.Add(null);
            }
        }

        public object this[int index]
        {
            get { return index < items.Count ? items[index] : null; }
            set
            {
                if (index >= items.Count) length = index + 1;
                items[index] = value;
            }
        }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }

        public override string ToString()
        {
            return string.Join(",", items.Select(i => i == null ? "" : System.Convert.ToString(i, CultureInfo.InvariantCulture)));
        }
    }

    public static class UnityBuiltins
    {
        public static float parseFloat(string value) { return float.Parse(value, CultureInfo.InvariantCulture); }

        public static int parseInt(string value) { return int.Parse(value, CultureInfo.InvariantCulture); }
    }
}
