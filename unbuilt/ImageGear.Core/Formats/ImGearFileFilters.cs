namespace ImageGear.Formats
{
    #region ImGearFileFilters class
    /// <summary>
    /// Provides methods to manage a collection of ImGearFormat objects.
    /// </summary>
    public sealed class ImGearFileFilters : System.Collections.ICollection
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <b>ImGearFileFilters</b> class.
        /// </summary>
        public ImGearFileFilters()
            : this(true)
        {
        }

        #endregion

        #region Public Constructors

        /// <summary>
        /// Registered format filters, in lookup order. Every mutation and search happens under
        /// lock(this).
        /// </summary>
        private readonly System.Collections.ArrayList m_formats = new System.Collections.ArrayList();
        private System.Collections.ArrayList m_metadataFormats = new System.Collections.ArrayList();

        /// <summary>
        /// addDefaults false gives an empty collection. Otherwise the collection is filled from
        /// ImGearFileFormats.P, which may be null while that collection is itself being built.
        /// </summary>
        internal ImGearFileFilters(bool addDefaults)
        {
            if (!addDefaults)
            {
                return;
            }
            if (ImGearFileFormats.P != null)
            {
                for (int i = 0;
                    i < ImGearFileFormats.P.Count;
                    i++)
                {
                    IImGearFormat iformat = (IImGearFormat) ImGearFileFormats.P.D(i);
                    int add = this.Add(iformat);
                }
            }
        }

        #endregion

        internal System.Collections.ArrayList C
        {
            get { return this.m_formats; }
        }

        #region Public Methods (2)

        /// <summary>
        /// Inserts a format at the end of this collection.
        /// </summary>
        /// <param name="newFormat">
        /// <see cref="IImGearFormat"/> to add.
        /// </param>
        /// <returns>
        /// The zero-based index at which <i>newFormat</i> has been added.
        /// </returns>
        public int Add(IImGearFormat newFormat)
        {
            int result = -1;
            // Locks on this instance, the same lock every other member uses; SyncRoot returns the
            // list's own root, which is a different object.
            lock (this)
            {
                #region License verification

                ImageGear.Core.ImGearLicense.K(ImageGear.Core.ImGearLicenseFeature.CORE,
                    A.UFB.B(3199));

                #endregion

                // Duplicates are detected by runtime type, unlike the ID check in Insert. Adding a
                // second instance of a type returns the index of the existing one and leaves it in
                // place.
                for (int i = 0; result == -1 && i < m_formats.Count; i++)
                {
                    A.FY format = (A.FY) m_formats[i];
                    if (format.GetType().Equals(newFormat.GetType()))
                    {
                        result = i;
                    }
                }

                if (result == -1)
                {
                    result = m_formats.Add(newFormat);
                }
            }

            return result;
        }

        /// <summary>
        /// Inserts a format into this collection at the specified index.
        /// </summary>
        /// <param name="index">
        /// The zero-based index at which <i>newFormat</i> will be inserted.
        /// </param>
        /// <param name="newFormat">
        /// <see cref="IImGearFormat"/> to insert.
        /// </param>
        /// <exception cref="ImageGear.Core.ImGearExceptionCore">Format is already loaded</exception>
        public void Insert(int index, IImGearFormat newFormat)
        {
            lock (this)
            {
                #region License verification

                ImageGear.Core.ImGearLicense.K(ImageGear.Core.ImGearLicenseFeature.CORE,
                    A.UFB.B(3199));

                #endregion

                // Insert throws on a duplicate ID instead of returning the existing index as Add
                // does.
                foreach (A.FY format in m_formats)
                {
                    if (format.ID == newFormat.ID)
                    {
                        ImageGear.Core.ImGearException.ThrowError(ImageGear.Core.ImGearErrorCodes.FORMAT_ALREADY_ADDED);
                    }
                }

                m_formats.Insert(index, newFormat);
            }
        }

        /// <summary>
        /// Inserts a format into this collection after the format with the specified format ID.
        /// </summary>
        /// <param name="formatId">
        /// One of the <see cref="ImGearFormats"/> enumeration values. The format will be inserted after this format.
        /// </param>
        /// <param name="newFormat">
        /// <see cref="IImGearFormat"/> to insert.
        /// </param>
        /// <exception cref="ImageGear.Core.ImGearExceptionCore">Format is already loaded</exception>
        public void InsertAfter(ImGearFormats formatId, IImGearFormat newFormat)
        {
            lock (this)
            {
                #region License verification

                ImageGear.Core.ImGearLicense.K(ImageGear.Core.ImGearLicenseFeature.CORE,
                    A.UFB.B(3199));

                #endregion


                foreach (A.FY format in m_formats)
                {
                    if (format.ID == newFormat.ID)
                    {
                        ImageGear.Core.ImGearException.ThrowError(ImageGear.Core.ImGearErrorCodes.FORMAT_ALREADY_ADDED);
                    }
                }

                // When no format has formatId, the loop runs to the end and the new format is
                // appended.
                int index = 0;
                for (; index < m_formats.Count; index++)
                {
                    A.FY format = (A.FY) m_formats[index];
                    if (format.ID == formatId)
                    {
                        // Step past the match so the new format goes right after it.
                        index++;
                        break;
                    }
                }
                m_formats.Insert(index, newFormat);
            }
        }

        /// <summary>
        /// Gets the format with the specified ID.
        /// </summary>
        /// <param name="formatId">
        /// One of the <see cref="ImGearFormats"/> enumeration values.
        /// The format with this ID will be returned. 
        /// </param>
        /// <returns>
        /// The format with the specified ID.
        /// </returns>
        /// <exception cref="ImageGear.Core.ImGearExceptionCore">No format with the specified ID exists in this collection.</exception>
        public IImGearFormat Get(ImGearFormats formatId)
        {
            A.FY resultElement = null;
            lock (this)
            {
                foreach (A.FY element in m_formats)
                {
                    if (element.ID == formatId)
                    {
                        resultElement = element;
                        break;
                    }
                }
            }

            // The result is checked outside the lock. A missing ID throws; it never returns null.
            if (resultElement == null)
            {
                ImageGear.Core.ImGearException.ThrowError(ImageGear.Core.ImGearErrorCodes.CANT_FIND_FORMAT);
            }

            return resultElement;
        }

        /// <summary>
        /// Removes the format with the specified ID from the collection.
        /// </summary>
        /// <param name="formatId">One of the ImGearFormats enum values.
        /// The format with this ID will be removed. </param>
        public void Remove(ImGearFormats formatId)
        {
            lock (this)
            {
                for (int i = 0; i < m_formats.Count; i++)
                {
                    A.FY format = (A.FY) m_formats[i];
                    if (format.ID == formatId)
                    {
                        m_formats.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Removes the format at the specified index from the collection.
        /// </summary>
        /// <param name="index">
        /// The zero-based index of the format to remove.
        /// </param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// The index was outside the valid range of the collection.
        /// </exception>
        public void RemoveAt(int index)
        {
            lock (this)
            {
                m_formats.RemoveAt(index);
            }
        }

        /// <summary>
        /// Unlocked indexed read, used while building the default collection.
        /// </summary>
        internal IImGearFormat D(int index)
        {
            return m_formats[index] as IImGearFormat;
        }

        #endregion

        #region ICollection Members

        /// <summary>
        /// Gets a value indicating whether access to the collection is synchronized (thread safe).
        /// </summary>
        /// <returns>true if access to the <see cref="T:System.Collections.ICollection"/> is synchronized; otherwise, false.
        /// </returns>
        public bool IsSynchronized
        {
            get { return m_formats.IsSynchronized; }
        }

        /// <summary>
        /// Gets the number of elements contained in the <see cref="ImageGear.Formats.ImGearFileFilters"/> object.
        /// </summary>
        /// <returns> Number of elements. </returns>
        public int Count
        {
            get { return m_formats.Count; }
        }

        /// <summary>
        /// Copies the elements of the <see cref="ImageGear.Formats.ImGearFileFilters"/> object to an array, starting at a particular array index.
        /// </summary>
        /// <param name="array"> The one-dimensional array that is the destination of the elements copied from <see cref="ImageGear.Formats.ImGearFileFilters"/>. The array must have zero-based indexing. </param>
        /// <param name="index"> The zero-based index in array at which copying begins. </param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// The index parameter is less than zero.
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// The array parameter has less than index elements and the number of elements in source is greater than the available space from the index parameter to the end of the destination array.
        /// </exception>
        /// <exception cref="ImageGear.Core.ImGearExceptionCore">The type of the source ImGearFileFilters cannot be cast automatically to the type of the destination array.</exception>
        public void CopyTo(System.Array array, int index)
        {
            // Only an array of the filter base type is accepted; any other array type throws
            // INVALID_TYPE.
            if (array is A.FY[])
            {
                m_formats.CopyTo(array, index);
            }
            else
            {
                ImageGear.Core.ImGearException.ThrowError(ImageGear.Core.ImGearErrorCodes.INVALID_TYPE);
            }
        }

        #endregion

        #region IEnumerable members

        /// <summary>
        /// Returns an enumerator for the ImGearFileFilters object.
        /// </summary>
        /// <returns>
        /// An enumerator for the ImGearFileFilters object.
        /// </returns>
        public System.Collections.IEnumerator GetEnumerator()
        {
            // The enumerator works on the live list without taking the lock, so changing the
            // collection while enumerating is left to callers.
            return m_formats.GetEnumerator();
        }

        #endregion

        #region SyncRoot

        /// <summary>
        /// Gets an object that can be used to synchronize access to the <see cref="ImageGear.Formats.ImGearFileFilters"/> object.
        /// </summary>
        public object SyncRoot
        {
            get { return m_formats.SyncRoot; }
        }

        #endregion

        #region Public Methods (2)

        /// <summary>
        /// Replaces the first occurrence of the format with the same ID in this collection with the newly specified format. If the format is not present it is added to the collection.
        /// </summary>
        /// <param name="format">
        /// The new format to put in this collection.
        /// </param>
        /// <returns>
        /// The former format with the same ID in this collection, or <b>null</b>(<b>Nothing</b> in Visual Basic),
        /// if there is no format with the same ID in this collection, and the new format has been added.
        /// </returns>
        /// <exception cref="ImageGear.Core.ImGearExceptionCore"><i>format</i> is <b>null</b> (<b>Nothing</b> in Visual Basic).</exception>
        public IImGearFormat Set(IImGearFormat format)
        {
            if (format == null)
            {
                ImageGear.Core.ImGearException.ThrowError(ImageGear.Core.ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE,
                    A.UFB.B(6629));
            }

            IImGearFormat res = null;
            // The lock is re-entrant, so the calls to IndexOf and Add below, which take the same
            // lock, don't deadlock.
            lock (this)
            {
                int index = this.IndexOf(format.ID);
                if (index < 0)
                {
                    // When the ID is absent the format is added and null is returned, so callers
                    // can't tell this from a replaced null entry.
                    int newindex = this.Add(format);
                    return res;
                }

                #region License verification

                ImageGear.Core.ImGearLicense.K(ImageGear.Core.ImGearLicenseFeature.CORE,
                    A.UFB.B(3199));

                #endregion

                // The replacement keeps the original position, so lookup order doesn't change.
                res = m_formats[index] as IImGearFormat;
                m_formats[index] = format;
            }
            return res;
        }

        /// <summary>
        /// Returns an index of the format with the specified ID.
        /// </summary>
        /// <param name="formatId">
        /// One of the enumerated values for ImGearFormats,
        /// specifying the type format which is to be searched for in this collection.
        /// </param>
        /// <returns>
        /// An index of format with the specified ID.
        /// If there is no format with the specified ID in this collection, then -1 is returned.
        /// </returns>
        public int IndexOf(ImGearFormats formatId)
        {
            int output = -1;
            lock (this)
            {
                for (int i = 0; i < m_formats.Count; i++)
                {
                    A.FY format = (A.FY) m_formats[i];
                    if (format.ID == formatId)
                    {
                        output = i;
                        break;
                    }
                }
            }
            return output;
        }


        /// <summary>
        /// Determines whether the collection contains the ImGearFormat with the specific format ID.
        /// </summary>
        /// <param name="formatId">The input ImGearFormat to locate in the collection.</param>
        /// <returns>
        /// <b>true</b> if the input ImGearFormat is found in the collection; otherwise, <b>false</b>.
        /// </returns>
        public bool Contains(ImGearFormats formatId)
        {
            bool found = false;

            lock (this)
            {
                foreach (A.FY element in m_formats)
                {
                    if (element.ID == formatId)
                    {
                        found = true;
                        break;
                    }
                }
            }

            return found;
        }

        #endregion

        /// <summary>
        /// Finds the registered info for a metadata format by its C key, returning the first match
        /// or null. It takes no lock, unlike the format methods.
        /// </summary>
        internal A.OCB E(ImGearMetadataFormats imGearMetadataFormats)
        {
            foreach (A.OCB iImGearMetadataFormat in this.m_metadataFormats)
            {
                if (iImGearMetadataFormat.C == imGearMetadataFormats)
                {
                    return iImGearMetadataFormat;
                }
            }

            return null;
        }

        /// <summary>
        /// Appends with no duplicate check and no lock.
        /// </summary>
        internal void F(A.OCB metadataFormatInfo)
        {
            this.m_metadataFormats.Add(metadataFormatInfo);
        }
    }

    #endregion
}
