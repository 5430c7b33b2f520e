/*
 * Collects result item strings in insertion order and keeps duplicates. AddItem and WithItem both
 * append; WithItem also returns this for chaining.
 */
using System.Collections.Generic;

namespace PelteFen.Query { 
    public class SearchQueryResult {
        public List<string> ItemList { get; private set; } 
        
        public SearchQueryResult() {
            ItemList = new List<string>();
        }
        
        public void AddItem(string item) {
            ItemList.Add(item);
        }

        public SearchQueryResult WithItem(string item) {
            ItemList.Add(item);
            return this;
        }
   }
}
