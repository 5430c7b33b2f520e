/*
 * A List<T> that raises collection and property change events so WPF bindings update. Add,
 * AddRange, Insert, Remove, RemoveAll, Clear and the indexer hide the base members, make the
 * change, then notify. Single-item changes also raise PropertyChanged for Count and send each
 * handler to its dispatcher thread, while AddRange sends one multi-item event. Because these
 * members hide rather than override, calls made through a List<T> reference reach the base methods
 * and raise no events.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using System.Windows.Threading;

namespace ExportUI.Extensions
{
    public class ObservableList<T> : List<T>, INotifyCollectionChanged,
        INotifyPropertyChanged
    {
        private const string CountString = "Count";

        /// <summary>
        /// When false, which is the default, Add and AddRange skip items the list already contains
        /// by Equals.
        /// </summary>
        public bool AllowDuplicates { get; set; }

        #region Constructors

        public ObservableList()
        {
        }

        public ObservableList(IEnumerable<T> baselist)
            : base(baselist)
        {
        }

        #endregion

        #region Event Definitions

        public event NotifyCollectionChangedEventHandler CollectionChanged;
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged(CountString);
            var evt = CollectionChanged;
            if (evt == null) return;

            // Each handler is called separately, so one whose target is a UI object owned by
            // another thread runs synchronously on that object's dispatcher at DataBind priority;
            // the others run on the caller's thread.
            foreach (NotifyCollectionChangedEventHandler h in evt.GetInvocationList())
                if (h.Target is DispatcherObject dispatcher && !dispatcher.CheckAccess())
                    dispatcher.Dispatcher.Invoke(DispatcherPriority.DataBind, h, this, e);
                else
                    h(this, e);
        }

        protected virtual void OnCollectionChangedMultiItem(NotifyCollectionChangedEventArgs e)
        {
            var evt = CollectionChanged;
            if (evt == null) return;

            // A CollectionView handler is refreshed instead of receiving the multi-item args;
            // other handlers get the args with the whole added list.
            foreach (NotifyCollectionChangedEventHandler h in evt.GetInvocationList())
                if (h.Target is CollectionView cView)
                    cView.Refresh();
                else h(this, e);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            var evt = PropertyChanged;
            if (evt == null) return;
            var e = new PropertyChangedEventArgs(propertyName);

            foreach (PropertyChangedEventHandler h in evt.GetInvocationList())
                if (h.Target is DispatcherObject dispatcher && !dispatcher.CheckAccess())
                    dispatcher.Dispatcher.Invoke(DispatcherPriority.DataBind, h, this, e);
                else
                    h(this, e);
        }

        #endregion

        #region region Public Methods

        public new void Add(T o)
        {
            if (AllowDuplicates || !Contains(o))
            {
                base.Add(o);

                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, o));
            }
        }

        public void AddRange(IEnumerable<T> range)
        {
            // The filter is lazy and checks the list as it grows. For an empty list and a range
            // {x, x}, Count() sees 2, but the loop adds x once and skips the second. Nothing is
            // raised when nothing is added.
            IEnumerable<T> filtered = AllowDuplicates ? range : range.Where(a => !Contains(a));
            List<T> added = new List<T>();
            if (filtered.Count() > 0)
            {
                foreach (T o in filtered)
                {
                    added.Add(o);
                    base.Add(o);
                }

                OnCollectionChangedMultiItem(
                    new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, added));
            }
        }

        /// <summary>
        /// Insert does no duplicate check, even when AllowDuplicates is false.
        /// </summary>
        public new void Insert(int index, T o)
        {
            base.Insert(index, o);

            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, o, index));
        }

        public new void Remove(T o)
        {
            // The index is taken before removal because the Remove event reports where the item
            // was.
            int i = IndexOf(o);
            if (i >= 0)
            {
                base.Remove(o);

                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, o, i));
            }
        }

        public new void RemoveAll(System.Predicate<T> match)
        {
            // FindAll returns a separate list, so each match is removed by its own Remove call,
            // raising one event per item.
            IEnumerable<T> retList = FindAll(match);
            if (retList.Count() > 0)
            {
                foreach (T o in retList)
                {
                    Remove(o);
                }
            }
        }

        public new void Clear()
        {
            base.Clear();

            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        //This method is used by specific items within a collection and sends notification to subscribers to update
        public void ChangeNotify(object o)
        {
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, o, o));
        }

        #endregion

        #region Public Properties
        //Modifed to return base[index]
        public new T this[int index]
        {
            get => base[index];
            set
            {
                // Assigning an equal value changes nothing and raises nothing; otherwise the
                // Replace event carries the new value, the old value and the index.
                if (!Equals(base[index], value))
                {
                    T oldValue = base[index];
                    base[index] = value;
                    OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, base[index], oldValue, index));
                }
            }
        }
        #endregion
    }
}
