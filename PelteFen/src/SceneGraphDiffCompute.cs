/*
 * Compares two versions of a scene graph and builds the list of SceneGraphDiff records, made
 * through DiffHelper, that describe how the first version becomes the second.
 * GetNodeDiffsRecursive walks both trees together and pairs children by Guid. Each pair goes
 * through GetNodeDiffs, which emits a node update when the name, transform, mesh data or root data
 * differ, and then appends object property diffs matched by property id. GetTagDiffs separately
 * compares the tag tables of two root nodes at three levels: tag names, tag values and the Guids
 * tagged with each value. Every method is static, the class has no fields, and each call returns a
 * new list.
 */
using System;
using System.Collections.Generic;
using lanravan;
using Guid = System.Guid;

namespace PelteFen
{
    public class SceneGraphDiffCompute
    {
        /// <summary>
        /// Diffs one node pair, not its children. The result holds at most one UpdateNode record,
        /// and it comes first, ahead of the object property records.
        /// </summary>
        public static List<SceneGraphDiff> GetNodeDiffs(ISceneGraphNode node1, ISceneGraphNode node2)
        {
            List<SceneGraphDiff> diffs = new List<SceneGraphDiff>();

            bool bUpdateNode = false;

            // A name or transform change is enough to update the node, so the type check below is
            // skipped in that case. A MeshNode compared with a root node therefore throws only
            // when name and transform match.
            if (node1.Name != node2.Name || node1.Transform != node2.Transform)
            {
                bUpdateNode = true;
            }
            else
            {
                // Both casts give null for nodes that are not MeshNode, so the null test below
                // also works as the type check.
                MeshNode mesh1 = node1 as MeshNode;
                MeshNode mesh2 = node2 as MeshNode;
                if (mesh1 != null && mesh2 != null)
                {
                    if (mesh1.MeshDataGuid != mesh2.MeshDataGuid)
                        bUpdateNode = true;
                }
                else if ((node1 is SceneGraphRootNode && node2 is SceneGraphRootNode))
                {
                    if (isRootDataDifferent(node1 as SceneGraphRootNode, node2 as SceneGraphRootNode))
                        bUpdateNode = true;
                }
                else
                {
                    // Reached when the two nodes are not both MeshNode and not both
                    // SceneGraphRootNode, including when both share some third node type.
                    throw new Exception("both Nodes must be same type");
                }
            }

            if (bUpdateNode)
            {                
                // The update targets node1's Guid and carries node2's serialized state. The parent
                // Guid falls back to Guid.Empty when node2 has no parent, as with a top-level
                // node.
                diffs.Add(DiffHelper.UpdateNode(node1.Guid, node2.ToProtoBuf(false), node2.Parent != null ? node2.Parent.Guid : System.Guid.Empty));
            }

            // Property diffs are collected even when no node update was emitted, so a node with
            // only changed properties still produces records.
            diffs.AddRange(getObjectPropertyDiffs(node1, node2));

            return diffs;
        }
        /// <summary>
        /// Compares two protobuf field builders by the value slot chosen by their storage type. A
        /// field with no storage type set counts as STRING.
        /// </summary>
        static bool fieldsEqual(Field.Builder fb1, Field.Builder fb2)
        {
            FieldMetadata.Types.FieldValueStorageType ft1 = fb1.HasValueStorageType ? fb1.ValueStorageType : FieldMetadata.Types.FieldValueStorageType.STRING;
            FieldMetadata.Types.FieldValueStorageType ft2 = fb2.HasValueStorageType ? fb2.ValueStorageType : FieldMetadata.Types.FieldValueStorageType.STRING;
            // Different storage types are unequal even when the values would match, so an INT 5
            // and a LONG 5 differ.
            if (ft1 != ft2)
                return false;
            switch (ft1)
            {
                case FieldMetadata.Types.FieldValueStorageType.INT:
                    if (fb1.ValueInt != fb2.ValueInt) 
                        return false;
                    break;
                case FieldMetadata.Types.FieldValueStorageType.LONG:
                    if (fb1.ValueLong != fb2.ValueLong)
                        return false;
                    break;
                case FieldMetadata.Types.FieldValueStorageType.FLOAT:
                    if (fb1.ValueFloat != fb2.ValueFloat)
                        return false;
                    break;
                case FieldMetadata.Types.FieldValueStorageType.DOUBLE:
                    // Doubles use an absolute tolerance. 1.0 and 1.0000000005 differ by 5e-10,
                    // which is below 1e-9, so they count as equal. 1.0 and 1.00000001 differ by
                    // 1e-8 and count as different.
                    if (Math.Abs(fb1.ValueDouble - fb2.ValueDouble) > 1e-9)
                        return false;
                    break;
                case FieldMetadata.Types.FieldValueStorageType.STRING:
                    if (fb1.ValueString != fb2.ValueString)
                        return false;
                    break;
                case FieldMetadata.Types.FieldValueStorageType.BYTES:
                    // Byte values are compared through their ToString text, not byte by byte.
                    if (fb1.ValueBytes.ToString() != fb2.ValueBytes.ToString())
                        return false;
                    break;
                case FieldMetadata.Types.FieldValueStorageType.GUID:
                    // GUID and timestamp values are converted through the lanravan helpers before
                    // comparison, so equality is that of the converted values.
                    if (lanravan.Guid.Convert(fb1.ValueGuid) != lanravan.Guid.Convert(fb2.ValueGuid))
                        return false;
                    break;
                case FieldMetadata.Types.FieldValueStorageType.TIMESTAMP:
                    if (lanravan.DateTime.Convert(fb1.ValueTimestamp) != lanravan.DateTime.Convert(fb2.ValueTimestamp))
                        return false;
                    break;
                // A storage type not listed above makes the two fields count as equal.
                default: break;
            }
            return true;
        }

