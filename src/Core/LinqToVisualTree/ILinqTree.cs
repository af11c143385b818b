using System.Collections.Generic;

namespace CheckSplitter.Core.LinqToVisualTree
{
    /// <summary>
    /// Generic type for Linq to Visual Tree Transformations.  Keep a reference to both a parent and the 
    /// original source.  This lets us refer back to the "parent" property of the original class, but still
    /// have a transformed object to consume.
    /// </summary>
    public interface ILinqTree<T>
    {
        /// <summary>
        /// The collection of the child nodes.
        /// </summary>
        /// <returns>The collection of the child nodes.</returns>
        IEnumerable<T> Children();

        /// <summary>
        /// The "real" parent from the visual tree.
        /// </summary>
        T Parent { get; }
    }
}
