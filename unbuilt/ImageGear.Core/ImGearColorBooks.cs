using System;
using System.Collections;
using System.IO;
using ImageGear.Core.Internal;

namespace ImageGear.Core
{
    /// <summary>
    /// An <see cref="ImGearColorBooks"/>.
    /// </summary>
    public sealed class ImGearColorBooks : ICollection
    {
        //***********************************************************************
        /// <summary>
        /// Constructor.
        /// </summary>
        //***********************************************************************
        public ImGearColorBooks()
        {
        }

        //=Public=Implementation=============================================
        //***********************************************************************
        /// <summary>
        /// Loads the color books from the specified files and adds the vendor synonyms.
        /// </summary>
        /// <param name="colorBookFiles">The color book files to load.</param>
        //***********************************************************************
        public static void Initialize(string[] colorBookFiles)
        {
            // Each file is loaded separately, so one missing or unreadable file leaves the
            // remaining files unaffected. Empty paths are skipped.
            foreach(string colorBookFile in colorBookFiles)
            {
                if(colorBookFile != string.Empty)
                {
                    try
                    {
                        // FileShare.ReadWrite lets the books be read while another process has the
                        // files open for writing.
                        FileStream imageStream = new FileStream(colorBookFile, FileMode.Open,
                                                                               FileAccess.Read,
                                                                               FileShare.ReadWrite);

                        if(imageStream != null)
                        {
                            // If the ImGearColorBook constructor throws, the stream is never
                            // closed and stays open until finalization. The exception is then
                            // swallowed by the empty catch below.
                            ImGearColorBook book = new ImGearColorBook(imageStream);
                            imageStream.Close();
                            // The result of Add is ignored, so a book whose vendor ID is already
                            // loaded is dropped without notice.
                            Add(book);
                        }
                    }
                    catch(Exception)
                    {
                    }
                }
            }

            // This runs on every call and appends to s_synonyms without clearing it, so calling
            // Initialize again repeats every synonym entry.
            AddSynonyms();
        }

        //***********************************************************************
        /// <summary>
        /// Loads a color book from the specified file and adds it to the collection.
        /// </summary>
        /// <param name="fileName">The color book file to load.</param>
        //***********************************************************************
        public static int AddBookFromFile(string fileName)
        {
            // Returns the new index, -1 if the vendor is already loaded, or -2 when the file
            // cannot be opened or parsed.
            ImGearColorBook book;

            try
            {
                FileStream imageStream = new FileStream(fileName, FileMode.Open,
                                                                  FileAccess.Read,
                                                                  FileShare.ReadWrite);

                book = new ImGearColorBook(imageStream);
                imageStream.Close();
            }
            catch(Exception)
            {
                return -2;
            }

            if(book == null)
            {
                return -2;
            }

            return Add(book);
        }

        //***********************************************************************
        /// <summary>
        /// Adds a new color book to the collection of color books.
        /// </summary>
        /// <returns>
        /// <para>
        /// The index of the added <see cref="ImGearColorBook"/> object, or -1 if
        /// a book with the same vendor ID is already in the collection.
        /// </para>
        /// </returns>
        //***********************************************************************
        public static int Add(ImGearColorBook newColorBook)
        {
            // Vendor IDs are unique within the list, and a duplicate is rejected here rather than
            // replacing the existing book.
            for(int i=0; i < s_colorBooks.Count; ++i)
            {
                ImGearColorBook book = (ImGearColorBook)s_colorBooks[i];

                if(book.VendorID == newColorBook.VendorID)
                {
                    return -1;
                }
            }

            // ArrayList.Add returns the zero-based index of the new item.
            return s_colorBooks.Add(newColorBook);
        }

        //***********************************************************************
        /// <summary>
        /// Gets the color book with the specified vendor ID.
        /// </summary>
        /// <param name="vendorId">The spot color vendor ID to look for.</param>
        //***********************************************************************
        public static ImGearColorBook Get(ImGearSpotColorVendorID vendorId)
        {
            // The list holds at most one book per vendor ID because Add enforces that, so the
            // first match is the only one.
            foreach(ImGearColorBook aBook in s_colorBooks)
            {
                if(aBook.VendorID == vendorId)
                {
                    return aBook;
                }
            }

            return null;
        }

        //***********************************************************************
        /// <summary>
        /// Gets the color book at the specified position.
        /// </summary>
        /// <param name="index">The zero-based index of the color book.</param>
        //***********************************************************************
        public static ImGearColorBook GetByIndex(int index)
        {
            if(s_colorBooks != null)
            {
                // Only the upper bound is checked here. A negative index reaches the ArrayList
                // indexer, which throws.
                if(index < s_colorBooks.Count)
                {
                    return (ImGearColorBook)s_colorBooks[index];
                }
            }

            return null;
        }

