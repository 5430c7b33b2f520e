/*
 * Represents a scene-graph node that points to shared mesh data by guid and converts itself to and
 * from a lanravan SceneGraphNode protobuf. The guid is the only link to the mesh: the MeshDataGuid
 * setter and DoFinalize call MeshDataRepository.RemoveRef and AddRef, and the MeshData getter
 * looks the guid up in that repository. FromProtoBuf assigns through the setter, so decoding and
 * Clone both register the new node with the repository. Equivalence checks, detail strings and
 * normal diagnostics all build on the same guid and physical type.
 */
using System;
using System.Text; // StringBuilder
using System.IO; // Stream

using Google.ProtocolBuffers;
using lanravan; // Proto2 namespace
using Guid = System.Guid;

namespace PelteFen
{
    //! a node for holding renderable meshdata
    /*! Maintains the meshdata ownership, as well as support for going 
     *  from memory form to proto2-buffer form.
     */
    [Serializable]
    public class MeshNode : AbstractSceneGraphNode
    {

        /// <summary>
        /// Delegates to the named constructor, so a node built without a name is called
        /// "unnamedMesh".
        /// </summary>
        public MeshNode() : this("unnamedMesh") { }

        public MeshNode(string name ) : base(name)
        {
			// A new node starts with physical type Unknown until FromProtoBuf or the PhysicalType
			// setter replaces it.
			physicalType = SceneGraphNode.Types.PhysicalType.Unknown;
		}

        ~MeshNode()
        {
            DoFinalize();
        }

        public void DoFinalize()
        {
            MeshDataRepository.RemoveRef(meshDataGuid);
            System.GC.SuppressFinalize( this );
        }

        private Guid meshDataGuid = Guid.Empty;

        public Guid MeshDataGuid
        {
            get { return meshDataGuid; }
            set
            {
                MeshDataRepository.RemoveRef(meshDataGuid); ///< remove our previous meshdata
                MeshDataRepository.AddRef(value);
                meshDataGuid = value;
            }
        }

        public MeshData MeshData
        {
            get
            {
                return MeshDataRepository.Get(meshDataGuid);
            }
        }


        override public SceneGraphNode.Types.NodeType NodeType { get { return SceneGraphNode.Types.NodeType.POLY_MESH; } }


        //
        // Serialization / deserialization functions
        //
        //! serialize the object and return to byte array
        public Byte[] Serialize()
        {
            return this.ToProtoBuf(true).ToByteArray();
        }
        public void SerializeToOstream(System.IO.Stream ostream)
        {
            ToProtoBuf(true).WriteTo(ostream);
        }




        override public void FromProtoBuf(SceneGraphNode pb, Boolean includeChildren)
        {
            if (pb.NodeType != SceneGraphNode.Types.NodeType.POLY_MESH)
            {
                throw new Exception("lanravan.SceneGraphNode is a not a MeshNode");
            }
            copyFromProtoBuf(pb);

            // deal with MeshDataGuid
            MeshDataGuid = pb.HasMeshDataGuid ? lanravan.Guid.Convert(pb.MeshDataGuid) : Guid.Empty;

            // copy the physicaltype
            PhysicalType = pb.PhysicalType;

            // add children
            if (includeChildren)
            {
                addChildren(pb);
            }
        }



        override public SceneGraphNode ToProtoBuf(Boolean includeChildren)
        {
            SceneGraphNode.Builder obj = SceneGraphNode.CreateBuilder();

            copyToProtoBuf(obj);

            obj.NodeType = SceneGraphNode.Types.NodeType.POLY_MESH;

            obj.PhysicalType = PhysicalType;

            // An empty guid is left out of the message, so a round trip through FromProtoBuf
            // restores it as Guid.Empty.
            if (!MeshDataGuid.Equals(Guid.Empty))
            {
                obj.MeshDataGuid = lanravan.Guid.Convert(MeshDataGuid);
            }

            // proto-ize children
            if (includeChildren)
            {
                protorizeChildren(obj);
            }

            return obj.Build();
        }

        override public ISceneGraphNode Clone(Boolean includeChildren)
        {
			var clonedMeshNode = new MeshNode();
			var pb = ToProtoBuf(includeChildren);
			clonedMeshNode.FromProtoBuf(pb, includeChildren);
			return clonedMeshNode; 
		}

        //
        //
        //

        override public bool IsEquivalent(ISceneGraphNode other, Boolean propagateToChildren, ref StringBuilder failureMsg)
        {
            // The base comparison runs first, so a MeshNode-specific mismatch is only reported
            // after the base checks have passed.
            if (!base.IsEquivalent(other, propagateToChildren, ref failureMsg))
            {
                return false;
            }

            if (other.NodeType == SceneGraphNode.Types.NodeType.POLY_MESH)
            {
                // This cast runs only after NodeType reports POLY_MESH, which is the type MeshNode
                // reports.
                var otherAcmNode = (MeshNode)other;

                if (this.MeshDataGuid != otherAcmNode.MeshDataGuid)
                {
                    failureMsg.AppendFormat("MeshData guid mismatch for nodes {0} / {1}", this.Name, other.Name);
                    return false;
                }

                if (!this.PhysicalType.Equals(otherAcmNode.PhysicalType))
                {
                    failureMsg.AppendFormat("PhysicalType mismatch for nodes {0} / {1}", this.Name, other.Name);
                    return false;
                }
            }
            else
            {
                failureMsg.AppendFormat("Object type mismatch for nodes {0} / {1} which is Object type: {2}", this.Name, other.Name, other.GetType().ToString());
                return false;
            }
            return true;
        }

        //
        // convenience functions for MeshNode - these act on the per-Object
        // Transformation matrix.
        //

        //! move mesh to new location by specifying delta(x,y,z)
        /*! convenience function that translates the node's Transform by
         * specifying delta(x,y,z)
         */
        public void Move(Double x, double y, double z)
        {
            Vector3 moveVector = new Vector3(x, y, z);
            Move(moveVector);
        }

        //! move mesh to new location by specifying delta(Vector3)
        /*! convenience function that translates the node's Transform by
         * specifying delta(Vector3)
         */
        public void Move(Vector3 moveVector)
        {
            // Reads Transform into a local, translates it, then assigns it back so the change goes
            // through the Transform setter.
            Matrix mat = Transform;
            mat.Translate(moveVector);
            Transform = mat;
        }




		public SceneGraphNode.Types.PhysicalType PhysicalType
		{
			set { physicalType = value; }
			get { return physicalType; }
		}

		private SceneGraphNode.Types.PhysicalType physicalType;


		/////////////////////////////////
		// some diagnostic functions
		/////////////////////////////////

		public bool TransformApplied
		{
			set
			{
				transformApplied = value;
			}
			get
			{
				return transformApplied;
			}
		}

		private bool transformApplied;

		override public string ToString()
		{
			return "MeshNode named: " + Name;
		}

        override protected string ToDetailString_This()
        {
            var sb = new StringBuilder();
            sb.Append(base.ToDetailString_This());
            // MeshData is resolved from the repository on each call, using the current guid.
            sb.AppendLine(this.MeshData.ToDetailString(this));
            sb.Append(Environment.NewLine);
            return sb.ToString();
        }


        /////////////
        // normals //
        /////////////
		public void DiagnoseNormals(DiagnosticOptions diagnosticOptions)
		{
            // Creates one normal indicator per triangle, each sized by
            // diagnosticOptions.NormalScale.
            foreach (TriangleFace tri in this.MeshData.TriangleArray)
            {
                GeometryHelper.CreateNormalIndicator(this, tri, diagnosticOptions.NormalScale);
            }
		}




    }
}
