using System;

namespace A {
    /// <summary>
    /// Computes MD5 hashes. The result of a hash is stored into 16 bytes.
    /// </summary>

	//Reference: http://en.wikipedia.org/wiki/MD5 Pseudocode section
	internal class Md5 {
        /// <summary>
        /// Sine Table of values.
        /// </summary>

		static readonly uint[] SineTable = { 
            0xD76AA478, 0xE8C7B756, 0x242070DB, 0xC1BDCEEE,
            0xF57C0FAF, 0x4787C62A, 0xA8304613, 0xFD469501,
            0x698098D8, 0x8B44F7AF, 0xFFFF5BB1, 0x895CD7BE,
            0x6B901122, 0xFD987193, 0xA679438E, 0x49B40821,
            0xF61E2562, 0xC040B340, 0x265E5A51, 0xE9B6C7AA,
            0xD62F105D, 0x02441453, 0xD8A1E681, 0xE7D3FBC8,
            0x21E1CDE6, 0xC33707D6, 0xF4D50D87, 0x455A14ED,
            0xA9E3E905, 0xFCEFA3F8, 0x676F02D9, 0x8D2A4C8A,
            0xFFFA3942, 0x8771F681, 0x6D9D6122, 0xFDE5380C,
            0xA4BEEA44, 0x4BDECFA9, 0xF6BB4B60, 0xBEBFBC70,
            0x289B7EC6, 0xEAA127FA, 0xD4EF3085, 0x04881D05,
            0xD9D4D039, 0xE6DB99E5, 0x1FA27CF8, 0xC4AC5665,
            0xF4292244, 0x432AFF97, 0xAB9423A7, 0xFC93A039,
            0x655B59C3, 0x8F0CCC92, 0xFFEFF47D, 0x85845DD1,
            0x6FA87E4F, 0xFE2CE6E0, 0xA3014314, 0x4E0811A1,
            0xF7537E82, 0xBD3AF235, 0x2AD7D2BB, 0xEB86D391
        };

