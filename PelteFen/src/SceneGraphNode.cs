using System;
using System.Collections.Generic;
using lanravan;
using PelteFen.ObjectProperty;
using Guid = System.Guid;

namespace PelteFen
{
/// <summary>
/// Defines the node structure type for project files. The models in a project will have a hierarchy of nodes. Our
/// root node will be a ProjectNode. This defines the structure of the project in terms of Projects, ModelGroups, and ModelStreams
/// respectively. </summary>
    public enum EnumStructureNodeType{Project, ModelGroup, ModelStream, Undefined}
    
/// <summary>
/// The ISceneGraphNode defines the anatomy of how nodes are defined in a SceneGraphTree and is used to define specific nodes for a given project.
/// </summary>
    public interface ISceneGraphNode
    {
        /// <summary>
        /// The name of the current node.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// The GUID of the current node.
        /// </summary>
        Guid Guid { get; set; }
        
        /// <summary>
        /// The revit id of the current node.
        /// </summary>
        string RevitUniqueId { get; set; }

        /// <summary>
        /// The revit element id of the current node.
        /// </summary>
        int ElementId { get; set; }

        /// <summary>
        /// The NodeType of the current node.
        /// </summary>
        SceneGraphNode.Types.NodeType NodeType { get; }

        /// <summary>
        /// Used to qualify whether or not the GUID is changable.
        /// </summary>
        bool AllowGuidChange { get; set; }

        /// <summary>
        /// Used to qualify whether or not the node is visible. Visibility will be used to toggle visibility of an object in the scene render viewer.
        /// </summary>
        bool IsVisible { get; set; }

        /// <summary>
        /// GetRoot() will return the root node of a given node. This can assist in list ordering comparisons.
        /// </summary>
        SceneGraphRootNode GetRoot();

        /// <summary>
        /// GetNode() will searh through the current node's children to find the node we are searching for.
        /// </summary>
        ISceneGraphNode GetNode(Guid nodeGuid);
 
        /// <summary>
        /// The parent of the current ISceneGraphNode which can be any node type.
        /// </summary>
        ISceneGraphNode Parent { get; set; }

        /// <summary>
        /// Children is a list of ISceneGraphNodes which are the children of the current node and can be any node type.
        /// </summary>
        ISceneGraphNode[] Children { get; }
        
        /// <summary>
        /// Using AddChild we can add a ISceneGraphNode as a child to the current node and can be any node type.
        /// </summary>
        void AddChild(ISceneGraphNode node);
        
        /// <summary>
        /// This function deletes the node that is passed in as a parameter from all of the children of the current node.
        /// </summary>
        void DeleteChild(ISceneGraphNode node);
        
        /// <summary>
        /// This function deletes the node at position 'i' from the array of children in the current node.
        /// </summary>
        void DeleteChild(int i);
        
        NodeVisitorResult AcceptVisitor(INodeVisitor visitor);


        List<PelteFen.ObjectProperty.Record> ObjectProperties { get; set; }

        /// <summary>
        /// This function sets the ISceneGraphNode transformation information to the current node.
        /// </summary>
        Matrix Transform { get; set; }
        
        /// <summary>
        /// This function concatenates the transformation information recursively and returns 
        /// the result as a transformation matrix.
        /// </summary>
        Matrix ConcatParentTransforms();

        /// <summary>
        /// This function calculates the max and min extents of the ISceneGraphNode in the world coordinate space.
        /// </summary>
        Boolean GetWorldExtent (
		 out Vector3    minExt,
		 out Vector3    maxExt,
		 bool           includeChildren
        );

        /// <summary>
        /// This function is used to compare two objects for exact equality.
        /// </summary>
        bool IsByteEquivalent(
       	 ISceneGraphNode    other, 
       	 Boolean            propagateToChildren
        );

