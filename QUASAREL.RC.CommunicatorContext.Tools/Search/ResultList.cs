using System.Xml.Serialization;
using System.Collections.Generic;

namespace QUASAREL.RC.CommunicatorContext.Tools.Search
{
    /// <summary>
    /// Represents a list of Search Result instances.
    /// This class used in places where we want to return nested list of 
    /// Result objects. It is really use data structure that is marshall-able.
    /// </summary>
    public class ResultList : ResultItems<Result>
    {
        /// <summary>
        /// The parameterless constructor lets XmlSerializer create the list when reading it back.
        /// </summary>
        public ResultList() : base() { }
        /// <summary>
        /// A null or empty array gives an empty Items array, not null.
        /// </summary>
        public ResultList(Result[] items) : base(items) {}
        public ResultList(ICollection<Result> collection) : base(collection) { }
    }
}
