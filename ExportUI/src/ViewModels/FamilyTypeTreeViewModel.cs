/*
 * Tree item and view model for plain object payloads; items load no children, and their
 * placeholder children are blank items.
 */
using System;

namespace ExportUI.ViewModels
{
    public class FamilyTypeTreeViewItem : GenericTreeViewItem<Object>
    {
        /// <summary>
        /// Passing false runs LoadChildren at once, which adds nothing here.
        /// </summary>
        public FamilyTypeTreeViewItem(Object element) : base(element, false) { }
        public FamilyTypeTreeViewItem() : base() { }

        protected override void LoadChildren()
        {
        }
        protected override GenericTreeViewItem<object> CreateDummyChild()
        {
            return new FamilyTypeTreeViewItem();
        }
    }
    public class FamilyTypeTreeViewModel : GenericTreeViewModel<FamilyTypeTreeViewItem, Object>
    {
        public FamilyTypeTreeViewModel() : base() { }
    }
}
