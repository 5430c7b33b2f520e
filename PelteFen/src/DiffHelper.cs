/*
 * Builds protocol-buffer SceneGraphDiff messages that describe changes to a scene graph, and
 * applies received diffs back onto a SceneGraphRootNode. Each factory method creates a builder,
 * sets DiffType and only the fields that type uses (AffectedGuid, Guid, Node, Scene, MeshData,
 * Selection, Record or CatTagSet), then builds an immutable message. Tag diffs go through a
 * recursive split, so one logical change can become several messages when the serialized size
 * passes a fixed limit. ApplyTo runs the other way: it skips marker and selection diffs, rejects
 * object-property diffs, resolves the target node, then changes the node tree, the mesh repository
 * or the root's tag tables. The class holds no state and every member is static.
 */
namespace PelteFen
{
    using System;
    using System.Collections.Generic;
    using Google.ProtocolBuffers;
    using lanravan;
    using Guid = System.Guid;
    using SceneGraphDiff = lanravan.SceneGraphDiff;

    public class DiffHelper
    {
        /// <summary>
        /// Sets nothing but the type, and ApplyTo returns before any node lookup for it, so
        /// applying it leaves the graph unchanged.
        /// </summary>
        public static SceneGraphDiff BeginMarker()
        {
            var builder = SceneGraphDiff.CreateBuilder();
            builder.DiffType = SceneGraphDiff.Types.DiffType.BEGIN_MARKER;
            return builder.Build();
        }

        /// <summary>
        /// Like BeginMarker, this carries only its type and is skipped by ApplyTo.
        /// </summary>
        public static SceneGraphDiff EndMarker()
        {
            var builder = SceneGraphDiff.CreateBuilder();
            builder.DiffType = SceneGraphDiff.Types.DiffType.END_MARKER;
            return builder.Build();
        }
        /// <summary>
        /// Serializes the whole root through ToSceneGraphProto and hands the result to the proto
        /// overload.
        /// </summary>
        public static SceneGraphDiff NewScene(Guid affectedGuid, SceneGraphRootNode newScene)
        {
            return NewScene(affectedGuid, newScene.ToSceneGraphProto());
        }

        /// <summary>
        /// When ApplyTo handles this diff, an empty affectedGuid targets the root it is given; any
        /// other guid must name a node that equals its own root, or ApplyTo throws.
        /// </summary>
        public static SceneGraphDiff NewScene(Guid affectedGuid, SceneGraph newSceneGraph_pb)
        {
            var builder = SceneGraphDiff.CreateBuilder();
            builder.DiffType = SceneGraphDiff.Types.DiffType.NEW_SCENE;
            builder.AffectedGuid = lanravan.Guid.Convert(affectedGuid);
            builder.Scene = newSceneGraph_pb;
            return builder.Build();
        }

        /// <summary>
        /// affectedGuid is the parent that receives the node, and includeChildren is passed
        /// straight to ToProtoBuf to decide whether the subtree is serialized with it.
        /// </summary>
        public static SceneGraphDiff AddNode(Guid affectedGuid, ISceneGraphNode node, bool includeChildren)
        {
            var builder = SceneGraphDiff.CreateBuilder();
            builder.DiffType = SceneGraphDiff.Types.DiffType.ADD_NODE;
            builder.AffectedGuid = lanravan.Guid.Convert(affectedGuid);
            builder.Node = node.ToProtoBuf(includeChildren);
            return builder.Build();
        }

        /// <summary>
        /// affectedGuid names the parent and childGuid goes in the Guid field; ApplyTo only
        /// searches the parent's direct children for it.
        /// </summary>
        public static SceneGraphDiff RemoveNode(Guid affectedGuid, Guid childGuid)
        {
            var builder = SceneGraphDiff.CreateBuilder();
            builder.DiffType = SceneGraphDiff.Types.DiffType.REMOVE_NODE;
            builder.AffectedGuid = lanravan.Guid.Convert(affectedGuid);
            builder.Guid = lanravan.Guid.Convert(childGuid);
            return builder.Build();
        }

        /// <summary>
        /// Converts the mesh with its ToProtoBuf and delegates to the proto overload.
        /// </summary>
        public static SceneGraphDiff AddMeshData(MeshData mesh)
        {
            return AddMeshData(mesh.ToProtoBuf());
        }
        /// <summary>
        /// No AffectedGuid is set, so ApplyTo treats the root as the target and puts the mesh into
        /// MeshDataRepository.
        /// </summary>
        public static SceneGraphDiff AddMeshData(lanravan.MeshData mesh_pb)
        {
            var builder = SceneGraphDiff.CreateBuilder();
            builder.DiffType = SceneGraphDiff.Types.DiffType.ADD_MESH_DATA;
            builder.MeshData = mesh_pb;
            return builder.Build();
        }

