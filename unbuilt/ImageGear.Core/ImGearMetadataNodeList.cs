/*
 * Keeps a metadata tree's children in an ArrayList and enforces ownership. Each node added gets
 * the list's owner tree as Parent through SetOwner, and removal clears it through ResetOwner.
 * Validate1 guards every insertion path against heads, nodes that already have a parent, and a
 * node equal to the owner's GetRootParent result. Lookups scan linearly by tag, by name or by
 * path, and path lookups descend into ImGearMetadataTree children. Sorting relies on CompareTo,
 * which orders tags as unsigned integers; StableSort adds a pass that keeps equal tags in
 * insertion order.
 */
using System;
using System.Collections;
using ImageGear.Formats;

namespace ImageGear.Core
{
    public sealed class ImGearMetadataNodeList : IList, ICloneable
    {
        ArrayList list = new ArrayList();
        /// <summary>
        /// The tree handed to each contained node as Parent. It is null for lists not yet attached,
        /// such as those made by Clone, and nodes added then keep a null Parent.
        /// </summary>
        internal ImGearMetadataTree owner;

        internal ImGearMetadataNodeList() { }

        /// <summary>
        /// Used only by Clone, which passes a null owner so the copy can be attached later with
        /// SetOwner.
        /// </summary>
        private ImGearMetadataNodeList(ArrayList list, ImGearMetadataTree owner)
        {
            this.list = list;
            this.owner = owner;
        }
        internal void SetOwner(ImGearMetadataTree owner)
        {
            // A list can be attached only once. Attaching passes the owner to every node already
            // present, and any of those nodes that already has a parent raises an error partway
            // through the loop.
            if (this.owner != null)
                ImGearException.ThrowError(ImGearErrorCodes.OWNER_ALREADY_ASSIGNED, Messages.mmm_LIST_OWN_ALRDY_ASSIGN);

            this.owner = owner;

            foreach (object o in list)
            {
                ImGearMetadataNode n = (ImGearMetadataNode)o;
                n.SetOwner(owner);
            }
        }
        /// <summary>
        /// Returns the first node with the tag, or null. A later node with the same tag is never
        /// returned by this overload.
        /// </summary>
        public ImGearMetadataNode LookUp(int tag)
        {
            foreach (object o in list)
            {
                ImGearMetadataNode n = (ImGearMetadataNode)o;
                if (n.Tag == tag)
                {
                    return n;
                }
            }
            return null;
        }

        public ImGearMetadataNode LookUp(Enum tag)
        {
            // Convert.ToInt32 takes the enum's numeric value, so an enum tag matches an int tag
            // with the same number.
            return this.LookUp(Convert.ToInt32(tag));
        }

        public ImGearMetadataNode LookUp(string name)
        {
            foreach (object o in list)
            {
                ImGearMetadataNode n = (ImGearMetadataNode)o;
                // Name falls back to ImGearMetadataDictionary for nodes without an explicit name,
                // so that lookup can run once per comparison.
                if (n.Name == name)
                {
                    return n;
                }
            }
            return null;
        }