        /// <summary>
        /// This function is used to compare two objects. Most fields are checked.
        /// Values are compared using EpsilonEquals().
        /// </summary>
        bool IsEquivalent(
         ISceneGraphNode             other, 
         Boolean                     propagateToChildren,
         ref System.Text.StringBuilder failureMsg
        );

		
        String
        ToDetailString();

        SceneGraphNode ToProtoBuf(bool includeChildren);

        void FromProtoBuf(
         SceneGraphNode    pb, 
         Boolean           includeChildren
        );

        ISceneGraphNode 
        Clone(bool includeChildren);
    }
    
    
    public enum NodeVisitorResult {
    	CONTINUE,
    	IGNORE_CHILDREN,
    	ABORT
    }
    
    /// <summary>
    /// Defines a visitor interface to any graph of objects derived
    /// from ISceneGraphNode. An instance of this interface can be passed
    /// to a ISceneGraphNode's AcceptVisitor() method to perform arbitrary operations
    /// on the node (and subsequently, any children)
    /// </summary>
    
    public interface INodeVisitor {
    	NodeVisitorResult VisitNode(ISceneGraphNode node);
    }
    
        
    /// <summary>
    /// Defines the supported mapping strategies.
    /// </summary>
    public enum UVMappingStyle {
       CUBIC_PROJECTION,
       OTHER
    }
    
    /// <summary>
    /// Defines the supported wrapping strategies.
    /// </summary>
    public enum WrapEnum {
       WRAP_X,
       WRAP_Y,
       WRAP_Z,
       WRAP_NONE
    }
    
    /// <summary>
    /// Factory class for creating standard UV mapping styles
    /// </summary>
    public interface IUVGeneratorPlugin {
        
       void CreateUVs(
           ISceneGraphNode node,
           MaterialInfo materialInfo,
           UVMappingStyle mappingStyle
          );
          
       void CreateUVs(
           ISceneGraphNode node,
           MaterialInfo materialInfo,
           UVMappingStyle mappingStyle, 
           UVMappingParameters uvMappingParameters
          );
          
    }

    /// <summary>
    /// Defines the cube faces in the same constant order as found in
    /// CubeFaceParams MaterialProperty.proto. This enum is used to index into that constant layout.
    /// </summary>

    public enum CubeFace {
       LEFT = 0,
       RIGHT = 1,
       BOTTOM = 2, 
       TOP = 3, 
       BACK = 4, 
       FRONT = 5, 
       ALL = 6
    }

    /// <summary>
    /// This interface defines the properties needed to filter a node.
    /// If a node passes through a filter then the IsMatch() function will return true, false if otherwise.
    /// This class has no interested in visibility.
    /// This class will allow us to output supported sub list(s) of sorted types from a node and it's children.
    /// </summary>
    public interface IFilterRule
    {
        bool IsMatch(ISceneGraphNode node);
               
    }
    
    /// <summary>
    /// This interface defines iteration of IFilterRule(s) over lists of nodes. 
    /// Filtering on visibility also occurs at this level.
    /// </summary>
    public interface INodeFilter
    {
            /// <summary>
            /// This function filters on specific node types. 
            /// </summary>
            List<ISceneGraphNode> FilterList(List<ISceneGraphNode> inputList);
            
            /// <summary>
            /// Indicates whether the node passes the filter's rules.
            /// </summary>
            bool IsMatch(ISceneGraphNode node);
            
            ///<summary>
            /// Adds a rule to the node filter.
            /// </summary>
            void AddRule(IFilterRule rule);


            /// <summary>
            /// Setter and getter of FilterMode whether or not its lowpass or highpass.
            /// </summary>
            NodeFilter.Types.FilterMode FilterMode { get; set; }

    }
    
    
        /// <summary>
    /// Defines the common services provided by a MaterialInfo provider plugin
    /// </summary>
    public interface IMaterialInfoProvider {
     
       string GetAbsolutePath(Guid materialGuid);
       
       MaterialInfo GetMaterialInfo(Guid materialGuid);

       void InvalidateCachedMaterialInfo();

       int NumCachedMaterials {
           get;
       }
    }
}