        /// <summary>
        /// The mesh id travels in the Guid field; AffectedGuid is left unset.
        /// </summary>
        public static SceneGraphDiff RemoveMeshData(Guid meshGuid)
        {
            var builder = SceneGraphDiff.CreateBuilder();
            builder.DiffType = SceneGraphDiff.Types.DiffType.REMOVE_MESH_DATA;
            builder.Guid = lanravan.Guid.Convert(meshGuid);
            return builder.Build();
        }

        /// <summary>
        /// parentId is written into the Guid field, while affectedGuid names the node whose data is
        /// replaced.
        /// </summary>
        public static SceneGraphDiff UpdateNode(Guid affectedGuid, SceneGraphNode node_pb, Guid parentId)
        {
            SceneGraphDiff.Builder builder = SceneGraphDiff.CreateBuilder();
            builder.DiffType = SceneGraphDiff.Types.DiffType.UPDATE_NODE;
            builder.AffectedGuid = lanravan.Guid.Convert(affectedGuid);
            builder.Guid = lanravan.Guid.Convert(parentId);

            // remove CategoryTagSet from diff.node
            // Category/Tag Sets are now represented in diff.CatTagSet.
            if (node_pb.HasSceneGraphRootData)
            {
                // CreateBuilder(node_pb) copies the message into a new builder, so node_pb itself
                // is never changed; the copy gets root data with its category tag sets cleared.
                var diffNodeBuilder = SceneGraphNode.CreateBuilder(node_pb);
                var rootDataBuilder = SceneGraphRootData.CreateBuilder(node_pb.SceneGraphRootData);
                rootDataBuilder.ClearCategoryTagSets();
                diffNodeBuilder.SceneGraphRootData = rootDataBuilder.Build();
                builder.Node = diffNodeBuilder.Build();
            }
            else
            {
                // A node without root data has no tag sets to strip, so it is sent as given.
                builder.Node = node_pb;
            }

            return builder.Build();
        }


        /// <summary>
        /// ApplyTo ignores selection diffs, so this only matters to whoever reads the message.
        /// </summary>
        public static SceneGraphDiff ReplaceSelection(List<Guid> guids)
        {
            var builder = SceneGraphDiff.CreateBuilder();
            builder.DiffType = SceneGraphDiff.Types.DiffType.REPLACE_SELECTION;
            makeSelectionData(builder, guids);
            return builder.Build();
        }
        /// <summary>
        /// Same layout as ReplaceSelection; only DiffType differs.
        /// </summary>
        public static SceneGraphDiff AddToSelection(List<Guid> guids)
        {
            var builder = SceneGraphDiff.CreateBuilder();
            builder.DiffType = SceneGraphDiff.Types.DiffType.ADD_TO_SELECTION;
            makeSelectionData(builder, guids);
            return builder.Build();
        }

        /// <summary>
        /// Converts each guid in list order into one TaggedGuidList stored as Selection; an empty
        /// list yields a selection with no guids.
        /// </summary>
        private static void makeSelectionData(SceneGraphDiff.Builder diffBuilder, List<Guid> guids)
        {
           TaggedGuidList.Builder tagBuilder = TaggedGuidList.CreateBuilder();
            tagBuilder.SetTag("");

            foreach (Guid g in guids)
            {
                tagBuilder.AddGuidList(lanravan.Guid.Convert(g));
            }
            
            diffBuilder.Selection = tagBuilder.Build();
        }

        /// <summary>
        /// The property writes itself into a fresh Record builder through ToRecord; ApplyTo throws
        /// NotImplementedException for all three object-property types.
        /// </summary>
        public static SceneGraphDiff AddObjectProperty(Guid affectedGuid, ObjectProperty.ObjectProperty prop)
        {
            var builder = SceneGraphDiff.CreateBuilder();
            builder.DiffType = SceneGraphDiff.Types.DiffType.ADD_OBJECT_PROPERTY;
            builder.AffectedGuid = lanravan.Guid.Convert(affectedGuid);

            lanravan.Record.Builder propB = lanravan.Record.CreateBuilder();
            prop.ToRecord(propB);
            builder.SetRecord(propB);

            return builder.Build();
        }
        /// <summary>
        /// Same shape as AddObjectProperty with a different DiffType.
        /// </summary>
        public static SceneGraphDiff UpdateObjectProperty(Guid affectedGuid, ObjectProperty.ObjectProperty prop)
        {
            var builder = SceneGraphDiff.CreateBuilder();
            builder.DiffType = SceneGraphDiff.Types.DiffType.UPDATE_OBJECT_PROPERTY;
            builder.AffectedGuid = lanravan.Guid.Convert(affectedGuid);

            lanravan.Record.Builder propB = lanravan.Record.CreateBuilder();
            prop.ToRecord(propB);
            builder.SetRecord(propB);

            return builder.Build();
        }