        /// <summary>
        /// Walks one tag per level. For an intermediate tag, it takes the first matching node that
        /// is a tree and moves into its Children, skipping leaves with the same tag; for the final
        /// tag, any match is returned. The final step is recognised by reference comparison with
        /// the path's last element. Example: path {A, B} finds tree A here, then returns the node
        /// tagged B among A's children, or null if either step fails. An empty path returns null.
        /// </summary>
        public ImGearMetadataNode LookUp(Enum[] path)
        {
            ImGearMetadataNodeList nodeList = this;
            ImGearMetadataNode node = null;
            foreach (Enum tag in path)
            {
                int tagInt = Convert.ToInt32(tag);
                bool found = false;
                foreach (ImGearMetadataNode n in nodeList)
                {
                    if (n.Tag == tagInt)
                    {
                        if (tag != path[path.Length - 1])
                        {
                            if (n is ImGearMetadataTree)
                            {
                                nodeList = ((ImGearMetadataTree)n).Children;
                                found = true;
                            }
                        }
                        else
                        {
                            found = true;
                        }
                        node = n;
                        if (found)
                            break;
                    }
                }
                if (!found)
                    return null;
            }
            return node;
        }
        /// <summary>
        /// Walks the same way by name. An intermediate name match that is not a tree ends the
        /// search at once instead of trying later nodes. Because node is set only at the last
        /// level, any failure returns null, as does an empty path.
        /// </summary>
        public ImGearMetadataNode LookUp(String[] path)
        {
            ImGearMetadataNodeList nodeList = this;
            ImGearMetadataNode node = null;
            bool nameFound = true;
            for (int i = 0; i < path.Length; i++)
            {
                nameFound = false;
                for (int j = 0; j < nodeList.Count; j++)
                {
                    if (nodeList[j].Name == path[i])
                    {
                        if (i == path.Length - 1)
                        {
                            node = nodeList[j];
                            nameFound = true;
                            break;
                        }
                        else
                        {
                            if (!(nodeList[j] is ImGearMetadataTree))
                                break;
                            nodeList = ((ImGearMetadataTree)nodeList[j]).Children;
                            nameFound = true;
                            break;
                        }
                    }
                }
                if (nameFound == false)
                    break;
            }
            return node;
        }
        /// <summary>
        /// The leaf lookups return null when the path or tag is missing or the match is a tree.
        /// </summary>
        public ImGearMetadataLeaf LookUpLeaf(string[] path)
        {
            return LookUp(path) as ImGearMetadataLeaf;
        }
        public ImGearMetadataLeaf LookUpLeaf(int tag)
        {
            ImGearMetadataNode node = LookUp(tag);
            if (node != null)
            {
                if (node is ImGearMetadataLeaf)
                {
                    return (ImGearMetadataLeaf)node;
                }
            }
            return null;
        }
        internal ImGearMetadataLeaf LookUpLeaf(Enum tag)
        {
            return this.LookUpLeaf(Convert.ToInt32(tag));
        }
        internal ImGearMetadataLeaf LookUpLeaf(Enum[] path)
        {
            ImGearMetadataNode node = this.LookUp(path);
            return node as ImGearMetadataLeaf;
        }
        /// <summary>
        /// The tree lookups return null when the match is a leaf. The tag and name overloads
        /// examine only the first matching node.
        /// </summary>
        internal ImGearMetadataTree LookUpTree(int tag)
        {
            ImGearMetadataNode node = this.LookUp(tag);
            return node as ImGearMetadataTree;
        }
        internal ImGearMetadataTree LookUpTree(Enum tag)
        {
            return LookUpTree(Convert.ToInt32(tag));
        }
        internal ImGearMetadataTree LookUpTree(string name)
        {
            ImGearMetadataNode node = this.LookUp(name);
            return node as ImGearMetadataTree;
        }

        internal ImGearMetadataTree LookUpTree(string[] path)
        {
            ImGearMetadataNode node = this.LookUp(path);
            return node as ImGearMetadataTree;
        }
        internal ImGearMetadataTree LookUpTree(Enum[] path)
        {
            ImGearMetadataNode node = this.LookUp(path);
            return node as ImGearMetadataTree;
        }
        /// <summary>
        /// Sorts all items in the current collection.
        /// </summary>
		public void Sort()
        {
            // ArrayList.Sort calls CompareTo, which compares tags as unsigned, so a tag of -1
            // sorts after every non-negative tag. Nodes with equal tags may swap places.
            list.Sort();
        }

        /// <summary>
        /// Sorts current collection in recursive mode.
        /// </summary>
        public void RecursiveSort()
        {
            // Sorts this level, then each tree's children, to any depth.
            list.Sort();
            foreach (object o in list)
            {
                ImGearMetadataNode n = (ImGearMetadataNode)o;
                if (n is ImGearMetadataTree)
                {
                    ((ImGearMetadataTree)n).Children.RecursiveSort();
                }
            }
        }

