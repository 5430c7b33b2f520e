/*
 * Base class for tree nodes that wrap a payload and can load their children lazily. With lazy
 * loading, a single placeholder child from CreateDummyChild is added so that the view shows the
 * node as expandable. The first set of IsExpanded while that placeholder is the only child removes
 * it and calls LoadChildren. Without lazy loading, LoadChildren runs inside the constructor.
 */
using System.ComponentModel;

using Ext = ExportUI.Extensions;

namespace ExportUI.ViewModels
{
    public abstract class GenericTreeViewItem<T> : INotifyPropertyChanged, ITreeViewItem<T>
    {
        #region !!! Constructors !!!
        /// <summary>
        /// LoadChildren runs here before any derived constructor body, so overrides can rely on
        /// Payload and Children but not on fields assigned in that body.
        /// </summary>
        protected GenericTreeViewItem(T node, bool lazyLoadChildren)
        {
            this.Payload = node;
            this.Children = new Ext.ObservableList<GenericTreeViewItem<T>>();
            if (lazyLoadChildren) { CreateDummy(); }
            else
            {
                LoadFirstChildren();
            }
        }

        /// <summary>
        /// Leaves Payload and Children unset, as used for placeholder nodes.
        /// </summary>
        protected GenericTreeViewItem()
        {
        }

        private void CreateDummy()
        {
            DummyChild = CreateDummyChild();
            this.Children.Add(DummyChild);
        }

        private void LoadFirstChildren()
        {
            LoadChildren();
        }

        protected abstract void LoadChildren();
        protected abstract GenericTreeViewItem<T> CreateDummyChild();

        #endregion

        #region !!! Implementation of IGenericTreeViewItem !!!

        private string _name;
        public virtual string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnPropertyChanged("Name");

            }
        }
        private T _payload; public T Payload
        {
            get { return _payload; }
            set
            {
                _payload = value;
                OnPropertyChanged("Payload");
            }
        }
        public GenericTreeViewItem<T> Node { get { return this; } }
        public Ext.ObservableList<GenericTreeViewItem<T>> Children { get; set; }
        public GenericTreeViewItem<T> DummyChild { get; set; }

        private bool _isExpanded;
        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                if (value != _isExpanded)
                {
                    _isExpanded = value;
                    OnPropertyChanged("IsExpanded");
                }
                // Loads on any set, collapse included, while the placeholder is the sole child.
                // Once the placeholder is removed, later sets do not reload.
                if (this.HasDummyChild)
                {
                    this.Children.Remove(DummyChild);
                    this.LoadChildren();
                }
            }
        }

        private bool _isSelected;
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (value != _isSelected)
                {
                    _isSelected = value;
                    OnPropertyChanged("IsSelected");
                }
            }
        }

        private bool _isRoot;
        public bool IsRoot
        {
            get { return _isRoot; }
            set
            {
                _isRoot = value;
                OnPropertyChanged("IsRoot");
            }
        }

        public bool HasDummyChild
        {
            // False for an empty list, and false once any real child sits beside the placeholder.
            get { return this.Children.Count == 1 && this.Children[0] == this.DummyChild; }
        }
        #endregion

        #region !!! Implementing INotifyPropertyChanged !!!

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyname)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyname));
            }
        }
        #endregion
    }
}