        /// <summary>
        /// The property id travels in Guid; ApplyTo rejects this type like the other property
        /// diffs.
        /// </summary>
        public static SceneGraphDiff RemoveObjectProperty(Guid affectedGuid, Guid propertyId)
        {
            var builder = SceneGraphDiff.CreateBuilder();
            builder.DiffType = SceneGraphDiff.Types.DiffType.REMOVE_OBJECT_PROPERTY;
            builder.AffectedGuid = lanravan.Guid.Convert(affectedGuid);
            builder.Guid = lanravan.Guid.Convert(propertyId);
            return builder.Build();
        }

        /// <summary>
        /// Returns a list because a large tag set can be split into several diffs, each carrying
        /// the same category name.
        /// </summary>
        public static List<SceneGraphDiff> AddTags(string tagName, Dictionary<string, List<Guid>> valueGuids)
        {
            return makeTagDiffs(SceneGraphDiff.Types.DiffType.ADD_TAGS, tagName, valueGuids);
        }

        /// <summary>
        /// In ApplyTo, a value whose guid list is empty loses its whole tagged list; a value with
        /// guids loses the tag on just those nodes.
        /// </summary>
        public static List<SceneGraphDiff> RemoveTags(string tagName, Dictionary<string, List<Guid>> valueGuids)
        {
            return makeTagDiffs(SceneGraphDiff.Types.DiffType.REMOVE_TAGS, tagName, valueGuids);
        }

        /// <summary> Remove the Category and all its associated Tags </summary>
        public static List<SceneGraphDiff> RemoveTags(string tagName)
        {
            // An empty dictionary yields a CategoryTagSet with no tagged lists, which ApplyTo
            // handles by calling RemoveCategoryTagSet.
            return RemoveTags(tagName, new Dictionary<string, List<Guid>>());
        }

        /// <summary> Remove the Category with specified tag values </summary>
        public static List<SceneGraphDiff> RemoveTags(string tagName, List<string> values)
        {
            // Each value maps to an empty guid list, so ApplyTo removes that value's whole list; a
            // repeated value in values makes Dictionary.Add throw ArgumentException.
            Dictionary<string, List<Guid>> valueGuids = new Dictionary<string, List<Guid>>();
            foreach (var value in values)
            {
                valueGuids.Add(value, new List<Guid>());
            }
            return RemoveTags(tagName, valueGuids);
        }

        /// <summary>
        /// Builds one diff per CategoryTagSet, in the order the split returns them; no AffectedGuid
        /// is set, so ApplyTo applies every one to the root.
        /// </summary>
        private static List<SceneGraphDiff> makeTagDiffs(SceneGraphDiff.Types.DiffType difType, string tagName, Dictionary<string, List<Guid>> valueGuids)
        {
            List<SceneGraphDiff> retVal = new List<SceneGraphDiff>();
            List<CategoryTagSet> cts = toCategoryTagSets(tagName, valueGuids);
            foreach (CategoryTagSet categoryTagSet in cts)
            {
                SceneGraphDiff.Builder builder = SceneGraphDiff.CreateBuilder();
                builder.DiffType = difType;
                builder.CatTagSet = categoryTagSet;
                retVal.Add(builder.Build());
            }
            return retVal;
        }

