/*
 * Empty base class for query results; ListQueryResult derives from it.
 */
namespace PelteFen.Query { 
    public class RaldevanQueryResult {
    }
}
