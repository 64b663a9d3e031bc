// Stand-in for the java.util collections (List, Map, Set, Iterator; the IKVM Java runtime) as the
// PDFBox stand-in hands them to PdfReader.cs.
using System.Collections;
using System.Collections.Specialized;

namespace java.util
{
    public class List
    {
        private IList items;

        internal List(IList items)
        {
            this.items = items;
        }

        public int size() { return items.Count; }
        public object get(int index) { return items[index]; }
    }

    public class Map
    {
        private OrderedDictionary items;

        internal Map(OrderedDictionary items)
        {
            this.items = items;
        }

        /// <summary>
        /// A copy of the keys; Java's keySet is a live view of the map.
        /// </summary>
        public Set keySet()
        {
            object[] keys = new object[items.Count];
            items.Keys.CopyTo(keys, 0);
            return new Set(keys);
        }

        /// <summary>null when the key is absent.</summary>
        public object get(object key) { return items[key]; }
    }

    public class Set
    {
        private object[] items;

        internal Set(object[] items)
        {
            this.items = items;
        }

        public Iterator iterator() { return new Iterator(items); }
    }

    public class Iterator
    {
        private object[] items;
        private int index;

        internal Iterator(object[] items)
        {
            this.items = items;
        }

        public bool hasNext() { return index < items.Length; }
        /// <summary>
        /// Past the end this throws IndexOutOfRangeException, not Java's NoSuchElementException.
        /// </summary>
        public object next() { return items[index++]; }
    }
}
