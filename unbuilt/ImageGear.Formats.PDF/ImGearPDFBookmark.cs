namespace ImageGear.Formats.PDF
{
   
    using System;
    using System.Text;
    using System.Runtime.InteropServices;
    using ImageGear.Formats.Common;
    

    /// <summary>
    /// This class embodies the logic required to control, access and create <i>PDF Bookmarks</i>.
    /// </summary>
    public sealed class ImGearPDFBookmark : ImGearPDFObject
    {
		#region PInvoke
		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern int CPDBookmark_GetCount (IntPtr hBookmark);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern ImGearPDFBookmarkFlags CPDBookmark_GetFlags (IntPtr hBookmark);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern void CPDBookmark_SetFlags (IntPtr hBookmark, ImGearPDFBookmarkFlags flags);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern int CPDBookmark_GetIndent (IntPtr hBookmark);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern int CPDBookmark_GetTitle (IntPtr hBookmark, [MarshalAs(UnmanagedType.LPStr)] StringBuilder title, int size);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern void CPDBookmark_SetTitle (IntPtr hBookmark, [MarshalAs(UnmanagedType.LPStr)] String title, int size);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern bool CPDBookmark_HasChildren (IntPtr hBookmark);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern bool CPDBookmark_IsOpen (IntPtr hBookmark);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern void CPDBookmark_SetOpen (IntPtr hBookmark, bool open);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern void CPDBookmark_Delete (IntPtr hBookmark);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern void CPDBookmark_AddChild (IntPtr hBookmark, IntPtr childBookmark);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern IntPtr CPDBookmark_AddNewChild (IntPtr hBookmark, [MarshalAs(UnmanagedType.LPStr)] String title);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern IntPtr CPDBookmark_AddNewSibling (IntPtr hBookmark, [MarshalAs(UnmanagedType.LPStr)] String title);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern void CPDBookmark_AddNext (IntPtr hBookmark, IntPtr subsequent);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern void CPDBookmark_AddPrev (IntPtr hBookmark, IntPtr previous);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern void CPDBookmark_AddSubtree (IntPtr hBookmark, IntPtr subtree, [MarshalAs(UnmanagedType.LPStr)] String sourceTitle);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern void CPDBookmark_Remove (IntPtr hBookmark);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern IntPtr CPDBookmark_GetAction (IntPtr hBookmark);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern bool CPDBookmark_GetColor(IntPtr hBookmark, [In, Out] PDBmGetColor BMGetColor );

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern void CPDBookmark_SetColor(IntPtr hBookmark, [In] PDBmGetColor BMGetColor );

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern IntPtr CPDBookmark_GetByTitle (IntPtr hBookmark, [MarshalAs(UnmanagedType.LPStr)] String title, int titleLength, int maxDepth);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern IntPtr CPDBookmark_GetFirstChild (IntPtr hBookmark);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern IntPtr CPDBookmark_GetLastChild (IntPtr hBookmark);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern IntPtr CPDBookmark_GetNext (IntPtr hBookmark);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern IntPtr CPDBookmark_GetParent (IntPtr hBookmark);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern IntPtr CPDBookmark_GetPrev (IntPtr hBookmark);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern void CPDBookmark_RemoveAction (IntPtr hBookmark);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern void CPDBookmark_SetAction (IntPtr hBookmark, IntPtr action);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern void CPDBookmark_Unlink (IntPtr hBookmark);
		#endregion

		internal ImGearPDFBookmark( IntPtr bookmarkHandle ) {
			S = bookmarkHandle;
		}
    
        /// <summary>
        /// Gets a bookmark's descendent count, 0 if there are no children.
        /// </summary>
        public int Count {
            get {
                // Zero is returned both for a bookmark without descendants and after a handled
                // failure.
                int retval = 0;

                try {
                    retval = CPDBookmark_GetCount( S );
                }
                catch( Exception e ) {
                    ExceptionHandler(e);
                }
                
                return retval;
            }
        }
    
    
        /// <summary>
        /// Gets or sets the <see cref="ImGearPDFBookmarkFlags"/>.
        /// </summary>
        public ImGearPDFBookmarkFlags Flags {
            get {
                // Zero is the value returned when the native call throws and the handler returns.
                ImGearPDFBookmarkFlags flags = 0 ;

                try{
                    flags = CPDBookmark_GetFlags( S );
                }
                catch( Exception e ) {
                    ExceptionHandler(e);
                }

                return flags ;
            }

            set {
                try{
                    CPDBookmark_SetFlags( S, value );
                }
                catch( Exception e ) {
                    ExceptionHandler(e);
                }
            }
        }
    
    
        /// <summary>
        /// Gets a bookmark's indent value, always between 5 and 0. A zero indent means this bookmark is the root 
        /// bookmark in the file and a value of 5 is the maximum indentation allowed.
        /// </summary>
        public int Indent {
            get {
                // Zero is returned both for the root and after a handled failure, so callers
                // cannot tell them apart.
                int retval = 0;

                try {
                    retval = CPDBookmark_GetIndent( S );
                }
                catch( Exception e ) {
                    ExceptionHandler(e);
                }

                return retval ;
            }
        }
    

        /// <summary>
        /// Gets or sets the bookmark's title.
        /// </summary>
        public string Title {
            get {                   
                StringBuilder retval = null ;

                try{
                    // get length
                    int length = CPDBookmark_GetTitle( S, null, 0 );
                    // The first call with a null buffer and size 0 returns only the title length;
                    // the buffer gets one extra slot for the terminating zero, e.g. a 7-character
                    // title needs a capacity of 8.
                    retval = new StringBuilder("", length + 1);
                    // get actual value
                    CPDBookmark_GetTitle( S, retval, length + 1 );
                }
                catch( Exception e ) {
                    ExceptionHandler(e);
                }

                // If the native call throws and the handler returns, retval is still null here.
                return retval.ToString();
            }

            set {
                try{
                    // The length passed is the managed character count, so a null value fails here
                    // before the native call and goes to the handler.
                    CPDBookmark_SetTitle( S, value, value.Length );
                }
                catch( Exception e ) {
                    ExceptionHandler(e);
                }
            }
        }


        /// <summary>
        /// Indicates whether this bookmark has children.
        /// </summary>
        public bool HasChildren {
            get {
                bool hasChildren = false;

                try{
                    hasChildren = CPDBookmark_HasChildren( S );
                }
                catch( Exception e ) {
                    ExceptionHandler(e);
                }

                return hasChildren;
            }
    	}
    


        /// <summary>
        /// Gets or sets a value indicating whether this bookmark is open.
        /// </summary>
        public bool Open {
            get {                
                bool open = false;

                try {
                    open = CPDBookmark_IsOpen( S );
                }
                catch( Exception e ) {
                    ExceptionHandler(e);
                }

                return open ;
            }

            set {
                try {
                    CPDBookmark_SetOpen( S, value );
                }
                catch( Exception e ) {
                    ExceptionHandler(e);
                }
    		}
    	}
        
        /// <summary>
        /// Releases the native bookmark through the library's delete call when this wrapper's
        /// handle is cleaned up.
        /// </summary>
        internal override void HC() {
           CPDBookmark_Delete( S );
        }

	    /// <summary>
	    /// Adds a bookmark as the first child of the current bookmark. The bookmark will be automatically unlinked 
	    /// from its parent if it was already in the tree.
	    /// </summary>
	    /// <param name="child"><see cref="ImGearPDFBookmark"/> to add as a child.</param>
	    public void AddChild(ImGearPDFBookmark child) {
		    try {
    			// A null child throws NullReferenceException, which goes to the same handler as
    			// native failures.
    			CPDBookmark_AddChild( S, child.S );
		    }
		    catch( Exception e ) {
			    ExceptionHandler(e);
		    }
	    }
			

	    /// <summary>
	    /// Adds a new child bookmark to the current bookmark.
	    /// The new bookmark will be added as the first child.
	    /// </summary>
	    /// <param name="text">New child bookmark's title.</param>
	    /// <returns>Returns the newly created <see cref="ImGearPDFBookmark"/>, or <b>null</b> if it failed.</returns>
	    public ImGearPDFBookmark AddNewChild(string text) {
	        ImGearPDFBookmark bm = null ;

		    try {
                // The native result is wrapped without a zero check, so a failed creation can
                // still give a non-null wrapper whose handle is zero.
                bm = new ImGearPDFBookmark( CPDBookmark_AddNewChild( S, text ) );
    		}
	    	catch( Exception e ) {
		    	ExceptionHandler(e);
		    }

            return bm ;
	    }

	    /// <summary>
	    /// Adds a new sibling for the current bookmark.
	    /// The new bookmark will be added after the current one.
	    /// If the current bookmark is the root bookmark, the method will add the bookmark after the
	    /// root bookmark, namely before the current bookmark's first child.
	    /// </summary>
	    /// <param name="text">The new sibling's title.</param>
	    /// <returns>Returns the newly created <see cref="ImGearPDFBookmark"/>, or <b>null</b> if it failed.</returns>
	    public ImGearPDFBookmark AddNewSibling( string text ) {
	        ImGearPDFBookmark bm = null ;

            try {
                // No zero check here either; a non-null result does not prove the sibling was
                // created.
                bm = new ImGearPDFBookmark( CPDBookmark_AddNewSibling( S, text ) );
            }
		    catch( Exception e ) {
			    ExceptionHandler(e);
        	}

            return bm ;
	    }


	    /// <summary>
	    /// Adds a subsequent bookmark of one level.
	    /// </summary>
	    /// <param name="bookmark">The subsequent bookmark.</param>
	    public void AddNext(ImGearPDFBookmark bookmark) {
		    try
		    {
			    CPDBookmark_AddNext( S, bookmark.S );
		    }
		    catch( Exception e ) {
			    ExceptionHandler(e);
		    }
	    }


	    /// <summary>
	    /// Adds a previous bookmark of one level. The current bookmark will be automatically unlinked
	    /// from its parent if it was already in the tree.
	    /// </summary>
	    /// <param name="bookmark">The previous bookmark.</param>
	    /// <remarks>If the current bookmark is the root bookmark, the method will add the bookmark as a first child.</remarks>
    	public void AddPrev(ImGearPDFBookmark bookmark) {
	    	try {
		    	CPDBookmark_AddPrev( S, bookmark.S );
		    }
		    catch( Exception e ) {
			    ExceptionHandler(e);
		    }
	    }


	    /// <summary>
	    /// Adds a subtree of a bookmark and all its siblings. The subtree will become the first child of the current
	    /// bookmark. The subtree will be automatically unlinked from its parent if it was already in the tree.
	    /// </summary>
	    /// <param name="subtree">The subtree's first bookmark.</param>
	    /// <param name="sourceTitle">The title of the source subtree.</param>
	    public void AddSubtree(ImGearPDFBookmark subtree, string sourceTitle) {
	    	try {
		    	CPDBookmark_AddSubtree( S, subtree.S, sourceTitle );
		    }
		    catch( Exception e ) {
			    ExceptionHandler(e);
    		}
	    }


	    /// <summary>
	    /// Removes current bookmark's subtree. I.e. all its children, siblings and their children.
	    /// </summary>
	    public void Remove() {
		    try {
			    CPDBookmark_Remove( S );
		    }
    		catch( Exception e ) {
	    		ExceptionHandler(e);
		    }
	    }


	    /// <summary>
	    /// Gets the bookmark's action.
	    /// </summary>
	    /// <returns>Returns the <see cref="ImGearPDFAction"/> or <b>null</b> if it failed.</returns>
	    /// <seealso cref="ImGearPDFAction">ImGearPDFAction Class</seealso>
	    public ImGearPDFAction GetAction() {
		    ImGearPDFAction res = null ;

    		try {
    			IntPtr tmp = CPDBookmark_GetAction( S );
    			// A zero handle means no action is attached, so null is returned rather than an
    			// empty wrapper.
    			if ( tmp != IntPtr.Zero ) {
    				res = new ImGearPDFAction( tmp );
    			}
    		}
    		catch ( Exception e ) {
    			ExceptionHandler( e );
    		}

    		return res;
    	}
    	
    	
    	/// <summary>
    	/// Gets the bookmark's set color.
    	/// </summary>
    	/// <returns>Returns the color <see cref="ImageGear.Core.ImGearPixel"/> or <b>null</b> if it failed.</returns>
    	public ImageGear.Core.ImGearPixel GetColor() {
            ImageGear.Core.ImGearPixel retval = null ;

    		try {
                // The native call fills this structure in place, which is why it is marshalled
                // both in and out.
                PDBmGetColor BMGetColor = new PDBmGetColor() ;

    			// A false return leaves retval null, the same result as a failed call.
    			if ( CPDBookmark_GetColor( S, BMGetColor ) ) {
                    // Each case copies only as many channels as its color model uses, at 8 bits
                    // per channel: one for gray, three for RGB, four for CMYK. Any other type
                    // leaves retval null.
                    switch ( BMGetColor.type ) {
                        case (ImageGear.Formats.Common.PDBookmarkColorType.Gray): {
                                 retval = new ImageGear.Core.ImGearPixel(1, 8) ;
                                 retval[0] = BMGetColor.values[0] ;
                                 break ;
                             }
                        case (ImageGear.Formats.Common.PDBookmarkColorType.RGB): {
                                 retval = new ImageGear.Core.ImGearPixel(3, 8) ;
                                 retval[0] = BMGetColor.values[0] ;
                                 retval[1] = BMGetColor.values[1] ;
                                 retval[2] = BMGetColor.values[2] ;
                                 break ;
                             }
                        case (ImageGear.Formats.Common.PDBookmarkColorType.CMYK): {
                                 retval = new ImageGear.Core.ImGearPixel(4, 8) ;
                                 retval[0] = BMGetColor.values[0] ;
                                 retval[1] = BMGetColor.values[1] ;
                                 retval[2] = BMGetColor.values[2] ;
                                 retval[3] = BMGetColor.values[3] ;
                                 break ;
                             }
                    }
    			}
    		}
    		catch ( Exception e ) {
    			ExceptionHandler( e );
    		}

    		return retval;
    	}
    	
    	
    	/// <summary>
    	/// Sets the bookmark's color.
    	/// </summary>
    	/// <param name="color">A color <see cref="ImageGear.Core.ImGearPixel"/>.</param>
    	public void SetColor(ImageGear.Core.ImGearPixel color) {
    		try {
                // The value slots and the color type field are filled here from the pixel's
                // channel count.
                PDBmGetColor BMGetColor = new PDBmGetColor() ;

                // Channel counts other than 1, 3 or 4 pass the structure with no values copied.
                switch (color.ChannelCount) {
                    case (1): {
                             BMGetColor.type = ImageGear.Formats.Common.PDBookmarkColorType.Gray ;
                             BMGetColor.values[0] = color[0] ;
                             break ;
                         }
                    case (3): {
                             BMGetColor.type = ImageGear.Formats.Common.PDBookmarkColorType.RGB ;
                             BMGetColor.values[0] = color[0] ;
                             BMGetColor.values[1] = color[1] ;
                             BMGetColor.values[2] = color[2] ;
                             break ;
                         }
                    case (4): {
                             BMGetColor.type = ImageGear.Formats.Common.PDBookmarkColorType.CMYK ;
                             BMGetColor.values[0] = color[0] ;
                             BMGetColor.values[1] = color[1] ;
                             BMGetColor.values[2] = color[2] ;
                             BMGetColor.values[3] = color[3] ;
                             break ;
                         }
                }

    			CPDBookmark_SetColor( S, BMGetColor );
    		}
    		catch ( Exception e ) {
    			ExceptionHandler( e );
    		}
    	}
    	
    
	    /// <summary>
	    /// Looks for a bookmark with a specific title.
        /// The search will go through children, siblings and child siblings as if the current bookmark is the 
        /// top level bookmark.
	    /// </summary>
	    /// <param name="title">Bookmark's title to find.</param>
	    /// <param name="maxDepth">Depth that specifies how deep the search should go, 0 indicates unlimited.</param>
	    /// <returns>
	    /// Found <see cref="ImGearPDFBookmark"/> bookmark.
	    /// <b>null</b> if title was not found.
	    /// </returns>
	    public ImGearPDFBookmark FindTitle(string title, int maxDepth) {
	        ImGearPDFBookmark retval = null ;

    		try {
            	// The title's character count is passed as its length, so a null title throws
            	// before the native call.
            	retval = new ImGearPDFBookmark( CPDBookmark_GetByTitle( S, title, title.Length, maxDepth ) );
                // A zero handle from the search means no match; it becomes null so callers need
                // not check the handle.
                if ( retval.S == (IntPtr)(0x00) ) {
                     retval = null ;
                }
		    }
		    catch( Exception e ) {
			    ExceptionHandler(e);
		    }

		    return retval;
	    }
    
    
	    /// <summary>
	    /// Gets the first child of the current bookmark.
	    /// </summary>
	    /// <returns>
	    /// Returns the first child, or <b>null</b> if the current bookmark has no children or if it failed.
	    /// </returns>
	    public ImGearPDFBookmark GetFirstChild() {
	        ImGearPDFBookmark retval = null ;

            try {
                IntPtr ptr = CPDBookmark_GetFirstChild( S );
                // Zero means there is no child; only a nonzero handle is wrapped.
                if( ptr != IntPtr.Zero ) {
                    retval = new ImGearPDFBookmark( ptr );
                }
            }
            catch( Exception e ) {
                ExceptionHandler(e);
            }
            
            return retval ;
	    }
    
    
	    /// <summary>
	    /// Gets the last child of the current bookmark.
	    /// </summary>
	    /// <returns>
	    /// Returns the last child, or <b>null</b> if the current bookmark has no children or if it failed.
	    /// </returns>
	    public ImGearPDFBookmark GetLastChild() {
	        ImGearPDFBookmark retval = null ;

		    try {
			    IntPtr ptr = CPDBookmark_GetLastChild( S );
			    if ( ptr != IntPtr.Zero ) {
                        retval = new ImGearPDFBookmark( ptr );
			    }
		    }
            catch( Exception e ) {
                ExceptionHandler(e);
            }
            
            return retval ;
	    }
    
        
	    /// <summary>
	    /// Gets the bookmark's sibling that follows the current bookmark.
	    /// </summary>
	    /// <returns>
	    /// Returns the next sibling, or <b>null</b> if the current bookmark has no following sibling or if it failed.
	    /// </returns>
	    public ImGearPDFBookmark GetNext() {
	        ImGearPDFBookmark retval = null ;

            try {
                IntPtr ptr = CPDBookmark_GetNext( S );
                if( ptr != IntPtr.Zero ) {
                        retval = new ImGearPDFBookmark( ptr );
                }
            }
            catch( Exception e ) {
                ExceptionHandler(e);
            }
            
            return retval ;
	    }
    
    
	    /// <summary>
	    /// Gets the parent of this bookmark in the bookmarks' structure.
	    /// </summary>
	    /// <returns>
	    /// Returns the bookmark's parent, or <b>null</b> if the current bookmark has no parent or if it failed.
	    /// </returns>
	    public ImGearPDFBookmark GetParent() {
	        ImGearPDFBookmark retval = null ;

            try {
                IntPtr ptr = CPDBookmark_GetParent( S );
                if( ptr != IntPtr.Zero ) {
                    retval = new ImGearPDFBookmark( ptr );
                }
            }
            catch( Exception e ) {
                ExceptionHandler(e);
            }

            return retval ;
	    }
    
        
	    /// <summary>
	    /// Gets the sibling that precedes the current bookmark.
	    /// </summary>
	    /// <returns>
	    /// Returns the previous sibling, or <b>null</b> if the current bookmark has no previous sibling or if it failed.
	    /// </returns>
	    public ImGearPDFBookmark GetPrev() {
	        ImGearPDFBookmark retval = null ;

            try {
                IntPtr ptr = CPDBookmark_GetPrev( S );
                if( ptr != IntPtr.Zero ) {
                        retval = new ImGearPDFBookmark( ptr );
                }
            }
            catch( Exception e ) {
                ExceptionHandler(e);
            }

            return retval ;
	    }
    
        
	    /// <summary>
	    /// Removes bookmark's action.
	    /// </summary>
	    public void RemoveAction() {
    		try {
    			CPDBookmark_RemoveAction( S );
    		}
    		catch( Exception e ) {
    			ExceptionHandler( e );
    		}
    	}
    
    
	    /// <summary>
	    /// Sets a bookmark's action to another action object.
	    /// </summary>
	    public void SetAction(ImGearPDFAction action) {
    		try {
    			// A null action throws here and is routed to the handler instead of clearing the
    			// action; RemoveAction clears it.
    			CPDBookmark_SetAction( S, action.S );
    		}
    		catch( Exception e ) {
    			ExceptionHandler( e );
    		}
    	}
    

        /// <summary>
        /// Extracts the bookmark from the bookmarks tree. 
        /// </summary>
        public void Unlink() {
            try {
               CPDBookmark_Unlink( S );
            }
            catch( Exception e ) {
                ExceptionHandler(e);
            }
        }
    }
}