        /// <summary>
        /// Builds the whole set first and keeps it if its serialized size is at most 15,500,000
        /// bytes; otherwise it halves the input and recurses until every piece fits. With several
        /// values the first Count/2 entries form one half and the rest the other, so 5 values split
        /// into 2 and 3. With a single value its guid list is split at listSize/2, so 7 guids
        /// become 3 and 4.
        /// </summary>
        private static List<CategoryTagSet> toCategoryTagSets(string tagName, Dictionary<string, List<Guid>> tagSet)
        {
            List<CategoryTagSet> cts = new List<CategoryTagSet>();
            var ctb = toCategoryTagSet(tagName, tagSet);

            if (ctb.SerializedSize > 15500000)
            {
                // divide and conquer
                var nuDict = new Dictionary<string, List<Guid>>();
                // One enumerator is shared by both loops, so the second loop resumes exactly where
                // the first stopped and each entry lands in one half.
                var it = tagSet.GetEnumerator();
                if (tagSet.Count > 1)
                {
                    for (var i = 0; i < tagSet.Count / 2; i++)
                    {
                        it.MoveNext();
                        nuDict.Add(it.Current.Key, it.Current.Value);
                    }
                    
                    cts.AddRange(toCategoryTagSets(tagName, nuDict));
                    // Clearing is safe because the recursive call has already built its messages
                    // from nuDict's contents.
                    nuDict.Clear();
                    
                    for (var i = tagSet.Count / 2; it.MoveNext(); i++)
                    {
                        nuDict.Add(it.Current.Key, it.Current.Value);
                    }
                    
                    cts.AddRange(toCategoryTagSets(tagName, nuDict));
                }
                else if (it.MoveNext())
                {
                    // GetRange copies each slice into a new list, so the caller's guid list is
                    // never changed.
                    var listSize = it.Current.Value.Count;
                    var offset = listSize / 2;
                    nuDict.Add(it.Current.Key, it.Current.Value.GetRange(0, offset));
                    cts.AddRange(toCategoryTagSets(tagName, nuDict));
                    nuDict.Clear();
                    nuDict.Add(it.Current.Key, it.Current.Value.GetRange(offset, listSize - offset));
                    cts.AddRange(toCategoryTagSets(tagName, nuDict));
                }
            }
            else
            {      
                // Within the limit, the set built at the top is returned as the only element.
                cts.Add(ctb);
            }

            return cts;
        }

        /// <summary>
        /// Writes one TaggedGuidList per dictionary entry, in the dictionary's enumeration order,
        /// with each guid converted to its proto form.
        /// </summary>
        private static CategoryTagSet toCategoryTagSet(string tagName, Dictionary<string, List<Guid>> tagSet)
        {
            CategoryTagSet.Builder sets = CategoryTagSet.CreateBuilder();
            sets.TagCategoryName = tagName;

            foreach (KeyValuePair <string, List<Guid>> entry in tagSet)
            {
                TaggedGuidList.Builder tgl = TaggedGuidList.CreateBuilder();
                tgl.Tag = entry.Key;
                foreach (Guid g in entry.Value)
                {
                    tgl.AddGuidList(lanravan.Guid.Convert(g));
                }
                sets.AddTaggedGuidList(tgl);
            }
            return sets.Build();
        }

