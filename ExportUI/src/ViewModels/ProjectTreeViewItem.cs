/*
 * A project in the project picker's tree. A project not stored yet (made with "New Project") has
 * an empty ProjectId and may be renamed; its children are the stored sub-projects, loaded when the
 * item is first expanded.
 */
using lanravan;
using ExportUI.Interop;

namespace ExportUI.ViewModels
{
    public class ProjectTreeViewItem : GenericTreeViewItem<Project>
    {
        public ProjectTreeViewItem(Project project)
            : base(project, true)
        {
            base.Name = project.Name;
        }

        /// <summary>
        /// The placeholder child.
        /// </summary>
        public ProjectTreeViewItem()
        {
        }

        public System.Guid ProjectId
        {
            get { return Payload == null ? System.Guid.Empty : Guid.Convert(Payload.Id); }
        }

        /// <summary>
        /// Renaming a project not stored yet renames the project it will be created as.
        /// </summary>
        public override string Name
        {
            get { return base.Name; }
            set
            {
                if (Payload != null && ProjectId == System.Guid.Empty)
                    Payload = Payload.ToBuilder().SetName(value).Build();
                base.Name = value;
            }
        }

        protected override void LoadChildren()
        {
            if (ProjectId == System.Guid.Empty)
                return;
            foreach (Project sub in VEOInterop.Instance.GetSubProjects(Payload))
                Children.Add(new ProjectTreeViewItem(sub));
        }

        protected override GenericTreeViewItem<Project> CreateDummyChild()
        {
            return new ProjectTreeViewItem();
        }
    }
}
