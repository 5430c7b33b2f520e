/*
 * Collects source strings in insertion order and keeps duplicates. AddSource and WithSource both
 * append; WithSource also returns this for chaining.
 */
using System.Collections.Generic;

namespace PelteFen.Query { 
    public class ListQueryResult : RaldevanQueryResult {
        public List<string> SourceList { get; private set; } 
        public ListQueryResult() {
            SourceList = new List<string>();
        }
        
        public void AddSource(string source) {
            SourceList.Add(source);
        }

        public ListQueryResult WithSource(string source) {
            SourceList.Add(source);
            return this;
        }
   }
}
