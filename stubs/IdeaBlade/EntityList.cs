// Stand-in for IdeaBlade DevForce Classic: EntityList<T>, a bindable (IBindingList) list of entities with search and sort.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace IdeaBlade.Persistence
{
    public class EntityList<T> : BindingList<T>
    {
        bool sorted; PropertyDescriptor sortProp; ListSortDirection sortDir;
        readonly HashSet<EntityTable> tracked = new HashSet<EntityTable>(); // tables that drop deleted rows from this list

        public EntityList() { }

        public void ReplaceRange(IEnumerable<T> items)
        {
            var copy = items == null ? new List<T>() : items.ToList(); // the source may be this list
            RaiseListChangedEvents = false;
            try { Clear(); foreach (var i in copy) Add(i); }
            finally { RaiseListChangedEvents = true; }
            ResetBindings();
        }

        public void AddRange(IEnumerable<T> items)
        {
            var copy = items.ToList();
            RaiseListChangedEvents = false;
            try { foreach (var i in copy) Add(i); }
            finally { RaiseListChangedEvents = true; }
            ResetBindings();
        }

        public List<T> FindAll(Predicate<T> match) => this.Where(x => match(x)).ToList();
        public T Find(Predicate<T> match) => this.FirstOrDefault(x => match(x));

        public void ApplySort(string propertyName, ListSortDirection direction, bool keepSorted)
        {
            // keepSorted is ignored in this stub: the list is sorted once, and items added or
            // changed later are not moved into order. DevForce's EntityList keeps the list
            // re-sorted as items are added or changed when keepSorted is true.
            var pd = TypeDescriptor.GetProperties(typeof(T))[propertyName] ?? throw new ArgumentException("No property " + propertyName);
            ApplySortCore(pd, direction);
        }

        void Track(T item) { if (item is Entity e && e.Table is EntityTable t && tracked.Add(t)) t.Track(this); }
        protected override void InsertItem(int index, T item) { Track(item); base.InsertItem(index, item); }
        protected override void SetItem(int index, T item) { Track(item); base.SetItem(index, item); }

        protected override bool SupportsSearchingCore => true;
        protected override bool SupportsSortingCore => true;
        protected override bool IsSortedCore => sorted;
        protected override PropertyDescriptor SortPropertyCore => sortProp;
        protected override ListSortDirection SortDirectionCore => sortDir;

        protected override int FindCore(PropertyDescriptor prop, object key)
        {
            for (int i = 0; i < Count; i++) {
                object v = prop.GetValue(this[i]);
                if (Equals(v, key) || (v != null && key != null && Util.Compare(v, key) == 0)) return i;
            }
            return -1;
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            var items = this.ToList();
            items.Sort((a, b) => (direction == ListSortDirection.Ascending ? 1 : -1) * Util.Compare(prop.GetValue(a), prop.GetValue(b)));
            sorted = true; sortProp = prop; sortDir = direction;
            RaiseListChangedEvents = false;
            try { ClearItems(); foreach (var i in items) Add(i); }
            finally { RaiseListChangedEvents = true; }
            ResetBindings();
        }

        protected override void RemoveSortCore() { sorted = false; sortProp = null; }
    }
}
