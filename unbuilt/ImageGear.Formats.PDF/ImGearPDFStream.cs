using System;
using System.Runtime.InteropServices;
using A;

namespace ImageGear.Formats.PDF
{
    /// <summary>
    /// This class is used to to handle input stream to create a PDF document. The class has a constructor which takes an input stream as an argument [input] 
    /// with the help of delegate functions to write a file. This constructor is given below.
    /// </summary>
    /// <remarks>
        /// This class has an overloaded constructor that takes input streams and generates a PDF document. To create a PDF file, the class is given either 
        /// a delegate function to read the input stream, or two delegate functions, first one to write the output stream and second one to clean up the streams. 
        /// Each delegate function should be created according to guide line. ImGearPDFStream class is more useful when there is a need of programming specific 
        /// read or write operation to the memory or file.
        ///      <para> The constructors defined here also have an argument named userData. This is used in that case when user needs to write a specific function to 
        ///      manipulate the data passed in userData field - by using delegate function. </para>
    /// </remarks>
    /// <example>
    /// <code>&lt;<![CDATA[
    /// using System;
    /// using System.Collections.Generic;
    /// using System.Linq;
    /// using System.Text;
    /// using System.IO;
    /// 
    /// using ImageGear.Core;
    /// using ImageGear.Core.Enums;
    /// using ImageGear.Formats.PDF;
    /// using ImageGear.Core.Exceptions;
    /// 
    /// namespace ImageGearExamples
    /// {
    ///     class Formats_Usage_Examples
    ///     {
    ///         public void PDFExample() 
    ///         {
    ///             PDF_ReadWrite();
    ///         }
    /// 
    ///         void PDF_ReadWrite()
    ///         {
    ///             try
    ///             {
    ///                 // Open a PDF document to read
    ///                 ImGearPDFDocument inputDocument = new ImGearPDFDocument();
    ///                 // Open a PDF document to write
    ///                 ImGearPDFDocument outputDocument = new ImGearPDFDocument();
    ///                 byte[] bytes = File.ReadAllBytes("Example.pdf");
    ///                 inputDocument.Open(new ImGearPDFStream(bytes));
    ///                 Console.WriteLine("Document open is successful");
    ///             }
    ///             //Catch ImGearArtExceptions.
    ///             catch (ImGearArtException e)
    ///             {
    ///                 // Display the exception information.
    ///                 Console.WriteLine("ImGearArtException Caught. Message = " + e.Message);
    ///             }
    ///             //Catch ImGearExceptions.
    ///             catch (ImGearException e)
    ///             {
    ///                 // Display the exception information.
    ///                 Console.WriteLine("ImGearException Caught. Message = " + e.Message);
    ///             }
    ///             //Catch all other exceptions.
    ///             catch (Exception e)
    ///             {
    ///                 // Display exception information before exiting.
    ///                 Console.WriteLine("Exception Caught. Message = " + e.Message);
    ///             }
    ///             finally 
    ///             {
    ///                 // Close and dispose of the ImGearFile and destroy ImGearArt.
    ///                 ImGearPDF.TerminatePDF();
    ///                 ImGearArt.Terminate();
    ///             }
    ///         }
    ///     }
    /// }
    /// ]]></code></example>
    /// <seealso cref="ImageGear.Formats.PDF.ImGearPDFObject">ImGearPDFObject Class</seealso>
    public class ImGearPDFStream : ImGearPDFObject
    {
        #region Delegate declarations
        /// <summary>
        /// ImGearPDFStreamReader Delegate
        /// The following delegate is called as many times as necessary to obtain data from the input stream.
        /// The File Handling library reads from the input stream buffer to get its data. When at the end of the input stream,
        /// to indicate there is no more data, (0) zero is returned.
        /// </summary>
        /// <param name="buffer">
        /// A pointer to the user allocated input buffer where the read continuum functions.
        /// </param>
        /// <param name="userData">
        /// Application specific continuum data.
        /// </param>
        /// <returns> 
        /// The number of bytes read into the input buffer in bytes.
        /// </returns>
        /// <example>
        /// <code>&lt;![CDATA[
        ///     public int stream_read(byte[] buffer, Object userdata)
        ///     {            
        ///         Int32 len = 0;
        ///             
        ///         // read from user data and set their attributes
        ///         UserDataObj data = (UserData) userdata;            
        ///         FileStream pInFile = data.getFileStream();
        ///         len = pInFile.Read(buffer, 0, buffer.Length);FileStream 
        ///             
        ///         // return length to user
        ///         return len;
        ///     }
        ///]]></code>
        /// </example>
        /// <seealso cref="ImageGear.Formats.PDF.ImGearPDFObject">ImGearPDFObject Class</seealso>
        public delegate Int32 ImGearPDFStreamReader(byte[] buffer, Object userData);

