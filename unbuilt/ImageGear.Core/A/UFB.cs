/*
 * Loads a string table once from a manifest resource through TFB.H. B reads an entry at a byte
 * offset: a 1-, 2- or 4-byte big-endian length prefix, whose top bits give its size, followed by
 * that many bytes of UTF-16 text.
 */
namespace A {
	using System;
	using System.IO;
	using System.Reflection;
	using System.Text;
	
	internal class UFB {
		internal static readonly byte[] A;
		
		static UFB () {
			if (A == null) {
				// The resource name is stored base64-encoded and decoded as UTF-8 before the
				// lookup.
				string str = "SW1hZ2VHZWFyMjQuQ29yZUltYWdlR2VhcjI0LkNvcmU=";
				byte[] arr = Convert.FromBase64String(str);
				str = Encoding.UTF8.GetString(arr, 0, arr.Length);
                Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(str);
                A = TFB.H(stream);
			}
		}
	
		internal static string B (int str_ind) {
			int strLen = 0;
			// A clear top bit gives a 7-bit length in one byte. Top bits 10 give 14 bits over two
			// bytes, and 11 give 30 bits over four. For example, 0x81 0x04 gives (0x01 << 8) |
			// 0x04 = 260.
			if ((A[str_ind] & 0x80) == 0) {
				strLen = A[str_ind];
				str_ind++;
			}
			else if ((A[str_ind] & 0x40) == 0) {
				strLen = (A[str_ind] & ~0x80) << 8;
				strLen |= A[str_ind + 1];
				str_ind += 2;
			}
			else {
				strLen = (A[str_ind] & ~0xC0) << 24;
				strLen |= A[str_ind + 1] << 16;
				strLen |= A[str_ind + 2] << 8;
				strLen |= A[str_ind + 3];
				str_ind += 4;
			}
			if (strLen < 1)
				return string.Empty;
			
			// strLen counts bytes, so 260 bytes yield 130 characters. Interning makes repeated
			// lookups share one string instance.
			string str = Encoding.Unicode.GetString(A, str_ind, strLen);
			return string.Intern(str);
		}
	}
}
