/*
 * Turns an embedded resource stream into a byte array, decrypting it and inflating it as the flags
 * in its first byte say. The work goes through two shared static MemoryStreams, so Transform holds
 * a lock for its whole run. GetPublicKeyToken supplies a fallback DES key taken from the
 * assembly's display name.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Security.Cryptography;

namespace A
{
    internal class ResourceDecoder
    {
        private static readonly object _syncRoot = new object();
        /// <summary>
        /// These buffers are shared by every call and are guarded by _syncRoot; each use resets
        /// Position to 0 before writing.
        /// </summary>
        private static readonly MemoryStream _decrypted = new MemoryStream(0);
        private static readonly MemoryStream _inflated = new MemoryStream(0);

        // Returns the public key token of the assembly, or null when it has none.
        private static byte[] GetPublicKeyToken(Assembly assembly)
        {
            try
            {
                string fullName = assembly.FullName;
                int index = fullName.IndexOf("PublicKeyToken=");
                if (index < 0)
                {
                    index = fullName.IndexOf("publickeytoken=");
                }
                if (index < 0)
                {
                    return null;
                }
                // 15 is the length of "PublicKeyToken=", so index now points at the first
                // character of the token.
                index += 15;
                // A token written as null begins with n or N and gives no key.
                if (fullName[index] == 'n' || fullName[index] == 'N')
                {
                    return null;
                }
                // Takes 16 hex digits (8 bytes) and parses them as one 64-bit number. On a
                // little-endian machine GetBytes returns them low byte first, so the reverse puts
                // them back in digit order: "0102030405060708" becomes bytes 01 through 08. Any
                // index or parse error falls to the catch and returns null.
                string token = fullName.Substring(index, 16);
                long value = long.Parse(token, NumberStyles.HexNumber);
                byte[] bytes = BitConverter.GetBytes(value);
                Array.Reverse(bytes);
                return bytes;
            }
            catch
            {
            }
            return null;
        }

        // Reads a resource whose first byte holds flags: 2 = DES encrypted, 8 = deflate compressed.
        internal static byte[] Transform(Stream input)
        {
            lock (_syncRoot)
            {
                Stream source = input;
                MemoryStream result = null;
                // Only one byte is read. A -1 at end of stream becomes 0xFFFF, which sets every
                // flag.
                ushort flags = (ushort)input.ReadByte();

                if ((flags & 2) != 0)
                {
                    DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                    byte[] iv = new byte[8];
                    // When the data is encrypted, the flag byte is followed by an 8-byte IV, then
                    // an 8-byte key, then the ciphertext up to the end of the stream.
                    input.Read(iv, 0, 8);
                    des.IV = iv;

                    byte[] key = new byte[8];
                    input.Read(key, 0, 8);
                    bool keyEmpty = true;
                    foreach (byte b in key)
                    {
                        if (b != 0)
                        {
                            keyEmpty = false;
                            break;
                        }
                    }
                    // When the key bytes in the stream are all zero, the key comes from the
                    // assembly's public key token instead.
                    if (keyEmpty)
                    {
                        key = GetPublicKeyToken(Assembly.GetExecutingAssembly());
                    }
                    des.Key = key;

                    _decrypted.Position = 0;
                    ICryptoTransform transform = des.CreateDecryptor();
                    int blockSize = transform.InputBlockSize;
                    byte[] outBlock = new byte[transform.OutputBlockSize];
                    byte[] inBlock = new byte[transform.InputBlockSize];
                    int pos = (int)input.Position;
                    // Sends whole blocks through TransformBlock while more than one block is left,
                    // and keeps the last 1 to blockSize bytes for TransformFinalBlock, which
                    // removes the padding. For example, with 8-byte blocks and 24 bytes left, two
                    // blocks go through the loop and the final 8 bytes go to the final call.
                    while (pos + blockSize < input.Length)
                    {
                        input.Read(inBlock, 0, blockSize);
                        int written = transform.TransformBlock(inBlock, 0, blockSize, outBlock, 0);
                        _decrypted.Write(outBlock, 0, written);
                        pos += blockSize;
                    }
                    input.Read(inBlock, 0, (int)(input.Length - pos));
                    byte[] finalBlock = transform.TransformFinalBlock(inBlock, 0, (int)(input.Length - pos));
                    _decrypted.Write(finalBlock, 0, finalBlock.Length);

                    // If inflation is also flagged, it reads the decrypted bytes instead of the
                    // raw input.
                    source = _decrypted;
                    source.Position = 0;
                    result = _decrypted;
                }

                if ((flags & 8) != 0)
                {
                    try
                    {
                        _inflated.Position = 0;
                        // Reads in 1000-byte chunks and stops after the first chunk that comes
                        // back short.
                        DeflateStream inflater = new DeflateStream(source, CompressionMode.Decompress);
                        int chunkSize = 1000;
                        byte[] chunk = new byte[chunkSize];
                        int read;
                        do
                        {
                            read = inflater.Read(chunk, 0, chunkSize);
                            if (read > 0)
                            {
                                _inflated.Write(chunk, 0, read);
                            }
                        } while (read >= chunkSize);
                        result = _inflated;
                    }
                    catch (Exception)
                    {
                    }
                }

                // A decode or inflate error that the catch swallows leaves result as the decrypted
                // buffer, or as null.
                if (result != null)
                {
                    return result.ToArray();
                }

                // When neither flag set a result, this returns the raw bytes that remain after the
                // flag byte.
                byte[] raw = new byte[input.Length - input.Position];
                input.Read(raw, 0, raw.Length);
                return raw;
            }
        }
    }
}