        /// <summary>
        /// The order of checks matters: marker and selection diffs return before any guid is read,
        /// and property diffs throw before any lookup, so neither can fail on a missing node.
        /// </summary>
        public static void ApplyTo(SceneGraphDiff dif, SceneGraphRootNode root)
        {
            SceneGraphDiff.Types.DiffType difType = dif.DiffType;
            Guid affectedGuid = Guid.Empty;
            if (difType == SceneGraphDiff.Types.DiffType.BEGIN_MARKER || difType == SceneGraphDiff.Types.DiffType.END_MARKER || difType == SceneGraphDiff.Types.DiffType.ADD_TO_SELECTION
                || difType == SceneGraphDiff.Types.DiffType.REPLACE_SELECTION)
            {
                return;
            }

            if (difType == SceneGraphDiff.Types.DiffType.ADD_OBJECT_PROPERTY || difType == SceneGraphDiff.Types.DiffType.UPDATE_OBJECT_PROPERTY || difType == SceneGraphDiff.Types.DiffType.REMOVE_OBJECT_PROPERTY)
            {
                throw new NotImplementedException("ObjectProperty diffs not supported");
            }

            // A diff without AffectedGuid keeps Guid.Empty, which selects the root-target branch
            // below.
            if (dif.HasAffectedGuid)
            {
                affectedGuid = lanravan.Guid.Convert(dif.AffectedGuid);
            }

            ISceneGraphNode affectedNode;
            SceneGraphRootNode affectedRoot;

            // An empty guid is only accepted for scene, mesh-add and tag diffs, and all of them
            // then act on the root passed in.
            if (affectedGuid.Equals(Guid.Empty))
            {
                if (difType == SceneGraphDiff.Types.DiffType.NEW_SCENE || difType == SceneGraphDiff.Types.DiffType.ADD_MESH_DATA
                    || difType == SceneGraphDiff.Types.DiffType.ADD_TAGS || difType == SceneGraphDiff.Types.DiffType.REMOVE_TAGS)
                {
                    affectedNode = root;
                    affectedRoot = root;
                }
                else
                {
                    throw new Exception("diff has an empty affected guid and is not REPLACE_SCENE or ADD_MESH_DATA");
                }
            }
            else
            {
                // The node is looked up from root, and affectedRoot becomes whatever GetRoot
                // returns for it; scene and tag changes use that root, not the argument.
                affectedNode = root.GetNode(affectedGuid);
                if (affectedNode == null)
                {
                    throw new Exception("affectedGuid not found");
                }
                affectedRoot = affectedNode.GetRoot();
            }

            switch (difType)
            {
                // Mesh diffs change only the repository; the resolved node is not touched.
                case SceneGraphDiff.Types.DiffType.ADD_MESH_DATA:
                    MeshData md = new MeshData();
                    md.FromProtoBuf(dif.MeshData);
                    MeshDataRepository.Add(md);
                    break;
                case SceneGraphDiff.Types.DiffType.REMOVE_MESH_DATA:
                    MeshDataRepository.Remove(lanravan.Guid.Convert(dif.Guid));
                    break;
                case SceneGraphDiff.Types.DiffType.NEW_SCENE:
                    // The reload applies only when the target is a root itself; its Parent is
                    // captured first and assigned back afterwards, going through null.
                    if (affectedNode.Equals(affectedRoot))
                    {
                        ISceneGraphNode parent = affectedRoot.Parent;
                        affectedRoot.FromSceneGraphProto(dif.Scene);
                        affectedRoot.Parent = null;
                        affectedRoot.Parent = parent;
                    }
                    else
                    {
                        throw new Exception("tried to apply a NEW_SCENE on an affectedNode that is not a SGRN");
                    }
                    break;
                case SceneGraphDiff.Types.DiffType.ADD_NODE:
                    {
                        // AbstractSceneGraphNode.Create builds the node, plus any children
                        // serialized with it, and the node is appended to the affected node.
                        ISceneGraphNode newNode = AbstractSceneGraphNode.Create(dif.Node);
                        affectedNode.AddChild(newNode);
                    }
                    break;
                case SceneGraphDiff.Types.DiffType.REMOVE_NODE:
                    {
                        // Only direct children are searched; the first match is deleted and the
                        // loop breaks at once, so later indices are never read after the shift.
                        bool nodeFound = false;
                        Guid nodeGuid = lanravan.Guid.Convert(dif.Guid);
                        for (int i = 0; i < affectedNode.Children.Length; i++)
                        {
                            if (affectedNode.Children[i].Guid.Equals(nodeGuid))
                            {
                                affectedNode.DeleteChild(i);
                                nodeFound = true;
                                break;
                            }
                        }
                        if (nodeFound == false)
                        {
                            throw new Exception("removeNode guid not a child of affectedNode");
                        }
                    }
                    break;                
                case SceneGraphDiff.Types.DiffType.UPDATE_NODE:
                    // Rewrites the affected node in place from dif.Node; diffs made by UpdateNode
                    // carry no category tag sets, so tags change only through tag diffs.
                    affectedNode.FromProtoBuf(dif.Node, false);
                    break;
                case SceneGraphDiff.Types.DiffType.ADD_TAGS:
                    // Every guid in every value list is tagged with the (category, value) pair on
                    // the affected root.
                    foreach (TaggedGuidList tgl in dif.CatTagSet.TaggedGuidListList)
                    {
                        foreach (lanravan.Guid g in tgl.GuidListList)
                        {
                            affectedRoot.AddTagToNode(new TagNameValuePair(dif.CatTagSet.TagCategoryName, tgl.Tag), lanravan.Guid.Convert(g));
                        }
                    }
                    break;
                case SceneGraphDiff.Types.DiffType.REMOVE_TAGS:
                    // no values: the whole category; a value without guids: all its guids
                    if (dif.CatTagSet.TaggedGuidListCount == 0)
                    {
                        affectedRoot.RemoveCategoryTagSet(dif.CatTagSet.TagCategoryName);
                    }
                    // This loop still runs after a whole-category removal, but with no lists it
                    // does nothing.
                    foreach (TaggedGuidList tgl in dif.CatTagSet.TaggedGuidListList)
                    {
                        var tag = new TagNameValuePair(dif.CatTagSet.TagCategoryName, tgl.Tag);
                        if (tgl.GuidListCount == 0)
                        {
                            affectedRoot.RemoveTaggedGuidList(tag);
                        }
                        foreach (lanravan.Guid g in tgl.GuidListList)
                        {
                            affectedRoot.RemoveNodeTag(tag, lanravan.Guid.Convert(g));
                        }
                    }
                    break;
                default:
                    // Reached by any type not handled above, and the message names it through the
                    // enum's general format.
                    throw new NotImplementedException("Unknown DiffType: " + difType.ToString("G"));
            }
        }
    }
}
