// Stand-in for the maker's framework type, which no registry serves.
using System.Collections.Generic;

namespace GALREVAN.Framework.Common
{
    public class Pagination<T>
    {
        public IList<T> Items { get; set; }

        /// <summary>
        /// How many matched before paging.
        /// </summary>
        public int TotalCount { get; set; }
    }
}