        /// <summary>
        /// ImGearPDFStreamWriter Delegate
        /// The write continuum is called as many times as necessary to store file data in the output stream.
        /// The FLIB library writes data to the output stream buffer. When there is no more data to write,
        /// (0) zero is returned.
        /// </summary>
        /// <param name="buffer">
        /// A pointer to the internal data to be written to the output stream.
        /// </param>
        /// <param name="userData">
        /// Application specific continuum data.
        /// </param>
        /// <returns> 
        /// The number of bytes written from the output buffer in bytes.
        /// </returns>
        /// <example>
        /// <code>&lt;![CDATA[
        ///    public int stream_write(byte[] buffer, Object userdata)
        ///    {
        /// 
        ///        Int32 len = 0;
        /// 
        ///        // typecast the userdata to user file type
        ///        UserDataObj data = (UserData) userdata;
        /// 
        ///        FileStream pOutFile = data.getOutFileStream();
        /// 
        ///        // write to the output file stream
        ///        pOutFile.Write(buffer, 0, buffer.Length);
        ///
        ///        //set length
        ///        len = buffer.Length;
        ///        
        ///        // set output file to userdata
        ///        data.setOutFileStream(pOutFile);
        /// 
        ///        // return length to user
        ///        return len;
        ///    }
        ///]]></code>
        /// </example>
        /// <seealso cref="ImageGear.Formats.PDF.ImGearPDFObject">ImGearPDFObject Class</seealso>
        public delegate Int32 ImGearPDFStreamWriter(byte[] buffer, Object userData);

        /// <summary>
        /// ImGearPDFStreamCleanUp Delegate
        /// After use, the file stream object [OutFile], passed as userdata into open and save methods of ImGearPDFDocument class, needs to be 
        /// cleaned up, for example, closed and freed. That is the task of the user-specific cleanup routine, written by the user.
        /// </summary>
        /// <param name="userData">
        /// Application specific continuum data.
        /// </param>
        /// <example>
        /// <code>&lt;![CDATA[
        ///    public void stream_cleanup(Object userdata)
        ///    {
        ///        // typecast the userdata to user file type
        ///        UserDataObj data = (UserData) userdata;
        /// 
        ///        FileStream pOutFile=data.getOutFileStream();
        ///        // close the output file stream
        ///        pOutFile.Close();
        /// 
        ///        // set back the file handle
        ///        data.setOutFileStream(pOutFile);
        /// 
        ///        // return back
        ///        return;
        ///    }
        ///]]></code>
        /// </example>
        /// <seealso cref="ImageGear.Formats.PDF.ImGearPDFObject">ImGearPDFObject Class</seealso>
        public delegate void ImGearPDFStreamCleanUp(Object userData);
        #endregion

        #region Fields
        /// <summary>
        /// The marshalled delegates are held in fields so the garbage collector cannot collect them
        /// while native code still holds their function pointers.
        /// </summary>
        private ReadCallback pStreamReadCallback;
        private ImGearPDFStreamReader _readerCallback;
        private WriteCallback pStreamWriteCallback;
        private ImGearPDFStreamWriter _writerCallback;
        private CleanupCallback pStreamCleanupCallback;
        private ImGearPDFStreamCleanUp _cleanupCallback;
        private Object _userData;
        #endregion

        #region Constructors
        [DllImport("igPDF25nu.dll", EntryPoint = "CASStream_Create")]
        static extern IntPtr CASStream_Create();

        /// <summary>
        /// ImGearPDFStream Constructor
        /// </summary>
        internal ImGearPDFStream(IntPtr handle )
        {
            this.handle = handle;
        }

