using System;
using System.Collections.Generic;
using lanravan;

namespace PelteFen
{
    /// <summary>
    /// Concrete impl - simple filter, set your rules on the IFilterRules property.
    /// </summary>
    public class BasicFilter : INodeFilter
    {
        /// <summary>
        /// Create instance with all default property values.
        /// </summary>
        public BasicFilter()
        {
            this.FilterMode = NodeFilter.Types.FilterMode.AND;
        }

        /// <summary>
        /// Create instance with the specified rule; filter mode is set to AND
        /// </summary>
        /// <param name="rule"></param>
        public BasicFilter(IFilterRule rule)
        {
            this.AddRule(rule);
            this.FilterMode = NodeFilter.Types.FilterMode.AND;
        }

        /// <summary>
        /// Obtain a new list containing only those ISceneGraphNode objects in the input list that
        /// pass this filter.
        /// </summary>
        /// <param name="inputList">List of ISceneGraphNode objects to test for passing the rules for this filter instance.</param>
        /// <returns>New list of objects that pass the filter rules.</returns>
        public List<ISceneGraphNode> FilterList(List<ISceneGraphNode> inputList)
        {
            List<ISceneGraphNode> outputList = new List<ISceneGraphNode>();

            foreach (ISceneGraphNode node in inputList)
            {
                if (IsMatch(node))
                {
                    outputList.Add(node);
                }
            }

            return outputList;
        }

        /// <summary>
        /// Test a node against this filter's rule set.
        /// </summary>
        /// <param name="node">ISceneGraphNode object to test.</param>
        /// <returns>True if the node matches; otherwise false.</returns>
        public bool IsMatch(ISceneGraphNode node)
        {
            switch (this.FilterMode)
            {
                case NodeFilter.Types.FilterMode.AND:
                    return booleanMatch_AND(node);
                case NodeFilter.Types.FilterMode.OR:
                    return booleanMatch_OR(node);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Adds a rule to this filter.
        /// </summary>
        /// <param name="rule">IFilterRule containing rule to evaluate for match.</param>
        public void AddRule(IFilterRule rule)
        {
            this.ruleList.Add(rule);
        }

        /// <summary>
        /// Sets the bitwise/boolean operator used to combine multiple rules in this filter.
        /// </summary>
        public NodeFilter.Types.FilterMode FilterMode
        {
            get;
            set;
        }

        private bool booleanMatch_AND(ISceneGraphNode node)
        {
            foreach (IFilterRule rule in ruleList)
            {
                if (!rule.IsMatch(node))
                {
                    return false;
                }
            }

            return true;
        }

        private bool booleanMatch_OR(ISceneGraphNode node)
        {
            foreach (IFilterRule rule in ruleList)
            {
                if (rule.IsMatch(node))
                {
                    return true;
                }
            }

            return false;
        }


        List<IFilterRule> ruleList = new List<IFilterRule>();
    }
}