        internal void StableSort()
        {
            int count = this.list.Count;
            // keys carries each node's original index through the first sort, which orders by tag
            // but can reorder equal tags.
            ImGearMetadataNode[] array = (ImGearMetadataNode[])this.list.ToArray(typeof(ImGearMetadataNode));
            int[] keys = new int[count];
            for (int i = 0; i < count; i++)
            {
                keys[i] = i;
            }
            Array.Sort(array, keys);

            // Each run of equal tags is re-sorted by its original indexes. Example: tags 5, 3, 5
            // at indexes 0, 1, 2 may come out as 3, 5(2), 5(0); sorting the run of 5s by keys 2, 0
            // restores index 0 before index 2.
            for (int i = 0; i < count; )
            {
                int j = i + 1;
                while (j < count && array[i].CompareTo(array[j]) == 0)
                {
                    j++;
                }
                if (i + 1 != j)
                {
                    Array.Sort(keys, array, i, j - i);
                }
                i = j;
            }

            // The backing list is replaced with a new ArrayList; each node's Parent is left as it
            // was.
            this.list = new ArrayList(array);

        }

        internal void RecursiveStableSort()
        {
            // Orders each level stably, then recurses into every tree child.
            StableSort();
            foreach (object o in list)
            {
                ImGearMetadataNode n = (ImGearMetadataNode)o;
                if (n is ImGearMetadataTree)
                {
                    ((ImGearMetadataTree)n).Children.RecursiveStableSort();
                }
            }

        }



        /// <summary>
        /// Returns a copy of the current collection.
        /// </summary>
        /// <returns></returns>
        public ImGearMetadataNodeList Clone()
        {
            // Each node is copied through its own Clone, so the copy shares no nodes with this
            // list and has no owner until SetOwner is called.
            ArrayList array = new ArrayList(this.list.Count);

            for (int i = 0; i < this.list.Count; i++)
            {
                array.Add(((ImGearMetadataNode)this.list[i]).Clone());
            }

            return new ImGearMetadataNodeList(array, null);
        }
        /// <summary>
        /// Returns a copy of the current collection.
        /// </summary>
        /// <returns></returns>
        object ICloneable.Clone()
        {
            return Clone();
        }

        public void CopyTo(Array array, int index)
        {
            this.list.CopyTo(array, index);
        }

        public int Count
        {
            get
            {
                return this.list.Count;
            }
        }

        public bool IsSynchronized
        {
            get
            {
                return this.list.IsSynchronized;
            }
        }

        public object SyncRoot
        {
            get
            {
                return this.list.SyncRoot;
            }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.list.GetEnumerator();
        }

        /// <summary>
        /// Adds a new element to the collection.
        /// </summary>
        /// <param name="node">Element to add</param>
        /// <returns>The position in the current collection where the element was inserted.</returns>
        public int Add(ImGearMetadataNode node)
        {
            int position = 0;
            // Validation runs before insertion, so a rejected node leaves the list unchanged. The
            // node is appended even if its tag is already present.
            Validate1(node);

            position = this.list.Add(node);
            node.SetOwner(this.owner);
            return position;
        }

        /// <summary>
        /// Adds a new element to the collection. (Last TAG will be the biggest)
        /// </summary>
        /// <param name="node">Element to add</param>
        /// <returns>The position in the current collection where the element was inserted.</returns>
        public int AddOrdered(ImGearMetadataNode node)
        {
            int position = 0;
            Validate1(node);

            int i = 0;
            // Stops at the first node with a larger tag, so the new node goes after any with an
            // equal tag. Example: tags 1, 3, 3, 7 and a new 3 give position 3. This comparison is
            // signed, whereas CompareTo is unsigned.
            for (i = 0; i < this.list.Count; i++)
            {
                if (((ImGearMetadataNode)this.list[i]).Tag > node.Tag)
                    break;
            }
            
            this.list.Insert(i, node);
            node.SetOwner(this.owner);
            position = i;

            return position;
        }

        internal int Replace(ImGearMetadataNode node)
        {
            // Drops the first node with the same tag, then appends the new node at the end rather
            // than in the old position.
            ImGearMetadataNode ntmp = this.LookUp(node.Tag);
            if (ntmp != null)
                Remove(ntmp);
            return Add(node);
        }

        /// <summary>
        /// The IList members cast their object arguments to ImGearMetadataNode, so values of other
        /// types raise InvalidCastException.
        /// </summary>
        int IList.Add(object value)
        {
            return this.Add((ImGearMetadataNode)value);
        }

