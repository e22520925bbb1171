/*
 * Unpacks a resource stream whose first byte is a flag set. Bit 0x2 marks DES-encrypted content,
 * preceded by an 8-byte IV and an 8-byte key, and bit 0x8 marks deflate-compressed content. H
 * decrypts first and then inflates, each into a shared static MemoryStream, and returns the final
 * bytes as a new array. The lock on syncRoot keeps concurrent calls from interleaving on those
 * streams. With neither flag set, the rest of the stream is returned as read.
 */
namespace A {
	using System;
	using System.IO;
	using System.Security.Cryptography;
	using System.IO.Compression;
	using System.Reflection;
	
	internal class TFB {
		/// <summary>
		/// Scratch streams shared by every call to H and touched only inside its lock.
		/// </summary>
		private static readonly MemoryStream decrypted, inflated;
		private static readonly object syncRoot;
		private static readonly int decryptCapacity, inflateCapacity;
		
		static TFB () {
			decrypted = null;
			inflated = null;
			decryptCapacity = int.MaxValue;
			inflateCapacity = int.MinValue;
			decrypted = new MemoryStream(0);
			inflated = new MemoryStream(0);
			syncRoot = new object();
		}
	
		/// <summary>
		/// Reads the public key token from the assembly's display name, where "PublicKeyToken=" is
		/// followed by 16 hex digits or by "null". Returns 8 bytes in the order the digits appear.
		/// Returns null when the token is absent or null, and also when any step throws, since the
		/// catch swallows every error.
		/// </summary>
		private static byte[] GetPublicKeyToken (Assembly assembly) {
			try {
				string full = assembly.FullName;
				int pkt_start = full.IndexOf("PublicKeyToken=");
				if (pkt_start < 0) {
					pkt_start = full.IndexOf("publickeytoken=");
				}
				if (pkt_start < 0)
					return null;
				// 15 is the length of "PublicKeyToken=", so pkt_start now points at the first hex
				// digit or at the "n" of "null".
				pkt_start += 15;
				if (full[pkt_start] == 'n' || full[pkt_start] == 'N')
					return null;
				string str = full.Substring(pkt_start, 16);
				long num = long.Parse(str, System.Globalization.NumberStyles.HexNumber);
				byte[] bytes = BitConverter.GetBytes(num);
				// BitConverter follows machine byte order. On little-endian machines the reverse
				// restores digit order, so a token beginning 0a1b yields bytes 0x0A, 0x1B first.
				Array.Reverse(bytes);
				return bytes;
			}
			catch { }
			return null;
		}
	
		/// <summary>
		/// Consumes the input from its current position. The flag byte is read first, so the stream
		/// must be positioned at the header.
		/// </summary>
		internal static byte[] H (Stream input) {
			lock (syncRoot) {
				Stream rdr = input;
				MemoryStream ms = null;
				ushort flags = (ushort) input.ReadByte();
				if ((flags & 0x2) != 0) {
					DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
					// file is encrypted
					byte[] iv = new byte[8];
					// The IV comes first and then the key, 8 bytes each, which are the DES block
					// and key sizes.
					input.Read(iv, 0, 8);
					provider.IV = iv;
					byte[] key = new byte[8];
					int info_read = input.Read(key, 0, 8);
					bool is_empty = true;
					foreach (byte b in key)
						if (b != 0) {
							is_empty = false;
							break;
						}
					if (is_empty)
						key = GetPublicKeyToken(Assembly.GetExecutingAssembly());
					provider.Key = key;
	
					if (decrypted == null) {
						if (decryptCapacity == int.MaxValue)
							decrypted.Capacity = (int) input.Length;
						else
							decrypted.Capacity = decryptCapacity;
					}
					// Rewinding lets the shared stream be overwritten from its start.
					decrypted.Position = 0;
	
					ICryptoTransform dec = provider.CreateDecryptor();
					// Whole blocks go through TransformBlock while more than one block remains, so
					// the last block, with its padding, goes to TransformFinalBlock. With a
					// 17-byte header and 24 bytes of ciphertext, two blocks are handled in the
					// loop and the last 8 bytes in the final call.
					int block_size = dec.InputBlockSize;
					byte[] out_block = new byte[dec.OutputBlockSize];
					byte[] input_block = new byte[dec.InputBlockSize];
					int pos = (int) input.Position;
					while (pos + block_size < input.Length) {
						int read_bytes = input.Read(input_block, 0, block_size);
						int out_len = dec.TransformBlock(input_block, 0, block_size, out_block, 0);
						// out_len is written rather than the block size, since a padded decryptor
						// can hold a block back until the final call.
						decrypted.Write(out_block, 0, out_len);
						pos += block_size;
					}
					int residue_bytes = input.Read(input_block, 0, (int) (input.Length - pos));
					byte[] final_block = dec.TransformFinalBlock(input_block, 0, (int) (input.Length - pos));
					decrypted.Write(final_block, 0, final_block.Length);
					// Any inflation step then reads the decrypted bytes from their start instead
					// of the raw input.
					rdr = decrypted;
					rdr.Position = 0;
					ms = decrypted;
				}
	
				// Inflates whatever rdr holds, either the raw input after the header or the
				// decrypted data. If this throws, the exception is swallowed and ms keeps its
				// earlier value.
				if ((flags & 0x0008) != 0)
					try {
						if (inflated == null) {
							if (inflateCapacity == int.MinValue)
								inflated.Capacity = (int) rdr.Length * 2;
							else
								inflated.Capacity = inflateCapacity;
						}
						inflated.Position = 0;
	
						// DeflateStream expects raw deflate data, with no zlib or gzip header.
						DeflateStream def_strm = new DeflateStream(rdr, CompressionMode.Decompress);
						int count = 1000, read_count;
						byte[] tmp_buf = new byte[count];
						// Copies in 1000-byte chunks and stops after the first read that returns
						// fewer bytes than the buffer holds.
						do {
							read_count = def_strm.Read(tmp_buf, 0, count);
							if (read_count > 0)
								inflated.Write(tmp_buf, 0, read_count);
						}
						while (read_count >= count);
						// Inflated bytes take precedence over decrypted bytes as the result.
						ms = inflated;
					}
					catch
					{}
	
				// ToArray returns a fresh copy, so callers never hold the shared stream's buffer.
				if (ms != null)
					return ms.ToArray();
	
				// With ms still null, the bytes from the input's current position to its end are
				// returned.
				byte[] bytes = new byte[input.Length - input.Position];
				input.Read(bytes, 0, bytes.Length);
				return bytes;
			}
		}
	}
}