        /// <summary>
        /// Creates an empty native stream and then binds it to the file for reading; both steps use
        /// the same handle.
        /// </summary>
        internal ImGearPDFStream(CASFile pFile, UInt16 waysReference)
        {
            try
            {
                handle = CASStream_Create();

                CASStream_OpenFileForRead(handle, pFile.handle, waysReference);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }

        [DllImport("igPDF25nu.dll", EntryPoint = "CASStream_OpenFileForRead")]
        static extern void CASStream_OpenFileForRead(IntPtr pThis, IntPtr pFile, UInt16 nWaysReference);


        /// <summary>
        /// ImGearPDFStream Constructor
        /// Opens a stream that reads from the given Byte array.
        /// </summary>
        public ImGearPDFStream(byte[] byteArray)
        {
           try
            {
                handle = CASStream_Create();
                // A null array throws on byteArray.Length after the native stream has already been
                // created, and the exception goes to OnException.
                CASStream_OpenMemForRead(handle, byteArray, byteArray.Length );
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }

        [DllImport("igPDF25nu.dll", EntryPoint = "CASStream_OpenMemForRead")]
        static extern void CASStream_OpenMemForRead(IntPtr pThis, Byte[] value, Int32 nLen );


        /// <summary>
        /// ImGearPDFStream Constructor
        /// Creates a stream that writes through the given writer and cleanup delegates.
        /// </summary>
        public ImGearPDFStream(ImGearPDFStreamWriter writerCallback, ImGearPDFStreamCleanUp cleanupCallback, Object userData)
        {
            try
            {
                // The delegates are created and stored before registration, so the callbacks are
                // reachable from the first native call onward.
                pStreamWriteCallback = new WriteCallback(streamWriteCB);
                pStreamCleanupCallback = new CleanupCallback(streamCleanupCB);
                _writerCallback = writerCallback;
                _cleanupCallback = cleanupCallback;
                _userData = userData;

                handle = CASStream_Create();

                // The client data pointer is zero; the managed user data is kept in _userData and
                // handed to the user delegates instead.
                CASStream_RegisterWriteProc(handle, pStreamWriteCallback, pStreamCleanupCallback, IntPtr.Zero);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }

        /// <summary>
        /// ImGearPDFStream Constructor
        /// Creates a stream that reads through the given reader delegate.
        /// </summary>
        public ImGearPDFStream(ImGearPDFStreamReader readerCallback, Object userData)
        {
            try
            {
                pStreamReadCallback = new ReadCallback(streamReadCB);
                _readerCallback = readerCallback;
                _userData = userData;

                handle = CASStream_Create();

                // Only a read procedure is registered; the write and cleanup fields stay null for
                // a reader stream.
                CASStream_RegisterReadProc(handle, pStreamReadCallback, IntPtr.Zero);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }

        [DllImport("igPDF25nu.dll", EntryPoint = "CASStream_RegisterWriteProc")]
        static extern void CASStream_RegisterWriteProc(IntPtr pThis, [MarshalAs(UnmanagedType.FunctionPtr)]WriteCallback writeCB, [MarshalAs(UnmanagedType.FunctionPtr)]CleanupCallback cleanupCB, IntPtr pClientData);
        
        internal delegate Int32 WriteCallback(IntPtr pData, Int32 DataLen, IntPtr pClientData);
        
        internal delegate void CleanupCallback(IntPtr pClientData);

        /// <summary>
        /// The cleanup delegate is optional; a null one is skipped.
        /// </summary>
        private void streamCleanupCB(IntPtr pClientData)
        {
            if (_cleanupCallback != null)
                _cleanupCallback(_userData);
        }

        /// <summary>
        /// Copies DataLen native bytes into a fresh managed array for each call, so the writer
        /// delegate gets a buffer of exactly DataLen bytes.
        /// </summary>
        private Int32 streamWriteCB(IntPtr pData, Int32 DataLen, IntPtr pClientData)
        {
            byte[] buffer = new byte[DataLen];
            Marshal.Copy(pData, buffer, 0, DataLen);
            // The writer delegate's return value goes straight back to native code as the written
            // count.
            return _writerCallback(buffer, _userData);
        }

        [DllImport("igPDF25nu.dll", EntryPoint = "CASStream_RegisterReadProc")]
        static extern void CASStream_RegisterReadProc(IntPtr pThis, [MarshalAs(UnmanagedType.FunctionPtr)] ReadCallback readCB, IntPtr pClientData);

        internal delegate Int32 ReadCallback(IntPtr pData, Int32 DataLen, IntPtr pClientData);

        /// <summary>
        /// The reader fills a managed buffer of DataLen bytes, and then the whole buffer is copied
        /// to native memory, whatever count the reader returned.
        /// </summary>
        private Int32 streamReadCB(IntPtr pData, Int32 DataLen, IntPtr pClientData)
        {
            byte[] buffer = new byte[DataLen];
            Int32 ret = _readerCallback(buffer, _userData);
            Marshal.Copy(buffer, 0, pData, DataLen);
            return ret;
        }

        #endregion

        #region Dispose()

        [DllImport("igPDF25nu.dll", EntryPoint = "CASStream_Close")]
        private static extern void CASStream_Close(IntPtr pThis);
        [DllImport("igPDF25nu.dll", EntryPoint = "CASStream_Delete")]
        private static extern void CASStream_Delete(IntPtr pThis);

        /// <summary>
        /// The stream is closed before its handle is deleted; the handle is not used after
        /// deletion.
        /// </summary>
        internal override void OnCleanup()
        {
            CASStream_Close(handle);
            CASStream_Delete(handle);
        }
        #endregion

        #region Read(...)
        [DllImport("igPDF25nu.dll", EntryPoint = "CASStream_Read")]
        private static extern int CASStream_Read(IntPtr pThis, [MarshalAs(UnmanagedType.LPArray)]byte[] buffer, int itemCount, int itemSize);
        
        /// <summary>
        /// This function calls CASStream->Read to read itemCount items of itemSize bytes from the input stream and 
        /// returns them in a buffer.
        /// </summary>
        /// <returns>
        /// returns a buffer of itemCount * itemSize bytes holding the data read from the stream
        /// </returns>
        /// <param name="itemCount">
        /// Number of items to read.
        /// </param>
        /// <param name="itemSize">
        /// Size of the items to be read in input stream.
        /// </param>
        /// <seealso cref="ImageGear.Core.ImGearException">ImGearException Class</seealso>	  
        public byte[] Read(int itemCount, int itemSize)
        {
            // The buffer is sized itemCount * itemSize up front, so bytes the native read does not
            // fill stay zero. For example, 4 items of 3 bytes give a 12-byte array.
            byte[] retval = new byte[itemCount*itemSize];
            try
            {
                // The native count of items read is discarded, so a short read cannot be told
                // apart from zero data.
                CASStream_Read(handle, retval, itemCount, itemSize);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
            return retval;
        }
        #endregion
        #region Write(...)
        [DllImport("igPDF25nu.dll", EntryPoint = "CASStream_Write")]
        private static extern int CASStream_Write(IntPtr pThis,
            [MarshalAs(UnmanagedType.LPArray)]byte[] buffer, int itemCount, int itemSize);

        /// <summary>
        /// Method is used to write data to the file streams.
        /// </summary>
        /// <param name="buffer">
        /// A pointer to the output buffer holding data to write
        /// </param>
        /// <param name="itemCount">
        /// Number of items to write.
        /// </param>
        /// <param name="itemSize">
        /// Size of the items to be written to the output stream.
        /// </param>
        /// <seealso cref="ImageGear.Core.ImGearException">ImGearException Class</seealso>	  
        public void Write(byte[] buffer, int itemCount, int itemSize)
        {
            try
            {
                CASStream_Write(handle, buffer, itemCount, itemSize);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
        #endregion
        #region Flush(...)

        [DllImport("igPDF25nu.dll", EntryPoint = "CASStream_Flush")]
        private static extern int CASStream_Flush(IntPtr pThis);

        /// <summary>
        /// Method is used to Flush data to the file streams.
        /// </summary>
        /// <seealso cref="ImageGear.Core.ImGearException">ImGearException Class</seealso>	  
        public int Flush()
        {
            int retval = 0;
            try
            {
               retval = CASStream_Flush(handle);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
            return retval;
        }
        #endregion

    }
}