        /// <summary>
        /// Clears the entries and calls ResetOwner on each owned node, so removed nodes can be
        /// added elsewhere.
        /// </summary>
        public void Clear()
        {
            foreach (object o in list)
            {
                ImGearMetadataNode n = (ImGearMetadataNode)o;
                // Nodes without a parent, as in an ownerless list, are skipped because ResetOwner
                // raises an error when no owner is set.
                if (n.Parent != null)
                    n.ResetOwner();
            }
            this.list.Clear();
        }

        public bool Contains(ImGearMetadataNode node)
        {
            return this.list.Contains(node);
        }

        bool IList.Contains(object value)
        {
            return this.Contains((ImGearMetadataNode)value);
        }

        public int IndexOf(ImGearMetadataNode node)
        {
            return this.list.IndexOf(node);
        }

        int IList.IndexOf(object value)
        {
            return this.IndexOf((ImGearMetadataNode)value);
        }

        public void Insert(int index, ImGearMetadataNode node)
        {
            Validate1(node);
            this.list.Insert(index, node);
            node.SetOwner(this.owner);
        }

        void IList.Insert(int index, object value)
        {
            this.Insert(index, (ImGearMetadataNode)value);
        }

        public bool IsFixedSize
        {
            get
            {
                return this.list.IsFixedSize;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return this.list.IsReadOnly;
            }
        }
        /// <summary>
        /// Removes node from the collection.
        /// </summary>
        /// <param name="node">Element to remove.</param>
        public void Remove(ImGearMetadataNode node)
        {
            this.list.Remove(node);
            // ResetOwner expects the node to have a parent and raises OWNER_NOT_ASSIGNED
            // otherwise.
            node.ResetOwner();
        }
        /// <summary>
        /// Removes node identified by id from collection.
        /// </summary>
        /// <param name="id">the tag of the node to remove</param>
        public void Remove(int id)
        {
            // Removes only the first node with that tag and does nothing when none matches.
            ImGearMetadataNode node = this.LookUp(id);
            if (node != null)
            {
                Remove(node);
            }
        }

        /// <summary>
        /// Removes node identified by name from collection.
        /// </summary>
        /// <param name="name">the name of the node to remove</param>
        public void Remove(string name)
        {
            ImGearMetadataNode node = this.LookUp(name);
            if (node != null)
            {
                Remove(node);
            }
        }

        void IList.Remove(object value)
        {
            this.Remove((ImGearMetadataNode)value);
        }

        public void RemoveAt(int index)
        {
            // The node is read before removal so its owner can be reset afterwards.
            ImGearMetadataNode node = (ImGearMetadataNode)this.list[index];
            this.list.RemoveAt(index);
            node.ResetOwner();
        }
        public ImGearMetadataNode this[int index]
        {
            get
            {
                return (ImGearMetadataNode)this.list[index];
            }
            set
            {
                ImGearMetadataNode node = (ImGearMetadataNode)value;
                // The new node is validated before the old one is released, so a rejected value
                // leaves the slot unchanged. In a list with an owner, assigning the node already
                // in the slot is rejected because it has a parent.
                Validate1(node);
                ImGearMetadataNode od = (ImGearMetadataNode)this.list[index];
                od.ResetOwner();
                this.list[index] = node;
                node.SetOwner(this.owner);
            }
        }

        object IList.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                this[index] = (ImGearMetadataNode)value;
            }
        }

        void Validate1(ImGearMetadataNode node)
        {
            if (node is ImGearMetadataHead)
                ImGearException.ThrowError(ImGearErrorCodes.INVALID_TYPE, Messages.mmm_HEAD_IS_NOT_CHILD);

            if (node.Parent != null)
                ImGearException.ThrowError(ImGearErrorCodes.OWNER_ALREADY_ASSIGNED);

            // Compares the node with the owner's GetRootParent result, which is the owner's
            // parent, or the owner itself when it has none.
            if (this.owner != null)
                if (this.owner.GetRootParent() == node)
                    ImGearException.ThrowError(ImGearErrorCodes.CYCLIC_REFERENCE);

        }

    }
}
