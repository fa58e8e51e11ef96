/*
 * Lets a bound list be refreshed in place: StartUpdates resets a write cursor, each following add
 * overwrites the item at the cursor instead of appending, and FinishUpdates trims whatever the new
 * pass did not reach.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Cricket.App.Helpers
{
    public class UpdatableObservableCollection<T> : ObservableCollection<T>
    {
        private int _index;

        public UpdatableObservableCollection()
        {
        }
            
        public UpdatableObservableCollection(IEnumerable<T> collection) : base(collection)
        {
        }

        public UpdatableObservableCollection(List<T> list) : base(list)
        {
        }

        /// <summary>
        /// Example: with 5 items, StartUpdates then 3 adds replaces positions 0 to 2 and leaves the
        /// cursor at 3, so this loop removes the last two.
        /// </summary>
        public void FinishUpdates()
        {
            while (Count > _index)
            {
                RemoveAt(Count - 1);
            }
        }

        public void StartUpdates()
        {
            _index = 0;
        }

        /// <summary>
        /// The requested index is ignored and the cursor is used; since it starts at 0, an add on a
        /// list seeded by a constructor overwrites its first item.
        /// </summary>
        protected override void InsertItem(int index, T item)
        {
            // A Clear or Remove since StartUpdates may have left the cursor past the end.
            if (_index > Count)
            {
                _index = Count;
            }

            if (_index < Count)
            {
                SetItem(_index, item);
            }
            else
            {
                base.InsertItem(_index, item);
            }

            _index++;
        }
    }
}
