using System;
using System.Runtime.InteropServices;

using ImageGear.Core;

namespace ImageGear.Formats.PDF.Forms
{
	/// <summary>
	/// Represents the ACROFORM field of the signature type. Use this class to create
	/// signature fields in PDF.
	/// </summary>
	public sealed class SignatureField : Field
	{
		#region PInvoke

		[DllImport( "igPDF25nu.dll",EntryPoint="CPDFSignatureAcroformField_GetSignature" )]
		static private extern System.IntPtr CPDFSignatureAcroformField_GetSignature(IntPtr signatureField);
		
		[DllImport( "igPDF25nu.dll",EntryPoint="CPDFSignatureAcroformField_SetSignature" )]
		static private extern void CPDFSignatureAcroformField_SetSignature(IntPtr signatureField,
			IntPtr signature);

		#endregion


		///////////////////////////////////////////////////////////
		// constructor

		internal SignatureField(IntPtr subtype, ImGearPDFDocument owner) : base(subtype, owner)
		{
		}
		
		
		///////////////////////////////////////////////////////////
		// public properties

		/// <summary>
		/// Gets or sets the <see cref="Signature"/> object of the field.
		/// </summary>
		public Signatures.Signature Signature
		{
			get
			{
				try
				{
					IntPtr handle = CPDFSignatureAcroformField_GetSignature(S);
					// The native handle is mapped to the managed Signature object kept by the
					// document's signature collection.
					return ((Formats.PDF.Signatures.SignatureCollection)YB.Signatures).GetSignatureObject( handle );
				}
				catch(Exception ex)
				{
					AR(ex);
					return null;
				}
			}
			set
			{
				try
				{
					var signatures = (Formats.PDF.Signatures.SignatureCollection)YB.Signatures;
					// The current native signature is read first so that assigning the same object
					// again does nothing.
					IntPtr oldSignatureHandle = CPDFSignatureAcroformField_GetSignature(S);
					// Assigning null clears the field by passing a zero handle.
					IntPtr signatureHandle = value==null ? IntPtr.Zero : value.S;
					if (oldSignatureHandle == signatureHandle)
						return;
					// A signature already registered in the collection belongs to another field,
					// so sharing it is rejected as an invalid argument.
					if ( signatures.ValidSignatureObjectExists(signatureHandle) )
						ImGearException.ThrowError( ImGearErrorCodes.InvalidArgument,
							"Attempt to share signature object between different signature fields" );
					// The old managed wrapper is released before the native field is pointed at
					// the new handle.
					signatures.ReleaseSignatureObject(oldSignatureHandle);
					CPDFSignatureAcroformField_SetSignature( S, signatureHandle );
					// Only a non-null signature is registered, so clearing the field leaves
					// nothing behind in the collection.
					if (value!=null)
						signatures.SetSignatureObject(value);
				}
				catch(Exception ex)
				{
					AR(ex);
				}
			}
		}

		//![CPDFSignatureAcroformFields_GetSetSignatureValue]
		//![CPDFSignatureAcroformFields_GetSetSignatureValueParam]
		/// <summary>
		/// Signature fields hold no values: the getter always returns an empty
		/// array and setting values is not supported.
		/// </summary>
		/// <exception cref="InvalidOperationException">On every attempt to set the values.</exception>
		//![CPDFSignatureAcroformFields_GetSetSignatureValueParam]
		public override string[] Values
		{
			//![get]
			get
			{
				// Returns a fresh empty array on each call, so Value-style helpers see no entries.
				return new string[0];
			}
			//![get]
			//![set]
			set
			{
				// Assigning values always throws, which also applies to inherited members that set
				// Values.
				throw new InvalidOperationException();
			}
			//![set]
		}
		//![CPDFSignatureAcroformFields_GetSetSignatureValue]
	}
}