        //***********************************************************************
        /// <summary>
        /// Gets all of the color book objects in the color book collection.
        /// </summary>
        /// <returns>
        /// <para>
        /// An <b>array</b> of <see cref="ImGearColorBook"/> objects.
        /// </para>
        /// </returns>
        //***********************************************************************
        public static ImGearColorBook[] GetAllBooks()
        {
            // Returns a snapshot array, so later Add or Remove calls do not change an array that
            // was already returned.
            ImGearColorBook [] bookArray = new ImGearColorBook[s_colorBooks.Count];

            int i=0;

            foreach(ImGearColorBook aBook in s_colorBooks)
            {
                bookArray[i++] = aBook;
            }

            return bookArray;
        }

        //***********************************************************************
        /// <summary>
        /// Removes an object from the collection of color books that matches 
        /// the specified vendor ID (<see cref="ImGearSpotColorVendorID"/>).
        /// </summary>
        /// <param name="vendorId">
        /// The spot color vendor ID to remove.
        /// </param>
        /// <returns>
        /// <para>
        /// This method does not return a value.
        /// </para>
        /// </returns>
        //***********************************************************************
        public static void Remove(ImGearSpotColorVendorID vendorId)
        {
            // Vendor IDs are unique in the list, so stopping at the first match removes the only
            // entry. An unknown ID is ignored.
            for(int i=0; i < s_colorBooks.Count; ++i)
            {
                IImGearColorBook aBook = (IImGearColorBook)s_colorBooks[i];

                if(aBook.VendorID == vendorId)
                {
                    s_colorBooks.RemoveAt(i);
                    break;
                }
            }
        }

        //***********************************************************************
        /// <summary>
        /// Removes an object at the specified position from the collection of 
        /// color book objects.
        /// </summary>
        /// <param name="index">
        /// The zero-based index of the element of the color book collection to remove.
        /// </param>
        /// <returns>
        /// <para>
        /// This method does not return a value.
        /// </para>
        /// </returns>
        //***********************************************************************
        public static void RemoveAt(int index)
        {
            // Throws ArgumentOutOfRangeException when the index is outside the list.
            s_colorBooks.RemoveAt(index);
        }

        //***********************************************************************
        /// <summary>
        /// Helper method for Initialize. Adds vendor synonyms to all of the
        /// existing books.
        /// </summary>
        /// <returns>
        /// <para>
        /// This method does not return a value.
        /// </para>
        /// </returns>
        //***********************************************************************
        private static void AddSynonyms()
        {
            // The constructor takes (destination, source), so each line maps the general Syn ID to
            // the specific vendor ID. GetSynonyms(SynPantone), for example, returns the four
            // Pantone books.
            s_synonyms.Add(new SynonymByteBlock(ImGearSpotColorVendorID.PantoneCoated,    ImGearSpotColorVendorID.SynPantone));
            s_synonyms.Add(new SynonymByteBlock(ImGearSpotColorVendorID.PantoneProcess,   ImGearSpotColorVendorID.SynPantone));
            s_synonyms.Add(new SynonymByteBlock(ImGearSpotColorVendorID.PantoneProSlim,   ImGearSpotColorVendorID.SynPantone));
            s_synonyms.Add(new SynonymByteBlock(ImGearSpotColorVendorID.PantoneUncoated,  ImGearSpotColorVendorID.SynPantone));
            s_synonyms.Add(new SynonymByteBlock(ImGearSpotColorVendorID.Focoltone,        ImGearSpotColorVendorID.SynFocoltone));
            s_synonyms.Add(new SynonymByteBlock(ImGearSpotColorVendorID.Trumatch,         ImGearSpotColorVendorID.SynTrumatch));
            s_synonyms.Add(new SynonymByteBlock(ImGearSpotColorVendorID.Toyo,             ImGearSpotColorVendorID.SynToyo));
            s_synonyms.Add(new SynonymByteBlock(ImGearSpotColorVendorID.HKSE,             ImGearSpotColorVendorID.SynHKS));
            s_synonyms.Add(new SynonymByteBlock(ImGearSpotColorVendorID.HKSK,             ImGearSpotColorVendorID.SynHKS));
            s_synonyms.Add(new SynonymByteBlock(ImGearSpotColorVendorID.HKSN,             ImGearSpotColorVendorID.SynHKS));
            s_synonyms.Add(new SynonymByteBlock(ImGearSpotColorVendorID.HKSZ,             ImGearSpotColorVendorID.SynHKS));
            s_synonyms.Add(new SynonymByteBlock(ImGearSpotColorVendorID.HKSEProcess,      ImGearSpotColorVendorID.SynHKS));
            s_synonyms.Add(new SynonymByteBlock(ImGearSpotColorVendorID.HKSKProcess,      ImGearSpotColorVendorID.SynHKS));
            s_synonyms.Add(new SynonymByteBlock(ImGearSpotColorVendorID.HKSNProcess,      ImGearSpotColorVendorID.SynHKS));
            s_synonyms.Add(new SynonymByteBlock(ImGearSpotColorVendorID.HKSZProcess,      ImGearSpotColorVendorID.SynHKS));
            s_synonyms.Add(new SynonymByteBlock(ImGearSpotColorVendorID.DIC,              ImGearSpotColorVendorID.SynDIC));

            // UserColorBook becomes a synonym source for every other vendor ID. The second loop
            // below adds the same pairs again, so each one appears twice in the result of
            // GetSynonyms(UserColorBook).
            foreach(ImGearSpotColorVendorID iterVal in Enum.GetValues(typeof(ImGearSpotColorVendorID)))
            {
                if(iterVal != ImGearSpotColorVendorID.UserColorBook)
                {
                    s_synonyms.Add(new SynonymByteBlock(ImGearSpotColorVendorID.UserColorBook, iterVal));
                }
            }

            foreach(ImGearSpotColorVendorID iterVal in Enum.GetValues(typeof(ImGearSpotColorVendorID)))
            {
                if(iterVal != ImGearSpotColorVendorID.UserColorBook)
                {
                    s_synonyms.Add(new SynonymByteBlock(ImGearSpotColorVendorID.UserColorBook, iterVal));
                }
            }
        }

