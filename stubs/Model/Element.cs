// Stand-in for the bus data model component: the in-memory model that the checker's caller hands
// in with SetOutputModel. This file holds what every element of it shares.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using torneTec.Common.BusData.Model.Interfaces;

namespace torneTec.Common.BusData.Model
{
    /// <summary>
    /// An element of the in-memory model: its id, its kind, the parameters it was created from, and
    /// its links to other elements, each kept under the name of the property that reads it.
    /// </summary>
    public class Element
    {
        private readonly Dictionary<string, object> links = new Dictionary<string, object>();

        public string ID { get; internal set; }

        public EEntity Kind { get; internal set; }

        public object Params { get; internal set; }

        /// <summary>
        /// Links another element under the given name: added to the list when the property of that
        /// name reads a list (or no property reads it), set as the one linked element otherwise.
        /// </summary>
        internal void Link(string name, Element other)
        {
            var property = GetType().GetProperties().FirstOrDefault(p => p.Name == name);
            var type = property?.PropertyType;
            if (type != null && !type.IsGenericType)
            {
                links[name] = other;
                return;
            }
            if (!links.TryGetValue(name, out var list))
            {
                var itemType = type != null ? type.GetGenericArguments()[0] : typeof(object);
                links[name] = list = System.Activator.CreateInstance(typeof(List<>).MakeGenericType(itemType));
            }
            ((IList)list).Add(other);
        }

        /// <summary>The elements linked under the calling property's name, in the order linked.</summary>
        protected IList<T> Many<T>([CallerMemberName] string name = null)
        {
            if (!links.TryGetValue(name, out var list))
            {
                links[name] = list = new List<T>();
            }
            return (IList<T>)list;
        }

        /// <summary>The element linked last under the calling property's name, or null.</summary>
        protected T One<T>([CallerMemberName] string name = null) where T : class
        {
            return links.TryGetValue(name, out var element) ? element as T : null;
        }
    }
}
