/*
 * Wraps one structure node as a tree-view item and builds its children on demand from the interop
 * layer. A project node's children are the sub-projects found in its group's entry of the project
 * dictionary, sorted by name, followed by the model stream groups and stream links from the
 * project's link set. A model group node gets only the entries from its own link set. Orphan
 * detection runs once on a group root item, and its result is handed down to the sub-project items
 * it creates. Each flag property raises a change notification so bound views update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Runtime.CompilerServices;
using ExportUI.Interop;
using PelteFen;
using System.Reflection;
using log4net;


namespace ExportUI.ViewModels
{
	public class ProjectStructureTreeViewItem : GenericTreeViewItem<PelteFen.StructureNode>
	{
		private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		private bool _isViewRoot;
		private bool _isGroupRoot;
		private bool _isGroupProject;
		/// <summary>
		/// 0 means orphan detection has not run for this item. It is set to 1 after detection runs,
		/// or when the item inherits the result from its parent, so DetectOrphanProjects runs at
		/// most once per group root item.
		/// </summary>
		public int CheckedForOrphans = 0;
		private bool _hasOrphans = false;
		private bool _wasOrphaned = false;
		/// <summary>
		/// Sub-project children are given their parent's list reference, not a copy, so all items
		/// under one group root share the same list object.
		/// </summary>
		public List<Guid> OrphanList = new List<Guid>();

		/// <summary>
		/// Used by CreateDummyChild to build the placeholder child.
		/// </summary>
		public ProjectStructureTreeViewItem()
		{ }

		/// <summary>
		/// Asks the base class to load children lazily, so LoadChildren runs on demand rather than
		/// here.
		/// </summary>
		public ProjectStructureTreeViewItem(PelteFen.StructureNode node)
			: base(node, lazyLoadChildren: true)
		{ }

		public override string Name
		{
			get
			{
				return Payload.Name;
			}
			set
			{
			}
		}

		public Guid ProjectId
		{
			get
			{
				return lanravan.Guid.Convert(Payload.Id);
			}
		}

		protected override GenericTreeViewItem<StructureNode> CreateDummyChild()
		{
			return new ProjectStructureTreeViewItem();
		}

		/// <summary>
		/// Loads this level and then recurses depth-first into every child. Because LoadChildren
		/// clears and rebuilds Children, children that were already loaded are replaced by new item
		/// instances. The cast holds because LoadChildren only creates ProjectStructureTreeViewItem
		/// children.
		/// </summary>
		internal void LoadChildrenRecursive()
		{
			logger.Debug("recursively loading children of item " + Name);
			LoadChildren();
			foreach (GenericTreeViewItem<StructureNode> node in Children)
			{
				((ProjectStructureTreeViewItem)node).LoadChildrenRecursive();
			}
		}

		/// <summary>
		/// Nodes that are neither Project nor ModelGroup, such as a ModelStream, keep their
		/// existing Children unchanged.
		/// </summary>
		protected override void LoadChildren()
		{
			logger.Debug("loading children of item " + Name);
			if (Payload.Type == EnumStructureNodeType.Project)
			{
				var proj = Payload.ProjectProto;
				var groupId = lanravan.Guid.Convert(proj.ProjectGroupId);

				if (IsGroupRoot && CheckedForOrphans == 0)
				{
					var orphans = VEOInterop.Instance.DetectOrphanProjects(proj);
					this.HasOrphans = orphans.Any();
					this.OrphanList = orphans.Select(x => lanravan.Guid.Convert(x.Id)).ToList();
					CheckedForOrphans = 1;
				}

				// subprojects have already been added to existing ProjectDictionary vector
				// under the new GUID.  Don't need to retrieve everything and re-search though:
				// we already have a reference to the project we need.
				var groupList = VEOInterop.Instance.ProjectDictionary[groupId];
				var children = new List<GenericTreeViewItem<PelteFen.StructureNode>>();

				foreach (var child in proj.ProjectStructureNode.ChildList)
				{
					var childProjId = lanravan.Guid.Convert(child.ProjectId);

					// find the sub-project in the original project list
					var subProj = groupList.FirstOrDefault(p => { return lanravan.Guid.Convert(p.Id) == childProjId; });
					// A child whose project id has no match in the group list is skipped without
					// any message.
					if (subProj != null)
					{
						var node = PelteFen.StructureNode.GetStructureNodeFromProjectProto(subProj);
						PelteFen.StructureNode.LinkParentAndChild(Payload, node);
						// Sub-project items are marked as already checked, so they never run
						// orphan detection themselves. They share the group root's orphan flag and
						// list.
						var subItem = new ProjectStructureTreeViewItem(node)
						{
							CheckedForOrphans = 1,
							HasOrphans = this.HasOrphans,
							IsGroupRoot = false,
							IsGroupProject = true,
							OrphanList = this.OrphanList
						};
						children.Add(subItem);
					}
				}

				// sort the subproject entries we found
				children.Sort((x1, x2) => { return string.Compare(x1.Name, x2.Name); });

				// now get our project structure
				var linkSet = VEOInterop.Instance.GetProjectSgLinkSet(proj);
				// Ordering example: sub-projects "B" and "A" come out as A, B, then the sorted
				// group entries, then the sorted stream links from getMSGChildren.
				var msgLinks = getMSGChildren(linkSet, Payload);

				// add the model stream group children after the alphabetical subproj children
				children.AddRange(msgLinks);

				// Clearing first means a repeated load replaces the earlier children instead of
				// adding duplicates.
				Children.Clear();
				Children.AddRange(children);
			}
			else if (Payload.Type == EnumStructureNodeType.ModelGroup)
			{
				var linkSet = Payload.ModelStreamGroupProto;
				var children = getMSGChildren(linkSet, Payload);

				Children.Clear();
				Children.AddRange(children);
			}
		}

		/// <summary>
		/// Builds two blocks, nested link groups first and direct stream links second. Each block
		/// is sorted separately with the culture-sensitive string.Compare, so a group always comes
		/// before any stream, whatever the names. Every new node is linked under parentNode before
		/// it is wrapped.
		/// </summary>
		private List<GenericTreeViewItem<PelteFen.StructureNode>> getMSGChildren(lanravan.ProjectSGLinkSet parentLinkSet, StructureNode parentNode)
		{
			var linkSets = VEOInterop.Instance.GetProjectSgLinkGroups(parentLinkSet);
			var links = VEOInterop.Instance.GetProjectSgLinkList(parentLinkSet);

			var children = new List<GenericTreeViewItem<PelteFen.StructureNode>>();

			var tempList = new List<GenericTreeViewItem<PelteFen.StructureNode>>();

			foreach (var linkSet in linkSets)
			{
				var item = PelteFen.StructureNode.GetStructureNodeFromProjectSGLinkSetProto(linkSet);
				PelteFen.StructureNode.LinkParentAndChild(parentNode, item);
				// Group items keep the default expansion state, while stream link items below are
				// created already expanded.
				var ptvItem = new ProjectStructureTreeViewItem(item) { IsGroupRoot = false, IsRoot = false };
				tempList.Add(ptvItem);
			}
			// sort alphabetically
			tempList.Sort((x1, x2) => { return string.Compare(x1.Name, x2.Name); });

			children.AddRange(tempList);
			// tempList is reused for the second block, so it must be emptied here or the groups
			// would be added twice.
			tempList.Clear();

			foreach (var link in links)
			{
				var item = PelteFen.StructureNode.GetStructureNodeFromProjectSGLinkProto(link);
				PelteFen.StructureNode.LinkParentAndChild(parentNode, item);
				var ptvItem = new ProjectStructureTreeViewItem(item) { IsGroupRoot = false, IsExpanded = true, IsRoot = false };
				tempList.Add(ptvItem);
			}
			// sort alphabetically
			tempList.Sort((x1, x2) => { return string.Compare(x1.Name, x2.Name); });

			children.AddRange(tempList);

			return children;
		}

		/// <summary>
		/// Returns 0 for every other case, which includes model streams that already have a scene
		/// graph version.
		/// </summary>
		public int ItemStyle
		{
			get
			{
				// magic numbers: 1 = Project, 2 = ExportParameterPreset
				// Project (1) also applies to ModelStreamGroup
				if (Payload.Type == EnumStructureNodeType.Project ||
					Payload.Type == EnumStructureNodeType.ModelGroup)
				{
					return 1;
				}
				else if (Payload.Type == EnumStructureNodeType.ModelStream &&
					lanravan.Guid.Convert(Payload.ModelStreamProto.SceneGraphVersion) == Guid.Empty)
				{
					// if there's no sgvers in the model stream link, then this is a newly-defined
					// export parameter preset that hasn't been saved yet
					return 2;
				}
				return 0;
			}
		}

		/// <summary>
		/// These flag setters raise PropertyChanged on every assignment, even when the value does
		/// not change.
		/// </summary>
		public bool IsViewRoot
		{
			get
			{
				return _isViewRoot;
			}
			set
			{
				_isViewRoot = value;
				OnPropertyChanged("IsViewRoot");
			}
		}

		public bool IsGroupRoot
		{
			get
			{
				return _isGroupRoot;
			}
			set
			{
				_isGroupRoot = value;
				OnPropertyChanged("IsGroupRoot");
			}
		}

		public bool IsGroupProject
		{
			get
			{
				return _isGroupProject;
			}
			set
			{
				_isGroupProject = value;
				OnPropertyChanged("IsGroupProject");
			}
		}

		public bool HasOrphans
		{
			get
			{
				return _hasOrphans;
			}
			set
			{
				_hasOrphans = value;
				OnPropertyChanged("HasOrphans");
			}
		}

		public bool WasOrphaned
		{
			get
			{
				return _wasOrphaned;
			}
			set
			{
				_wasOrphaned = value;
				OnPropertyChanged("WasOrphaned");
			}
		}

		public override string ToString()
		{
			return Payload.Name;
		}
	}
}