        /// <summary>
        /// Performs MD5 Hash on bytes array 
        /// </summary>
        internal static byte[] Hash ( byte[] message ) {
            // Pad Message
            byte[] paddedMessage = Pad ( message );
            // Initialize variables
            uint[] md5Context = new uint[] { 0x67452301, 0xefcdab89, 0x98badcfe, 0x10325476 };
            // Process Message in 16-Word Blocks
            for ( int i = 0; i < paddedMessage.Length / 64; i++ ) {
                // Build C-Style Memory array
                uint[] block = ToWords ( paddedMessage, 64 * i );
                // Process Block
                ProcessBlock ( block, md5Context );
            }
            // Build the output to a 16 byte array
            byte[] output = new byte[16];
            // Each state word is written low byte first, giving little-endian digest bytes.
            for ( int i = 0; i < 4; i++ ) {
                output[i * 4] = (byte)md5Context[i];
                output[i * 4 + 1] = (byte)( md5Context[i] >> 8 );
                output[i * 4 + 2] = (byte)( md5Context[i] >> 16 );
                output[i * 4 + 3] = (byte)( md5Context[i] >> 24 );
            }
            return output;
        }
        /// <summary>
        /// Pads an array to a length that is a multiple of 64 Bytes.
        /// </summary>
        static byte[] Pad ( byte[] message ) {
            // Compute length of padded message in bytes
            int length = ( ( message.Length + 72 ) & ~63 );
            // Create the padded string
            var paddedMessage = new byte[length];
            // Bytes after the 0x80 marker stay zero from allocation, so they serve as the padding.
            Array.Copy ( message, paddedMessage, message.Length );
            // Put a byte containing binary '1' after the message
            paddedMessage[message.Length] = 0x80;
            // Convert message length into bits
            UInt64 bitLength = (UInt64)message.Length * 8;
            // Put the length at the end
            for ( int i = 8; i > 0; i-- ) {
                // The 64-bit bit length fills the last 8 bytes, low byte first. Adding 72 in Pad
                // leaves room for the marker byte and this length. For example, a 55-byte message
                // pads to 64 bytes, and a 56-byte message pads to 128.
                paddedMessage[paddedMessage.Length - i] = (byte)bitLength;
                bitLength >>= 8;
            }
            // Return the padded message
            return paddedMessage;
        }
        /// <summary>
        /// Converts 64 byte blocks to 16 uint blocks for faster processing. 
        /// Assumes Little endian convention
        /// </summary>
        static uint[] ToWords ( byte[] message, int start ) {
            // 16 Words of 32 bit each in Little Endian mode
            var memoryBlock = new uint[16];
            // Convert message to array of words in memory
            uint i = 0;
            // j advances four bytes per word, so the 16 words cover exactly one 64-byte block.
            uint j = 0;
            while ( i < 16 ) {
                // Words are assembled little-endian, regardless of the machine's byte order.
                memoryBlock[i] = message[start + j]
                               | ( (uint)message[start + j + 1] << 8 )
                               | ( (uint)message[start + j + 2] << 16 )
                               | ( (uint)message[start + j + 3] << 24 );
                i++; j += 4;
            }
            return memoryBlock;
        }
        /// <summary>
        /// Because there are 64 steps, the loop has been unrolled ( its still in order though).
        /// State carries md5Context data, the initial values which are set in md5Context variable from Hash
        /// </summary>
        static void ProcessBlock ( uint[] memoryBlock, uint[] md5Context) {
            // Temporarily - store current state array values in internal variables
            uint A = md5Context[0];
            // The working copies are updated round by round. The context changes only at the end,
            // by addition.
            uint B = md5Context[1];
            uint C = md5Context[2];
            uint D = md5Context[3];
            // 64 Steps - Round 1 - 16 Steps [F(x) roll]
            RoundF ( memoryBlock, ref A, B, C, D, 0, 7,  1 );
            RoundF ( memoryBlock, ref D, A, B, C, 1, 12, 2 );
            RoundF ( memoryBlock, ref C, D, A, B, 2, 17, 3 );
            RoundF ( memoryBlock, ref B, C, D, A, 3, 22, 4 );
            RoundF ( memoryBlock, ref A, B, C, D, 4, 7,  5 );
            RoundF ( memoryBlock, ref D, A, B, C, 5, 12, 6 );
            RoundF ( memoryBlock, ref C, D, A, B, 6, 17, 7 );
            RoundF ( memoryBlock, ref B, C, D, A, 7, 22, 8 );
            RoundF ( memoryBlock, ref A, B, C, D, 8, 7,  9 );
            RoundF ( memoryBlock, ref D, A, B, C, 9, 12, 10 );
            RoundF ( memoryBlock, ref C, D, A, B, 10, 17, 11 );
            RoundF ( memoryBlock, ref B, C, D, A, 11, 22, 12 );
            RoundF ( memoryBlock, ref A, B, C, D, 12, 7,  13 );
            RoundF ( memoryBlock, ref D, A, B, C, 13, 12, 14 );
            RoundF ( memoryBlock, ref C, D, A, B, 14, 17, 15 );
            RoundF ( memoryBlock, ref B, C, D, A, 15, 22, 16 );
            // 64 Steps - Round 2 - 16 Steps [G(x) roll]
            RoundG ( memoryBlock, ref A, B, C, D, 1, 5, 17 );
            RoundG ( memoryBlock, ref D, A, B, C, 6, 9, 18 );
            RoundG ( memoryBlock, ref C, D, A, B, 11, 14, 19 );
            RoundG ( memoryBlock, ref B, C, D, A, 0, 20, 20 );
            RoundG ( memoryBlock, ref A, B, C, D, 5, 5, 21 );
            RoundG ( memoryBlock, ref D, A, B, C, 10, 9, 22 );
            RoundG ( memoryBlock, ref C, D, A, B, 15, 14, 23 );
            RoundG ( memoryBlock, ref B, C, D, A, 4, 20, 24 );
            RoundG ( memoryBlock, ref A, B, C, D, 9, 5, 25 );
            RoundG ( memoryBlock, ref D, A, B, C, 14, 9, 26 );
            RoundG ( memoryBlock, ref C, D, A, B, 3, 14, 27 );
            RoundG ( memoryBlock, ref B, C, D, A, 8, 20, 28 );
            RoundG ( memoryBlock, ref A, B, C, D, 13, 5, 29 );
            RoundG ( memoryBlock, ref D, A, B, C, 2, 9, 30 );
            RoundG ( memoryBlock, ref C, D, A, B, 7, 14, 31 );
            RoundG ( memoryBlock, ref B, C, D, A, 12, 20, 32 );
            // 64 Steps - Round 3 - 16 Steps [H(x) roll]
            RoundH ( memoryBlock, ref A, B, C, D, 5, 4, 33 );
            RoundH ( memoryBlock, ref D, A, B, C, 8, 11, 34 );
            RoundH ( memoryBlock, ref C, D, A, B, 11, 16, 35 );
            RoundH ( memoryBlock, ref B, C, D, A, 14, 23, 36 );
            RoundH ( memoryBlock, ref A, B, C, D, 1, 4, 37 );
            RoundH ( memoryBlock, ref D, A, B, C, 4, 11, 38 );
            RoundH ( memoryBlock, ref C, D, A, B, 7, 16, 39 );
            RoundH ( memoryBlock, ref B, C, D, A, 10, 23, 40 );
            RoundH ( memoryBlock, ref A, B, C, D, 13, 4, 41 );
            RoundH ( memoryBlock, ref D, A, B, C, 0, 11, 42 );
            RoundH ( memoryBlock, ref C, D, A, B, 3, 16, 43 );
            RoundH ( memoryBlock, ref B, C, D, A, 6, 23, 44 );
            RoundH ( memoryBlock, ref A, B, C, D, 9, 4, 45 );
            RoundH ( memoryBlock, ref D, A, B, C, 12, 11, 46 );
            RoundH ( memoryBlock, ref C, D, A, B, 15, 16, 47 );
            RoundH ( memoryBlock, ref B, C, D, A, 2, 23, 48 );
            // 64 Steps - Round 4 - 16 Steps [I(x) roll]
            RoundI ( memoryBlock, ref A, B, C, D, 0, 6, 49 );
            RoundI ( memoryBlock, ref D, A, B, C, 7, 10, 50 );
            RoundI ( memoryBlock, ref C, D, A, B, 14, 15, 51 );
            RoundI ( memoryBlock, ref B, C, D, A, 5, 21, 52 );
            RoundI ( memoryBlock, ref A, B, C, D, 12, 6, 53 );
            RoundI ( memoryBlock, ref D, A, B, C, 3, 10, 54 );
            RoundI ( memoryBlock, ref C, D, A, B, 10, 15, 55 );
            RoundI ( memoryBlock, ref B, C, D, A, 1, 21, 56 );
            RoundI ( memoryBlock, ref A, B, C, D, 8, 6, 57 );
            RoundI ( memoryBlock, ref D, A, B, C, 15, 10, 58 );
            RoundI ( memoryBlock, ref C, D, A, B, 6, 15, 59 );
            RoundI ( memoryBlock, ref B, C, D, A, 13, 21, 60 );
            RoundI ( memoryBlock, ref A, B, C, D, 4, 6, 61 );
            RoundI ( memoryBlock, ref D, A, B, C, 11, 10, 62 );
            RoundI ( memoryBlock, ref C, D, A, B, 2, 15, 63 );
            RoundI ( memoryBlock, ref B, C, D, A, 9, 21, 64 );
            // Increment State Array Values
            md5Context[0] += A; 
            // The uint additions wrap modulo 2^32, as the algorithm requires; this code is not
            // compiled as checked.
            md5Context[1] += B; 
            md5Context[2] += C; 
            md5Context[3] += D;
        }
        /// <summary>
        /// Like bit shift but circular
        /// </summary>
        static uint RotateLeft( uint number, int shift ) {
            // A shift of 0 would make the right shift 32, which C# masks to 0. The schedule only
            // uses shifts from 4 to 23.
            return ( number << shift ) | ( number >> ( 32 - shift ) );
        }
        static void RoundF ( uint[] memory, ref uint A, uint B, uint C, uint D, uint w, int s, int i ) {
            // The constant index is 1-based, so the table is read at i - 1.
            A = B + RotateLeft ( A + ( ( B & C ) | ( ~B & D ) ) + memory[w] + SineTable[i-1], s );
        }
        static void RoundG( uint[] memory, ref uint A, uint B, uint C, uint D, uint w, int s, int i ) {
            A = B + RotateLeft ( A + ( ( B & D ) | ( C & ~D ) ) + memory[w] + SineTable[i-1], s );
        }
        static void RoundH( uint[] memory, ref uint A, uint B, uint C, uint D, uint w, int s, int i ) {
            A = B + RotateLeft ( A + ( B ^ C ^ D ) + memory[w] + SineTable[i-1], s );
        }
        static void RoundI( uint[] memory, ref uint A, uint B, uint C, uint D, uint w, int s, int i ) {
            A = B + RotateLeft ( A + ( C ^ ( B | ~D ) ) + memory[w] + SineTable[i-1], s );
        }
    }
}