        //***********************************************************************
        /// <summary>
        /// Returns the synonyms for the vendor ID.
        /// </summary>
        /// <param name="vendorId">The spot color vendor ID to look up.</param>
        /// <returns>The vendor IDs that are synonyms of <paramref name="vendorId"/>.</returns>
        //***********************************************************************
        public static ImGearSpotColorVendorID[] GetSynonyms(ImGearSpotColorVendorID vendorId)
        {
            // Starts from an empty array, so an ID with no mapping returns zero elements rather
            // than null.
            ImGearSpotColorVendorID [] synonyms = new ImGearSpotColorVendorID[0];

            foreach(SynonymByteBlock synonym in s_synonyms)
            {
                if(synonym.Source == vendorId)
                {
                    // The array grows by one for each match, which makes the lookup quadratic in
                    // the number of matches.
                    synonyms = (ImGearSpotColorVendorID [])
                                Utils.EnsureCapacityAndSize(synonyms, 
                                                            synonyms.Length + 1);
                    // Results come back in the order they were added, and duplicate entries in
                    // s_synonyms are not removed.
                    synonyms[synonyms.Length-1] = synonym.Destination;
                }
            }

            return synonyms;
        }

        //***********************************************************************
        /// <summary>
        /// Underlying storage used to store and retrieve color books.
        /// </summary>
        /// <returns>
        /// <para>
        /// An <b>ArrayList</b> of color books.
        /// </para>
        /// </returns>
        //***********************************************************************
        private static ArrayList s_colorBooks = new ArrayList();

        //***********************************************************************
        /// <summary>
        /// Used to determine vendors that are synonyms for each other.
        /// </summary>
        /// <returns>
        /// <para>
        /// An <b>ArrayList</b> of synonyms.
        /// </para>
        /// </returns>
        //***********************************************************************
        private static ArrayList s_synonyms = new ArrayList();

        /// <summary>
        /// Maps a source vendor ID to one of its destinations. The constructor takes the
        /// destination first.
        /// </summary>
        private struct SynonymByteBlock
        {
            public SynonymByteBlock(ImGearSpotColorVendorID destination, 
                                    ImGearSpotColorVendorID source)
            {
                Source = source;
                Destination = destination;
            }

            public ImGearSpotColorVendorID Source;
            public ImGearSpotColorVendorID Destination;
        }

        //=Public=ICollection=Implmentation==================================
        /// <summary>
        /// See <see cref="System.Collections.ICollection.IsSynchronized"/>.
        /// </summary>
        public bool IsSynchronized
        {
            get
            {
                // Every instance reads the same static list, so these ICollection members describe
                // the shared collection rather than per-instance data.
                return s_colorBooks.IsSynchronized;
            }
        }

        /// <summary>
        /// See <see cref="System.Collections.ICollection.Count"/>.
        /// </summary>
        public int Count
        {
            get
            {
                return s_colorBooks.Count;
            }
        }

        /// <summary>
        /// See <see cref="System.Collections.ICollection.CopyTo"/>.
        /// </summary>
        public void CopyTo(Array array, int index)
        {
            // The target array must be typed as IImGearColorBook[] or a subtype. Any other array
            // type raises INVALID_TYPE.
            if(array is IImGearColorBook[])
            {
                s_colorBooks.CopyTo(array, index);
            }
            else
            {
                ImGearException.ThrowError(ImGearErrorCodes.INVALID_TYPE);
            }
        }

        /// <summary>
        /// See <see cref="System.Collections.ICollection.SyncRoot"/>.
        /// </summary>
        public object SyncRoot
        {
            get
            {
                return s_colorBooks.SyncRoot;
            }
        }

        /// <summary>
        /// See <see cref="System.Collections.ICollection.GetEnumerator"/>.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return s_colorBooks.GetEnumerator();
        }
    }
}
