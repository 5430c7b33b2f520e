/*
 * The project picker's tree: the root projects of the cache, sorted by name, plus the projects
 * added with "New Project" (not stored until they are selected). SearchCommand shows only the
 * projects whose name contains SearchText, ignoring case; an empty text shows them all.
 */
using System.Linq;

using ExportUI.Base;
using ExportUI.Extensions;
using ExportUI.Interop;
using lanravan;

namespace ExportUI.ViewModels
{
    public class ProjectTreeViewModel : GenericTreeViewModel<ProjectTreeViewItem, Project>
    {
        private readonly ObservableList<ProjectTreeViewItem> _allProjects = new ObservableList<ProjectTreeViewItem>();
        private readonly ObservableList<ProjectTreeViewItem> _projects = new ObservableList<ProjectTreeViewItem>();
        private string _searchText = "";

        public ProjectTreeViewModel()
        {
            foreach (Project project in VEOInterop.Instance.GetRootProjects(true, true))
                _allProjects.Add(new ProjectTreeViewItem(project));
            SearchCommand = new RelayCommand(o => search());
            search();
        }

        public ObservableList<ProjectTreeViewItem> Projects
        {
            get { return _projects; }
        }

        public string SearchText
        {
            get { return _searchText; }
            set { _searchText = value ?? ""; OnPropertyChanged("SearchText"); }
        }

        public RelayCommand SearchCommand { get; private set; }

        /// <summary>
        /// Adds a project that is created in the cache once it is selected.
        /// </summary>
        public ProjectTreeViewItem AddNewProjectToRoot(string name)
        {
            Project.Builder builder = Project.CreateBuilder();
            builder.Id = Guid.Convert(System.Guid.Empty);
            builder.Version = Guid.Convert(System.Guid.Empty);
            builder.Name = name;
            var item = new ProjectTreeViewItem(builder.Build()) { IsSelected = true };
            _allProjects.Add(item);
            search();
            return item;
        }

        private void search()
        {
            string text = _searchText.ToLower();
            _projects.Clear();
            _projects.AddRange(_allProjects.Where(p => p.Name.ToLower().Contains(text)).OrderBy(p => p.Name).ToList());
            OnPropertyChanged("Projects");
        }
    }
}