        /// <summary>
        /// Decides whether a matched property pair needs an update. It checks the record metadata
        /// id and then five fields in a fixed order, stopping at the first mismatch. The property
        /// id is not compared, because the caller has already paired the properties by that id.
        /// </summary>
        static bool areObjectPropertiesEqual(PelteFen.ObjectProperty.ObjectProperty prop1, PelteFen.ObjectProperty.ObjectProperty prop2)
        {
            // easy test first
            if (prop1.GetRecordMetadataId() != prop2.GetRecordMetadataId())
                return false;
            
            Field.Builder fieldBuilder1
                    = prop1.GetField(PelteFen.ObjectProperty.ObjectProperty.FMD_PROPERTY_GROUP_NAME);
            Field.Builder fieldBuilder2
                = prop2.GetField(PelteFen.ObjectProperty.ObjectProperty.FMD_PROPERTY_GROUP_NAME);
            
            if (!fieldsEqual(fieldBuilder1, fieldBuilder2))
                return false;

            fieldBuilder1 = prop1.GetField(PelteFen.ObjectProperty.ObjectProperty.FMD_PROPERTY_NAME);
            fieldBuilder2 = prop2.GetField(PelteFen.ObjectProperty.ObjectProperty.FMD_PROPERTY_NAME);

            if (!fieldsEqual(fieldBuilder1, fieldBuilder2))
                return false;

            fieldBuilder1 = prop1.GetField(PelteFen.ObjectProperty.ObjectProperty.FMD_CREATED_BY);
            fieldBuilder2 = prop2.GetField(PelteFen.ObjectProperty.ObjectProperty.FMD_CREATED_BY);

            if (!fieldsEqual(fieldBuilder1, fieldBuilder2))
                return false;

            fieldBuilder1 = prop1.GetField(PelteFen.ObjectProperty.ObjectProperty.FMD_CREATED_BY_ID);
            fieldBuilder2 = prop2.GetField(PelteFen.ObjectProperty.ObjectProperty.FMD_CREATED_BY_ID);

            if (!fieldsEqual(fieldBuilder1, fieldBuilder2))
                return false;

            // The value field is checked last, after the cheaper identity fields.
            fieldBuilder1 = prop1.GetField(PelteFen.ObjectProperty.ObjectProperty.FMD_PROPERTY_VALUE);
            fieldBuilder2 = prop2.GetField(PelteFen.ObjectProperty.ObjectProperty.FMD_PROPERTY_VALUE);

            if (!fieldsEqual(fieldBuilder1, fieldBuilder2))
                return false;

            return true;
        }
        /// <summary>
        /// Matches the object properties of two nodes by property id. Ids present only in node1
        /// give removals, ids in both whose contents differ give updates, and ids present only in
        /// node2 give additions. Every record is keyed by node1's Guid.
        /// </summary>
        static List<SceneGraphDiff> getObjectPropertyDiffs(ISceneGraphNode node1, ISceneGraphNode node2)
        {
            List<SceneGraphDiff> diffs = new List<SceneGraphDiff>();

            List<PelteFen.ObjectProperty.Record> props1 = node1.ObjectProperties;
            // A null property list is treated as empty. If node1 has none, every property of node2
            // becomes an addition, and the reverse gives only removals.
            if (props1 == null)
                props1 = new List<PelteFen.ObjectProperty.Record>();

            List<PelteFen.ObjectProperty.Record> props2 = node2.ObjectProperties;

            if (props2 == null)
                props2 = new List<PelteFen.ObjectProperty.Record>();

            // node2's properties are indexed first so that each node1 property can be looked up in
            // constant time during the next loop.
            Dictionary<Guid, PelteFen.ObjectProperty.ObjectProperty> dict2 = new Dictionary<Guid, PelteFen.ObjectProperty.ObjectProperty>();
            
            foreach(PelteFen.ObjectProperty.ObjectProperty prop2 in props2)
            {
                Guid propId = lanravan.Guid.Convert(prop2.GetField(PelteFen.ObjectProperty.ObjectProperty.FMD_PROPERTY_ID).ValueGuid);
                // Dictionary.Add throws ArgumentException if two properties in the same list share
                // an id.
                dict2.Add(propId, prop2);
            }
            // dict1 is filled while the node1 loop runs and is read only afterwards, to find the
            // ids that exist solely in node2.
            Dictionary<Guid, PelteFen.ObjectProperty.ObjectProperty> dict1 = new Dictionary<Guid, PelteFen.ObjectProperty.ObjectProperty>();

            foreach (PelteFen.ObjectProperty.ObjectProperty prop1 in props1)
            {
                // store id for reuse
                Guid propId = lanravan.Guid.Convert(prop1.GetField(PelteFen.ObjectProperty.ObjectProperty.FMD_PROPERTY_ID).ValueGuid);
                // store and create dictionary for future reference
                dict1.Add(propId, prop1);

                // is this prop1 object property deleted
                if (!dict2.ContainsKey(propId))
                {
                    // remove this property
                    diffs.Add(DiffHelper.RemoveObjectProperty(node1.Guid, propId));                   
                }
                else
                {
                    // get the corresponding prop2, it exists and hasn't been removed
                    PelteFen.ObjectProperty.ObjectProperty prop2 = dict2[propId];

                    // do properties differ
                    if (!areObjectPropertiesEqual(prop1, prop2))
                    {
                        // update this property
                        diffs.Add(DiffHelper.UpdateObjectProperty(node1.Guid, prop2));
                    }
                }
            }

            // Additions are emitted after all removals and updates, in the dictionary's
            // enumeration order.
            foreach (KeyValuePair<Guid, PelteFen.ObjectProperty.ObjectProperty> prop2 in dict2)
            {
                // is prop2 in the original list
                if (!dict1.ContainsKey(prop2.Key))
                {
                    //add the object property
                    diffs.Add(DiffHelper.AddObjectProperty(node1.Guid, prop2.Value));
                }
            }

            return diffs;
        }
        /// <summary>
        /// Compares the non-nested tag tables of two roots. Tags missing from root2 are removed
        /// whole, and tags new in root2 are added with their full category set. For tags in both
        /// roots, removed values are emitted first, then per-value Guid additions, then per-value
        /// Guid removals.
        /// </summary>
        public static List<SceneGraphDiff> GetTagDiffs(SceneGraphRootNode root1, SceneGraphRootNode root2)
        {
            List<SceneGraphDiff> diffs = new List<SceneGraphDiff>();

            // Sets give constant-time membership tests and collapse any repeated tag names.
            HashSet<string> tags1 = new HashSet<string>(root1.GetAllTagNames_NonNested());
            HashSet<string> tags2 = new HashSet<string>(root2.GetAllTagNames_NonNested());

            // for all tags in root1 that are not in root2, add these tags to be deleted
            foreach (string tag in tags1)
            {
                if (!tags2.Contains(tag))
                {
                    diffs.AddRange(DiffHelper.RemoveTags(tag));
                }
            }

            // for all tags in root2 that are not in root1 : simple
            foreach (string tag in tags2)
            {
                if (!tags1.Contains(tag))
                {
                    // add the tags and all its guids
                    diffs.AddRange(DiffHelper.AddTags(tag, root2.GetCategoryTagSet(tag)));
                    // A new tag is fully covered by AddTags, so the value-level comparison below
                    // is skipped for it.
                    continue;
                }
                
                // .. else .. tag exists in both .. complex

                HashSet<string> values1 = new HashSet<string>(root1.GetAllValuesForTag(tag));
                HashSet<string> values2 = new HashSet<string>(root2.GetAllValuesForTag(tag));

                // remove all tag values that are missing in second root
                List<string> removeTagValues = new List<string>();
                // These are values that disappeared entirely. Their Guids are not listed again in
                // removeDict, because that dictionary is only filled for values present in root2.
                foreach(string value in values1)
                {
                    if (!values2.Contains(value))
                    {
                        removeTagValues.Add(value);
                    }
                }
                
                // do we need to remove tags
                if(removeTagValues.Count>0)
                    diffs.AddRange(
                        DiffHelper.RemoveTags(tag, removeTagValues)
                        );


                // find add and remove list
                Dictionary<string,List<Guid>> addDict = new Dictionary<string, List<Guid>>();
                Dictionary<string,List<Guid>> removeDict = new Dictionary<string, List<Guid>>();
                // Each value appears once in values2, so addDict.Add cannot meet a duplicate key
                // within one tag.
                foreach(string value in values2)
                {
                    TagNameValuePair tagAndValue = new TagNameValuePair(tag, value);
                    List<Guid> guids2 = root2.GetGuidListForTag_NonNested(tagAndValue);

                    // if scenegraph1 doesn't have this value
                    if(!values1.Contains(value))
                    {
                        // add all guids
                        addDict.Add(value, guids2);
                        // continue to next value
                        continue;
                    }

                    // A value present in both roots is diffed by Guid set difference. With root1
                    // Guids {a,b} and root2 Guids {b,c}, guids1set becomes {a} to remove and
                    // guids2set becomes {c} to add.
                    HashSet<Guid> guids1 = new HashSet<Guid>(root1.GetGuidListForTag_NonNested(tagAndValue));
                    // Separate copies are needed because ExceptWith changes its set in place, and
                    // each difference must be taken against the untouched other side.
                    HashSet<Guid> guids1set = new HashSet<Guid>(guids1);
                    HashSet<Guid> guids2set = new HashSet<Guid>(guids2);

                    // find all the elements to remove
                    guids1set.ExceptWith(guids2);
                    // find all the elements to add
                    guids2set.ExceptWith(guids1);

                    // if there are guids to add
                    if(guids2set.Count>0)
                    {
                        // add all these guid,tag pairs
                        addDict.Add(value, new List<Guid>(guids2set));
                    }
                    // if there are guids to remove
                    if (guids1set.Count > 0)
                    {
                        // store all these guid,tag pairs for removal
                        removeDict[value] = new List<Guid>(guids1set);
                    }
                }

                // For each shared tag, additions are emitted before removals, and each is emitted
                // only when non-empty.
                if (addDict.Count > 0)
                    diffs.AddRange(DiffHelper.AddTags(tag, addDict));
                if (removeDict.Count > 0)
                    diffs.AddRange(DiffHelper.RemoveTags(tag, removeDict));
                    
            }

            return diffs;
        }

