namespace ImageGear.Formats.PDF {
    using System;
    using ImageGear.Core;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Provides an interface for creating, deleting and querying <i>destinations</i>.
    /// </summary>

    public sealed class ImGearPDFDestination : ImGearPDFObject {
		#region PInvoke
		/// <summary>
		/// The same native entry point is declared several times; each overload passes one output
		/// by reference and IntPtr.Zero for the rest, so one attribute is read per call.
		/// </summary>
		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern void CPDDestination_GetExplicitAttrs (IntPtr hDest, ref int pageNumber, IntPtr fitType, IntPtr rect, IntPtr zoom);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern void CPDDestination_GetExplicitAttrs (IntPtr hDest, IntPtr pageNumber, ref IntPtr fitType, IntPtr rect, IntPtr zoom);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern void CPDDestination_GetExplicitAttrs (IntPtr hDest, IntPtr pageNumber, IntPtr fitType, IntPtr rect, ref int zoom);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern ImGearPDFDestinationType CPDDestination_GetType (IntPtr hDest);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern IntPtr CPDDestination_Create (IntPtr doc, IntPtr pageHandle, IntPtr fitType, [In] ImGearPDFFixedRect rect, int zoom, int pageNum);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern void CPDDestination_Delete (IntPtr hDest);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern void CPDDestination_Remove (IntPtr hDest);

		/// <summary>
		/// This overload fills the rectangle object in place, so it is marshalled in and out.
		/// </summary>
		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern void CPDDestination_GetExplicitAttrs (IntPtr hDest, IntPtr pageNumber, IntPtr fitType, [In, Out] ImGearPDFFixedRect rect, IntPtr zoom);

