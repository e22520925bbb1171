namespace ImageGear.Formats.PDF
{ 
    using System;
    using System.Text;
    using ImageGear.Core;
    using ImageGear.Formats.Common;

    using System.Runtime.InteropServices;

    /// <summary>
    /// This class embodies the logic required <i>query</i> and <i>set</i> <see cref="ImGearPDFAction"/> associated properties.
    /// </summary>
  
    public sealed class ImGearPDFAction : ImGearPDFObject
    {
		#region PInvoke
		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern IntPtr CPDAction_GetType (IntPtr hAction);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern IntPtr CPDAction_Create (IntPtr hDoc, IntPtr type);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern IntPtr CPDAction_CreateFromDestination (IntPtr hDoc, IntPtr hDest, IntPtr hSrcDoc);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern IntPtr CPDAction_CreateFromFileName (IntPtr hDoc, IntPtr type, [MarshalAs(UnmanagedType.LPStr)] String fileName);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern void CPDAction_Delete (IntPtr hAction);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern IntPtr CPDAction_GetDict (IntPtr hAction);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern IntPtr CPDAction_GetDest (IntPtr hAction);

		[DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern int CPDAction_GetFileSpec (IntPtr hAction, [MarshalAs(UnmanagedType.LPStr)] StringBuilder fileName, int size);
		#endregion
    
        internal ImGearPDFAction(IntPtr actionHandle) {
            S = actionHandle;
        }

        /// <summary>
        /// Initializes an <see cref="ImGearPDFAction"/> object.
        /// </summary>
        /// <param name="document">Document where the new <see cref="ImGearPDFAction"/> will be set.</param>
        /// <param name="type">Specifies the type of action this object should represent.</param>
        public ImGearPDFAction(ImGearPDFDocument document, ImGearPDFAtom type) {
            try {
                // A null type is replaced by a default atom so that type.S can be read; the native
                // call then receives that atom's handle.
                if (type == null){
                    type = new ImGearPDFAtom();
                }               
                S = CPDAction_Create( document.PDFDoc.S, type.S );
            }
            catch( Exception e ){
                ExceptionHandler( e );
            }
        }
        

        /// <summary>
        /// Initializes an <see cref="ImGearPDFAction"/> object from a destination.
        /// </summary>
        /// <param name="document">Document where the new <see cref="ImGearPDFAction"/> will be set.</param>
        /// <param name="destination">Destination object to create action from.</param>
        public ImGearPDFAction(ImGearPDFDocument document, ImGearPDFDestination destination) {
            try {
                // The same document handle is passed as both target and source document.
                S = CPDAction_CreateFromDestination( document.PDFDoc.S, destination.S, document.PDFDoc.S );
            }
            catch( Exception e ){
                ExceptionHandler( e );
            }
        }

        /// <summary>
        /// Initializes an <see cref="ImGearPDFAction"/> object from a filename.
        /// </summary>
        /// <param name="document">Document where the new <see cref="ImGearPDFAction"/> will be set.</param>
        /// <param name="type">Specifies the type of action this object should represent.</param>
        /// <param name="fileName">The file name.</param>
        /// <remarks>
        /// There are only two possible action types from a file: <see cref="ImGearPDFAtom.GoTo">GoTo</see> and <see cref="ImGearPDFAtom.Launch">Launch</see>;
        /// choose the appropriate one.
        /// </remarks>
        public ImGearPDFAction(ImGearPDFDocument document, ImGearPDFAtom type, string fileName) {
            try {
                // Same null fallback as the two-argument constructor, so a missing type does not
                // throw before the native call.
                if (type == null){
                    type = new ImGearPDFAtom();
                }               
                S = CPDAction_CreateFromFileName( document.PDFDoc.S, type.S, fileName );
            }
            catch( Exception e ){
                ExceptionHandler( e );
            }
        }
        
        
        /// <summary>
        /// Gets the action's type.
        /// </summary>
        /// <returns>Returns the action's type, or NULL if an error occured.</returns>
        /// <seealso cref="ImGearPDFAtom">ImGearPDFAtom Class</seealso>
        /// <seealso cref="ImGearPDFAtom.URI">Atom Values: URI</seealso>
        /// <seealso cref="ImGearPDFAtom.GoToR">Atom Values: GoToR</seealso>
        /// <seealso cref="ImGearPDFAtom.Launch">Atom Values: Launch</seealso>
        public ImGearPDFAtom Type {
            get {
                ImGearPDFAtom retval = null ;

                try{
                    IntPtr tmp = CPDAction_GetType( S );
                    if( tmp != IntPtr.Zero ) {
                        retval = new ImGearPDFAtom( tmp );
                    }
                }
                catch( Exception e ){
                    ExceptionHandler( e );
                }

                return retval ;
            }
        }  
  
        internal override void HC() {
           CPDAction_Delete( S );
        }

        /// <summary>
        /// Retrieves the action dictionary.
        /// </summary>
        /// <returns>Returns the <see cref="ImGearPDFBasDict"/> action dictionary. If it failed it returns <b>null</b>.</returns>
        public ImGearPDFBasDict GetDictionary() {
	        ImGearPDFBasDict dictionary = null ;
   
	        try{
		        IntPtr tmp = CPDAction_GetDict( S );
    		    if( tmp != IntPtr.Zero ) {
                    dictionary = new ImGearPDFBasDict( tmp );
    		    }
	        }
	        catch( Exception e ){
		        ExceptionHandler( e );
	        }

	        return dictionary;
        }
    

        
        /// <summary>
        /// Retrieves an action's destination.
        /// </summary>
        /// <returns>Returns the destination for a "GoTo" action object.
        /// Otherwise, if it fails or the specified <see cref="ImGearPDFAction"/> is not a "GoTo" action it returns <b>null</b>.</returns>
        public ImGearPDFDestination GetDestination() {
	        ImGearPDFDestination dest = null;

	        try {
		        IntPtr tmp = CPDAction_GetDest( S );
    		    if( tmp != IntPtr.Zero ) {
                    dest = new ImGearPDFDestination( tmp );
		        }
	        }
	        catch( Exception e ){
		        ExceptionHandler( e );
	        }
	
            return dest ;
        }
    

        /// <summary>
        /// Gets the action file name.
        /// </summary>
        /// <returns>Returns <b>null</b> if it failed.</returns>
	    public String GetFileName() {
		    StringBuilder retval = null ;

		    try {
		        int length = 0 ;
		        
		        try {
			        // The size query runs in its own try so a failure raises a warning and leaves
			        // length at 0 instead of reaching the outer handler.
			        length = CPDAction_GetFileSpec( S, null, 0 );
		        }
		        catch ( Exception ) {
		            ImGearWarning.D( ImGearErrorCodes.InvalidArgGeneral,
                                     ImGearExceptionsStrings.GetString(584) ) ;
		        }

		        // A length of zero, from an empty file spec or a failed query, skips the second
		        // call and the method returns null.
		        if( length > 0 ) {
                    // One extra slot holds the terminating zero the native side writes.
                    retval = new StringBuilder("", length + 1);
			        length = CPDAction_GetFileSpec( S,
			                                        retval,
			                                        length + 1 );
		        }
		    }
		    catch( Exception e ){
			    ExceptionHandler( e );
		    }

		    if( retval != null ) {
                 return retval.ToString();
            } 
            return null ;
	    }
    }
}