        /// <summary>
        /// Returns true when two roots differ in their PM flags, PM root or version ids, the set of
        /// level names, or the elevation of any level name they share. Level order is ignored,
        /// since names are compared by membership.
        /// </summary>
        private static bool isRootDataDifferent(SceneGraphRootNode root1, SceneGraphRootNode root2)
        {
            // The scalar checks come first, so the list scans below run only when these all match.
            if (root1.IsPMroot != root2.IsPMroot || root1.IsPMproxy != root2.IsPMproxy || !root1.PMrootID.Equals(root2.PMrootID) || !root1.PMversionID.Equals(root2.PMversionID)) 
                return true;

            // Symmetric set difference
            List<string> namesroot1 = new List<string>(root1.GetLevelNamesSortedByElevation());
            List<string> namesroot2 = new List<string>(root2.GetLevelNamesSortedByElevation());

            // This pass finds levels that were removed in root2.
            foreach (string name in namesroot1)
            {
                if (!namesroot2.Contains(name))
                {
                    return true;
                }                
            }

            // This pass finds levels that were added in root2. When a name is in both lists, it
            // also compares that level's elevation. Shared names are exactly those in both lists,
            // so every shared level is checked here. For example, level "L1" at 0 in root1 and at
            // 3 in root2 returns true.
            foreach (string name in namesroot2)
            {
                if (!namesroot1.Contains(name))
                {
                    return true;
                }
                else if (root1.GetElevation(name) != root2.GetElevation(name))
                {
                    return true;
                }
            }  
          
            return false;
        }