	    [DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern IntPtr CPDDestination_GetNamedAttrs( IntPtr hDest );

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern IntPtr CPDDestination_Resolve( IntPtr hDest, IntPtr srcDoc );
		#endregion
    
		internal ImGearPDFDestination( IntPtr destHandle ) {
		    S = destHandle;
		}
		
		/// <summary>
        /// Creates a new <see cref="ImGearPDFDestination"/> object.
        /// <para>The created destination object will not be linked to any document and it's your responsibility to link it to one.</para>
        /// <para><b>Note</b>: Fit constants are atoms. Although possible creation of different atoms is allowed, but not recommended.</para>
        /// </summary>
        /// <param name="document">The <see cref="ImGearPDFDocument"/> that will contain this destination object.</param>
        /// <param name="page">The page that the destination object will represent.</param>
        /// <param name="fitType">This must be one of the ImageGear fit type constants.
        /// <para>For more information see : <see cref="ImGearPDFAtom">ImGearPDFAtom Class</see>.</para></param>
		public ImGearPDFDestination(ImGearPDFDocument document, ImGearPDFPage page, ImGearPDFAtom fitType, ImGearPDFFixedRect rect, int zoom, int pageNumber)
		{
			try
			{
			    // A null fit type is replaced by a default atom so its handle can be passed.
			    if (fitType == null){
			        fitType = new ImGearPDFAtom();
			    }               
				// The page is passed both as a handle from page.TC and as pageNumber; both go to
				// the native call unchanged.
				S = CPDDestination_Create(document.PDFDoc.S, page.TC.S, fitType.S, rect, zoom, pageNumber);
			}
			catch(Exception e)
			{
				ExceptionHandler(e);
			}
		}

		/// <summary>
		/// Gets the target page's number.
		/// </summary>
		/// <returns>Returns the zero-based target page's number.</returns>
        public int PageNumber
        {
           get { int retval = 0 ;

    		    try {
    			    // Only the page-number output is requested; the zero pointers tell the native
    			    // side to skip the others.
    			    CPDDestination_GetExplicitAttrs (S, ref retval, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
    		    }
    		    catch( Exception e ) {
                    ExceptionHandler( e );
    		    }

    		    return retval;               
           }
        }
        
		/// <summary>
		/// Gets the fit type of a <see cref="ImGearPDFDestination"/> object.
		/// </summary>
		/// <returns>Returns the fit type.</returns>
		public ImGearPDFAtom FitType
		{
			get {
                // The atom is created first so its handle field can be written by reference; after
                // a handled failure the default atom is returned, not null.
                ImGearPDFAtom type = new ImGearPDFAtom() ;

			    try {
				    CPDDestination_GetExplicitAttrs (S, IntPtr.Zero, ref type.S, IntPtr.Zero, IntPtr.Zero);
    			}
			    catch( Exception e ) {
                    ExceptionHandler( e );
                }
	            
	            return type ;
			}
		}

		/// <summary>
		/// Gets the zoom factor of a destination object.
		/// </summary>
		/// <returns>Returns the zoom factor.</returns>
		public int Zoom {
			get {
                // Zero is returned if the call fails and the handler returns.
                int retval = 0 ;

			    try {
				    CPDDestination_GetExplicitAttrs (
					    S, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, ref retval);
    			}
    			catch( Exception e ) {
                     ExceptionHandler( e );
    			}

    			return retval;
			}    
		}
		
        /// <summary>
        /// Gets the destination's type.
        /// </summary>
        /// <returns>Returns the retrieved destination object's type, or <see cref="ImGearPDFDestinationType.INVALID"/> if an error occured.</returns>
        public ImGearPDFDestinationType Type {
            get {
                // INVALID is the value kept when the native call throws and the handler returns.
                ImGearPDFDestinationType retval = ImGearPDFDestinationType.INVALID ;

	            try {
		            retval = CPDDestination_GetType( S );
	            }
	            catch( Exception e ) {
		            ExceptionHandler(e);
	            }

	            return retval ;
            }
        }
        
        internal override void HC() {
           CPDDestination_Delete( S );
        }

		/// <summary>
		/// Removes a destination object from it's document.
		/// </summary>
		public void Remove(){
			try{
				CPDDestination_Remove( S );
			}
			catch( Exception e ){
			    ExceptionHandler( e );
			}
		}
		
		/// <summary>
		/// Retrieves the bounding rectangle in points.
		/// </summary>
		/// <returns>Returns a <see cref="ImGearPDFFixedRect"/> object that represents the destination's bounding rectangle.</returns>
		public ImGearPDFFixedRect GetRect() {
        	// The rectangle is created up front so a non-null object is returned even after a
        	// handled failure, holding its initial values.
        	ImGearPDFFixedRect retval = new ImGearPDFFixedRect() ;

        	try{
    	        CPDDestination_GetExplicitAttrs (S, IntPtr.Zero, IntPtr.Zero, retval, IntPtr.Zero);
    	    }
    	    catch( Exception e ) {
                ExceptionHandler( e );
    	    }

    	    return retval ;
    	}
    	

		/// <summary>
		/// Gets the named destination.
		/// </summary>
		/// <remarks>Use this method on replicated objects (see <see cref="ImGearPDFBasObj.DeepCopy"/>) only.
		/// Do not use it on documents, instead use <see cref="ImGearPDFDocument.GetDestCatalog"/> to get this information from the document.
		/// </remarks>
        public ImGearPDFBasObj GetName() {
            ImGearPDFBasObj retval = null ;

            try {
                retval = ImGearPDFBasObj.SE( CPDDestination_GetNamedAttrs( S ) ) ;
            }
            catch( Exception e ) {
                ExceptionHandler(e);
            }

            return retval ;
        }
    
    
	    /// <summary>
	    /// Resolves a referenced destination and returns the object dictionary it represents.
	    /// </summary>
	    /// <param name="document">The <see cref="ImGearPDFDocument"/> that this destination object belongs to.</param>
		/// <remarks>This routine takes a destination which is represented by a byte array, may be a dictionary or the name
		/// of a dictionary, and resolves it to the dictionary.</remarks>
		/// <returns>Returns the <see cref="ImGearPDFDestination"/> object represented by <b>this</b> argument object.
		/// Otherwise, if it fails, it returns <b>null</b>.
		/// <para>For explanation, "argument object" means the method's "this" object. In example:
		/// <code>An_ImGearPDFDestination.Resolve(argument)</code></para></returns>
        public ImGearPDFDestination Resolve(ImGearPDFDocument document) {
            ImGearPDFDestination retval = null ;

		    try {
			    // The native result is wrapped without a zero check, so a failed resolve can give
			    // a wrapper with a zero handle rather than null.
			    retval = new ImGearPDFDestination( CPDDestination_Resolve( S, document.PDFDoc.S ) );
    	    }
    	    catch( Exception e ) {
                ExceptionHandler(e);
            }

            return retval ;
        }
    }
}
