using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace QUASAREL.RC.CommunicatorContext.Tools
{
    /// <summary>
    /// This is a generic class that can be used to hold list of results.
    /// For example, this allows me to return search result instances.
    /// </summary>
    [XmlType("BaseResultItems")]
    public class ResultItems<T>
    {
        /// <summary>
        /// Items is never null after any constructor, though the setter still accepts null.
        /// </summary>
        private T[] items;

        public ResultItems()
        {
            Items = new T[0];
        }

        public ResultItems(T[] items)
        {
            // Null or empty input leaves an empty array, so callers can enumerate without a null
            // check.
            Items = new T[0];

            // check for null or zero length array
            if (items != null && items.Length > 0)
            {
                // keep the same length as input array
                Items = new T[items.Length];

                // copy from input array into our internal array
                items.CopyTo(Items, 0);
            }
        }

        public ResultItems(ICollection<T> collection)
        {
            // Unlike the array constructor, a null collection is not guarded and throws here.
            Items = new T[collection.Count];
            collection.CopyTo(Items, 0);
        }

        public T[] Items
        {
            get
            {
                return items;
            }
            set
            {
                items = value;
            }
        }
    }
}
