/*
 * A right-hand term that selects by a hierarchy id plus a list of node ids. Nodes are added
 * through AddNode or through WithNode, which returns the instance for chaining. The protobuf form
 * nests the same way as the list terms and ends in a HierarchyQuery message holding the converted
 * hierarchy id and the nodes in list order.
 */
using System;
using System.Text;
using System.Collections.Generic;
using lanravan;

namespace PelteFen.Query { 
   public class HierarchyQuery : IInRightExpression, IEvalTerm {
      public System.Guid HierarchyId;  
      public List<System.Guid> NodeList { get; private set; } 
      
      public HierarchyQuery(System.Guid hierarchyId) { 
         NodeList = new List<System.Guid>();
         HierarchyId = hierarchyId;
      }

      /// <summary>
      /// Stores the caller's list itself, not a copy. Later AddNode or WithNode calls therefore
      /// change that list too, and changes made to it from outside show up here.
      /// </summary>
      public HierarchyQuery(System.Guid hierarchyId, List<System.Guid> nodeList) {
         HierarchyId = hierarchyId;
         NodeList = nodeList;
      }
      
      public void AddNode(System.Guid nodeId) {
         NodeList.Add(nodeId);
      }

      public HierarchyQuery WithNode(System.Guid nodeId) {
         NodeList.Add(nodeId);
         return this;
      }
      
      public lanravan.EvalTerm ToEvalTermProtobuf() { 
         return new EvalTerm.Builder() { 
            Type = EvalTerm.Types.TermType.IN_RIGHT_EXPRESSION,
            InRightExpression = ToInRightExpressionProtobuf()
         }.Build();
      }
      
      public lanravan.InRightExpression ToInRightExpressionProtobuf() { 
         return new InRightExpression.Builder() { 
            Type = InRightExpression.Types.RightExpressionType.HIERARCHY_QUERY,
            HierarchyQuery = ToHierarchyQueryProtobuf()
         }.Build();
      }
      
      public lanravan.HierarchyQuery ToHierarchyQueryProtobuf() {
         lanravan.HierarchyQuery.Builder builder = new lanravan.HierarchyQuery.Builder() { 
            HierarchyId = lanravan.Guid.Convert(HierarchyId)
         };
         builder.AddRangeNode(NodeList.ConvertAll(node => lanravan.Guid.Convert(node)));
         return builder.Build();
      }
      
      public String toString() {
         return HierarchyId + "(" + NodeList + ")";
      }
      
      /// <summary>
      /// With two nodes this produces "HIERARCHY &lt;id&gt; NODES a, b"; with no nodes the text
      /// ends in "NODES ". isFirstPass keeps the separator off the first node.
      /// </summary>
      public String ToVQL() {
         StringBuilder builder = new StringBuilder();
         builder.Append("HIERARCHY " + HierarchyId + " NODES ");
         bool isFirstPass = true;
         foreach (System.Guid node in NodeList) { 
            if (!isFirstPass) {
               builder.Append(", ");
            }
            isFirstPass = false;
            builder.Append(node);
         }
         return builder.ToString();
      }
   }
}
