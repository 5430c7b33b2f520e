/*
 * Declares a class with no members or behaviour of its own.
 */
namespace PelteFen.Query { 
   public class NullRef {
   } 
}
