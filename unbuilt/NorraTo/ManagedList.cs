/*
 * Tracks a set of items together with uncommitted changes: new items wait in an added list,
 * removed committed items wait in a removed list, and the rest sit in a committed list. Indexing,
 * Count, enumeration and SortedBy see the three lists joined in that order, so pending removals
 * still appear there. Contains and IndexOf look only at added and committed items. Callers read
 * GetAddedItems, GetRemovedItems or ListChanged to see the changes, then call Reset to commit
 * them.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace NorraTo
{
    public class ManagedList<ItemType>: IEnumerable
    {
        /// <summary>
        /// Maps a position in the joined view to one of the three lists and a local index by
        /// subtracting each earlier list's length. With 2 added, 1 removed and 3 committed items,
        /// index 3 skips the 2 added to give 1, then skips the 1 removed to give 0, and lands on
        /// FOtherItems[0]. A negative index goes to FOtherItems unchanged.
        /// </summary>
        private void GetTotalIndexList(int TotalIndex, out List<ItemType> List, out int Index)
        {
            if (TotalIndex >= 0)
            {
                if (TotalIndex <= FItemsToAdd.Count - 1)
                {
                    List = FItemsToAdd;
                    Index = TotalIndex;
                    return;
                }
                else
                    TotalIndex -= FItemsToAdd.Count;

                if (TotalIndex <= FItemsToRemove.Count - 1)
                {
                    List = FItemsToRemove;
                    Index = TotalIndex;
                    return;
                }
                else
                    TotalIndex -= FItemsToRemove.Count;

            }
            List = FOtherItems;
            Index = TotalIndex;
        }

        public ItemType this[int Index]
        {
            get
            {
                List<ItemType> LReturnList;
                int LIndex;
                GetTotalIndexList(Index, out LReturnList, out LIndex);
                if (LReturnList != null)
                {
                    return LReturnList[LIndex];
                }
                return default(ItemType);
            }
        }

        private List<ItemType> FItemsToAdd = new List<ItemType>();
        private List<ItemType> FItemsToRemove = new List<ItemType>();
        private List<ItemType> FOtherItems = new List<ItemType>();

        public int Count
        {
            get { return FItemsToAdd.Count + FItemsToRemove.Count + FOtherItems.Count; }
        }

        /// <summary>
        /// Duplicates are checked only against added and committed items, because Contains does not
        /// search pending removals.
        /// </summary>
        public void Add(ItemType Item)
        {
            if (!Contains(Item))
                FItemsToAdd.Add(Item);
        }
        /// <summary>
        /// An item that was only pending addition is dropped with no removal recorded. A committed
        /// item moves to the removed list. Anything else is ignored.
        /// </summary>
        public void Remove(ItemType Item)
        {
            if (FItemsToAdd.Contains(Item))
                FItemsToAdd.Remove(Item);
            else
                if (FOtherItems.Contains(Item))
                {
                    FItemsToRemove.Add(Item);
                    FOtherItems.Remove(Item);
                }
        }

        public int IndexOf(ItemType Item)
        {
            int LIndex;
            LIndex = FItemsToAdd.IndexOf(Item);

            if (LIndex >= 0)
                return LIndex;
            else
            {
                // Committed positions are offset by the number of added items.
                LIndex = FOtherItems.IndexOf(Item);
                if (LIndex >= 0)
                    return FItemsToAdd.Count + LIndex;
            }
            return -1;
        }

        public bool Contains(ItemType Item)
        {
            return IndexOf(Item) != -1;
        }

        private class ManagedListEnumerator : IEnumerator
        {
            private ManagedList<ItemType> List;
            int FEnumIndex = -1;

            public ManagedListEnumerator(ManagedList<ItemType> List)
            {
                this.List = List;
            }

            public void Reset()
            {
                FEnumIndex = -1;
            }

            /// <summary>
            /// Reads Count on every step, so enumeration follows the live list, pending removals
            /// included.
            /// </summary>
            public bool MoveNext()
            {
                FEnumIndex++;
                return FEnumIndex <= List.Count - 1;
            }
            public object Current
            {
                get { return List[FEnumIndex]; }
            }
        }

        public IEnumerator GetEnumerator()
        {
            return new ManagedListEnumerator(this);
        }

        /// <summary>
        /// Commits pending changes: added items join the committed list, and removed items, already
        /// gone from it, are discarded.
        /// </summary>
        public void Reset()
        {
            FOtherItems.AddRange(FItemsToAdd);
            FItemsToAdd.Clear();
            FItemsToRemove.Clear();
        }

        /// <summary>
        /// Returns a new list, so the caller may change it without touching the pending additions.
        /// </summary>
        public List<ItemType> GetAddedItems()
        {
            List<ItemType> Result = new List<ItemType>();
            Result.AddRange(FItemsToAdd);
            return Result;
        }

        public List<ItemType> GetRemovedItems()
        {
            List<ItemType> Result = new List<ItemType>();
            Result.AddRange(FItemsToRemove);
            return Result;
        }

        public bool ListChanged
        {
            get { return (FItemsToAdd.Count > 0)||(FItemsToRemove.Count>0); }
        }

        /// <summary>
        /// Empties all three lists at once, so nothing is recorded as removed and ListChanged
        /// becomes false.
        /// </summary>
        public void Clear()
        {
            FItemsToAdd.Clear();
            FItemsToRemove.Clear();
            FOtherItems.Clear();
        }

        /// <summary>
        /// Sort the list on the specified Comparison
        /// </summary>
        public List<ItemType> SortedBy(Comparison<ItemType> Comparison)
        {
            // Sorts a copy built by enumeration and leaves this list's own order alone. The copy
            // includes pending removals.
            List<ItemType> Result = new List<ItemType>();
            foreach (ItemType Item in this)
                Result.Add(Item);
            Result.Sort(Comparison);
            return Result;
        }
    }
}