        /// <summary>
        /// Diffs two subtrees. The node's own diffs come first, then each node1 child in order:
        /// either its matched subtree diffs or a RemoveNode record. The AddNode records for
        /// node2-only children come last. Children are paired by Guid with nested scans, so the
        /// cost per node is proportional to the product of the two child counts.
        /// </summary>
        public static List<SceneGraphDiff> GetNodeDiffsRecursive(ISceneGraphNode node1, ISceneGraphNode node2)
        {
            List<SceneGraphDiff> diff = GetNodeDiffs(node1, node2);

            //Check children of node 1
            foreach (ISceneGraphNode child1 in node1.Children)
            {
                bool foundGuid = false;
                foreach (ISceneGraphNode child2 in node2.Children)
                {
                    if (child1.Guid == child2.Guid)
                    {
                        // Only children with equal Guids are recursed into, so the type check in
                        // GetNodeDiffs applies only to nodes that share a Guid.
                        diff.AddRange(GetNodeDiffsRecursive(child1, child2));
                        foundGuid = true;
                        break;
                    }                    
                }
                if (!foundGuid)
                {
                    // A removed child yields one RemoveNode keyed by parent and child Guid. Its
                    // descendants get no records of their own.
                    diff.Add(DiffHelper.RemoveNode(node1.Guid, child1.Guid));
                }                
            }

            //Check children of node 2
            foreach (ISceneGraphNode child2 in node2.Children)
            {
                bool foundGuid = false;
                foreach (ISceneGraphNode child1 in node1.Children)
                {
                    if (child2.Guid == child1.Guid)
                    {
                        foundGuid = true;
                        break;
                    }
                }

                // A child found only in node2 is added under node1's Guid as one AddNode record
                // holding the node2 child itself. The child's subtree is not walked here.
                if (!foundGuid)
                {
                    //add node 2 beneath node1
                    diff.Add(DiffHelper.AddNode(node1.Guid, child2, true));
                }                
            }

            return diff;
        }
    }
}
