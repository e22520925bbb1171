/*
 * Compresses and decompresses gzip data between streams and between files, reporting success as a
 * bool instead of throwing. The file methods open both files and hand the streams to Compress or
 * Decompress. An exception at either level becomes false.
 */
using System;

namespace NorraTo
{
    public class Compression
    {
        public static bool Compress(System.IO.Stream Source, System.IO.Stream Dest)
        {
            // Compression starts from the beginning of Source, so Source must be seekable and
            // report its Length.
            Source.Position = 0;
            try
            {
                byte[] Data = new byte[Source.Length];

                int Offset = 0, Count;
                // Read may return fewer bytes than asked, so the loop runs until the buffer is
                // full or the stream ends. Offset then holds the number of bytes actually read.
                while (Offset < Data.Length && (Count = Source.Read(Data, Offset, Data.Length - Offset)) > 0)
                    Offset += Count;

                // The true argument keeps Dest open after the gzip wrapper is closed, so the
                // caller still owns it.
                System.IO.Compression.GZipStream ZipStm = new System.IO.Compression.GZipStream(Dest, System.IO.Compression.CompressionMode.Compress, true);

                ZipStm.Write(Data, 0, Offset);

                // Closing flushes the last compressed block and the gzip trailer into Dest;
                // without it the output would be incomplete.
                ZipStm.Close();

                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool Decompress(System.IO.Stream Source, System.IO.Stream Dest)
        {
            // Dest is rewound, so the decompressed data is written from its start.
            Dest.Position = 0;
            try
            {
                byte[] Buffer = new byte[(int)(4096)];

                // Use a 4K buffer. Any larger is a waste.    
                System.IO.Compression.GZipStream ZipStm = new System.IO.Compression.GZipStream(Source, System.IO.Compression.CompressionMode.Decompress, true);

                int DataRead;
                do
                {
                    // A return of 0 marks the end of the gzip data and ends the loop.
                    DataRead = ZipStm.Read(Buffer, 0, 4096);
                    if (DataRead != 0)
                        Dest.Write(Buffer, 0, DataRead);
                }
                while (DataRead != 0);

                ZipStm.Close();

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// FileMode.CreateNew makes the call return false when DestFilename already exists, and a
        /// missing SourceFilename gives false the same way.
        /// </summary>
        public static bool CompressFile(string SourceFilename, string DestFilename)
        {
            bool LResult = false;
            try
            {
                // On sollicite l'instanciation du flux en entrée
                using (System.IO.FileStream Source = new System.IO.FileStream(SourceFilename, System.IO.FileMode.Open))
                {
                    // Puis le flux en sortie
                    using (System.IO.FileStream Dest = new System.IO.FileStream(DestFilename, System.IO.FileMode.CreateNew))
                    {
                        // On utilise la méthode Compress statuée ci-dessus !                       
                        LResult = Compress(Source, Dest);
                    }
                }
            }
            catch
            {
            }
            return LResult;
        }
        /// <summary>
        /// Follows the same pattern as CompressFile, with the same CreateNew rule for the output
        /// file.
        /// </summary>
        public static bool DecompressFile(string SourceFilename, string DestFilename)
        {
            bool LResult = false;
            try
            {
                // On sollicite l'instanciation du flux en entrée
                using (System.IO.FileStream Source = new System.IO.FileStream(SourceFilename, System.IO.FileMode.Open))
                {
                    // Puis le flux en sortie
                    using (System.IO.FileStream Dest = new System.IO.FileStream(DestFilename, System.IO.FileMode.CreateNew))
                    {
                        // On utilise la méthode Decompress statuée ci-dessus !                       
                        LResult = Decompress(Source, Dest);
                    }
                }
            }
            catch
            {
            }
            return LResult;
        }
    }
}
