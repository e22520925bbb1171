/*
 * Turns a stored resource stream into bytes. A leading flag byte selects optional DES decryption,
 * then optional Deflate decompression, in that order, with the decrypted output feeding the
 * decompressor. Both stages write into static reusable memory streams, so Decode runs entirely
 * under a static lock and returns a copy.
 */
using System;
using System.Reflection;
using System.Security.Cryptography;
using System.IO;
using System.IO.Compression;
using System.Globalization;

namespace ImageGear.Formats.Internal {
  /// <summary>Decodes internally stored data that may be encrypted and compressed.</summary>
  internal class ResourceDecoder {
    /// <summary>
    /// Guards the shared static buffers for the whole of each Decode call.
    /// </summary>
    private static  readonly   object	SyncRoot;						        // interlocking object

		private static  readonly   int		DecryptCapacity		= Int32.MaxValue;
    private static  readonly   int		DecompressCapacity		= Int32.MinValue;
		private static  readonly   MemoryStream	DecryptBuffer		= null;
		private static  readonly   MemoryStream	DecompressBuffer		= null;

    /// <summary>ResourceDecoder static constructor.</summary>
    static ResourceDecoder() {
			DecryptBuffer		= new MemoryStream(0);
			DecompressBuffer		= new MemoryStream(0);
      SyncRoot  = new object();
    }

    /// <summary>
    /// Returns the text before the first comma of the full name, e.g. Foo from "Foo,
    /// Culture=neutral".
    /// </summary>
    private static string GetAssemblyName(Assembly assembly) {
      string name = assembly.FullName;
      int    index = name.IndexOf(',');
      if(index >= 0)
        name = name.Substring(0, index);
      return name;
    }

    /// <summary>
    /// Parses the 16 hex digits after the token prefix into 8 bytes in text order on a
    /// little-endian machine, e.g. 0011223344556677 gives 00 11 … 77; returns null when the token
    /// is absent, reads as null or fails to parse.
    /// </summary>
    private static byte[] GetPublicKeyToken(Assembly assembly) {
      try {
        string name = assembly.FullName;
        int    index = name.IndexOf("PublicKeyToken=");
        if(index < 0)
          index = name.IndexOf("publickeytoken=");

        if(index < 0) {
          return null;
        }
        // Skips the 15 characters of "PublicKeyToken=".
        index += 15;
        if(name[index] == 'n' || name[index] == 'N')
          return null;

        string tokenText = name.Substring(index, 16);
        long   tokenValue = Int64.Parse(tokenText, NumberStyles.HexNumber);
        byte[] token = BitConverter.GetBytes(tokenValue);
        Array.Reverse(token);
        return token;
      } catch(Exception) {}
      return null;
    }

    /// <summary>
    /// Expects the stream at its flag byte; when the value-2 bit is set, an 8-byte IV and an 8-byte
    /// key follow, then ciphertext to the end.
    /// </summary>
    internal static byte[] Decode(Stream mainStream) {
      lock(SyncRoot) {
        Stream	ms		= mainStream;
        MemoryStream	result		= null;
        ushort	type	= (ushort) mainStream.ReadByte();
				
				if((type & 2) != 0) {
	        DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
	        // initial value
	        byte[] iv = new byte[8];
	        mainStream.Read(iv, 0, 8);
	        provider.IV = iv;
	
	        byte[] key = new byte[8];
	        Int32 cnt = mainStream.Read(key, 0, 8);
	        bool empty = true;
	        foreach(byte b in key) {
	          if(b != 0) {
	            empty = false;
	            break;
	          }
	        }
	        // An all-zero stored key is replaced by the executing assembly's public key token.
	        if(empty) {
	          key = GetPublicKeyToken(Assembly.GetExecutingAssembly());
	        }
	        provider.Key = key;

					if(DecryptBuffer == null) {
						if(DecryptCapacity == Int32.MaxValue)
							DecryptBuffer.Capacity = (Int32) mainStream.Length;
						else
							DecryptBuffer.Capacity = DecryptCapacity;
					}
					// Clears output left in the shared buffer by an earlier call.
					DecryptBuffer.Position = 0;
					DecryptBuffer.SetLength(0);
					
          ICryptoTransform transform = provider.CreateDecryptor();
          Int32 inBlockSize = transform.InputBlockSize;
          Int32 outBlockSize = transform.OutputBlockSize;
          byte[] outData = new byte[transform.OutputBlockSize];
          byte[] inData = new byte[transform.InputBlockSize];
          Int32 pos = (Int32) mainStream.Position;
          // Stops while bytes remain so TransformFinalBlock gets the last block and strips
          // padding; e.g. with 24 bytes of 8-byte blocks, two pass here and the last 8 go to the
          // final call.
          for(; pos + inBlockSize < mainStream.Length; pos += inBlockSize) {
            Int32 x = mainStream.Read(inData, 0, inBlockSize);
            Int32 y = transform.TransformBlock(inData, 0, inBlockSize, outData, 0);
            DecryptBuffer.Write(outData, 0, y);
          }
          Int32 n = mainStream.Read(inData, 0, (Int32) (mainStream.Length - pos));
          byte[] outData2 = transform.TransformFinalBlock(inData, 0,
            (Int32) (mainStream.Length - pos));
          DecryptBuffer.Write(outData2, 0, outData2.Length);
          // Rewinds so decompression reads the decrypted data from its start.
          ms = DecryptBuffer;
          ms.Position = 0;
          result = DecryptBuffer;
        }

				// is data zipped?
        if((type & 8) != 0) {
          // A failure here is swallowed, leaving the decrypted data as the result, or null if
          // nothing was decrypted.
          try {
						if(DecompressBuffer == null) {
              if(DecompressCapacity == Int32.MinValue)
  							DecompressBuffer.Capacity = (Int32) ms.Length * 2;
  						else
  							DecompressBuffer.Capacity = DecompressCapacity;
            }
						DecompressBuffer.Position = 0;
						DecompressBuffer.SetLength(0);

						DeflateStream dstream = new DeflateStream(ms, CompressionMode.Decompress);
						const Int32 BUFLEN = 1000;
						byte[] data = new byte[BUFLEN];
						Int32 x;
						do {
							x = dstream.Read(data, 0, BUFLEN);
							if(x > 0)
								DecompressBuffer.Write(data, 0, x);
						} while(x >= BUFLEN);

            result = DecompressBuffer;
          } catch(Exception) {}
        }
        // ToArray copies, so the returned array survives reuse of the shared buffer.
        if(result != null) {
					return result.ToArray();
				} else {
          // When neither stage produced output, the bytes after the flag are returned unchanged.
          byte[] data = new byte[mainStream.Length - mainStream.Position];
          mainStream.Read(data, 0, data.Length);
          return data;
				}
      }
    }
  } // ResourceDecoder
}
