using System;

namespace Bribevik.xfnlnet
{
	/// <summary>
	/// Compresses and uncompresses runs of spaces and zeros in message data.
	/// </summary>
	public sealed class SynCompress
	{
		const byte CP_SPC =	(byte)0xfd;
		const byte CP_ZRO =	(byte)0xfe;
		const byte CP_ESC =	(byte)0xff;
				
		const int  MAXDUPLEN = 253;
		const int  MAXALLOC = 500;
		const byte SPACE = (byte)' ';
		const byte ZERO = (byte)'0';
		
		byte[] dstAry;
		int dstPos;
		
		public SynCompress()
		{
            dstAry = new byte[1000];
			dstPos = 0;
		}

		/// <summary>
		/// The first four source bytes are skipped and the first four output bytes hold the
		/// compressed length, low byte first; dstLength counts those four bytes.
		/// </summary>
		public byte[] compress(byte[] src, ref int dstLength)
		{
			try
			{
				//Call the compress logic
				xfpl_Compress(src);

				dstLength = dstPos;
				if (dstAry.Length>=0)
				{
					{ // Header will be the length as a 4 byte int
						char tmp;
						for (int i=0; i<4; i++)
						{
							// Example: a length of 300 gives header bytes 0x2C, 0x01, 0x00, 0x00.
							tmp = (char)((dstLength >> (i*8)) & 0xff);
							dstAry[i]=(byte) tmp;
						}
					}
				}
				// The returned buffer is larger than the data; only the first dstLength bytes are
				// meaningful, and the same buffer is reused on the next call.
				return dstAry;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// No header is stripped here; every source byte is decoded and dstLength is the expanded
		/// byte count.
		/// </summary>
		public byte[] uncompress(byte[] src, ref int dstLength)
		{
			try
			{
				// uncompress the data
				xfpl_UnCompress(src);
	
				dstLength = dstPos;
				return dstAry;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

//***************************************************
// xfpl_Compress function
		 private void destSize(int size)
		 {
		     // The buffer only ever grows, so it is reused across calls.
		     if(size> dstAry.Length)
		     {
			    dstAry=new byte[size];
		     }			
		 }
		 
		 private byte[] destSizeAndCopy(int size)
		 {
			byte[] tmp=new byte[size];
			Array.Copy(dstAry,tmp,dstAry.Length); 
			return tmp;
		 }
		 
		 /// <summary>
		 /// Output starts at offset 4 so the header can be written afterwards.
		 /// </summary>
		 void xfpl_Compress(byte[] srcAry)
		 {
		     int srclen=srcAry.Length;
		     int i=4;
		     int j=0;
		     
		     byte chr;
		     byte dup;
		     Int32 dupval=0;
		     
		     destSize(srclen+MAXALLOC);
		     dstPos=4;
		     for(int k=0;k<4;k++)
		     {
		      dstAry[k]=ZERO;
		     }
		     while(i<srclen)
		     {
		      chr=srcAry[i];
	
		      // Keeps at least five free bytes, enough for the largest single step, which writes
		      // two bytes.
		      if(dstPos>=dstAry.Length-5)
		      {
			 dstAry=destSizeAndCopy(dstAry.Length+MAXALLOC);
		      }
		      
		      switch (chr)
		      {
			case SPACE:
			case ZERO:
				//Not a dup, but a character we compress so fall through to check for dups
				break;
			default:
				//Not a durable char, take precess and continue to process buffer
				if (chr<MAXDUPLEN)
				{
					//process the character
					dstAry[dstPos]=chr;
					dstPos++;
					i++;
					continue;
				}
				else
				{
					//This could be an ESCape sequence
					//Fall through to check which to handle
					break;
				}
		      }

		      
		      //Check for a special character (if so, slam in as the dup char followed by an ESC)
		      if (chr>=MAXDUPLEN)
		      {
			// Bytes 253 and above clash with the markers; 0xFD and 0xFE are followed by 0xFF so
			// the decoder reads them as literals, and 0xFF is copied alone.
			dstAry[dstPos]=chr;
			dstPos++;
			
			//Special handling for FF (written as is, without an ESC)
			if (chr!=CP_ESC)
			{
			  dstAry[dstPos]=CP_ESC;
			  dstPos++;
			}
			i++;
		      }
		      else
		      {
			      //Process as a dup space or zero character, Count the instances of space or zero in the text
			      
			      dup=chr;

			      dupval=0;
			      j=i;
			      j++; // Start with the next char to count
			      for (;j<srclen;j++)
			      {
				      chr=srcAry[j];
				      if (!(dup==chr))
				      {
						break;
				      }
					  dupval++;
	      				// Caps a run at 253 extra copies, so the count byte written below never
	      				// exceeds 254 and never reaches a marker value.
	      				if (dupval>=MAXDUPLEN)
						break;
			      } // for j

			      //When compressing 3 or more duplicate characters (where one of them is a Space or Zero)
			      //Change the char to CP_SPC or CP_ZRO and the following char to the number of duplicates, (change both instances to=dup)
			      if (dupval>=2)
			      {
				      //Add the dupInstruction.
				      if (dup==SPACE)
					      dstAry[dstPos]=(byte)CP_SPC;
				      else
					      dstAry[dstPos]=(byte)CP_ZRO;
				      
				      dstPos++;
				      dupval++; // + the character
				      dstAry[dstPos]=(byte)dupval;
				      dstPos++;
				      i=i+(int)dupval;
			      }	
			      else
			      {
					// too short to be a compressible SPC or ZRO strings
					if (dup==SPACE)
						dstAry[dstPos]=SPACE;
					else
						dstAry[dstPos]=ZERO;	
					
					dstPos++;
					i++;
			      }
		      } 
		      
		     } // for i
		 }
		 
//***************************************************
		 //xfpl_UnCompress
		 void xfpl_UnCompress(byte[] srcAry)
		 {
		     // Decoding happens in two passes: the first sizes the output buffer, the second fills
		     // it.
		     int srclen=srcAry.Length;
		     int i=0;
		     int j=0;

		     int reqLen= srcAry.Length;
		     int allocLen=0;
		     int valdup=0;

		     
		     byte chr;
		     byte dup;
			 byte swap;
		     
		     dstPos=0;

			 //Pre-Evaluate to pre-allocate space to minimize realloc
			 for (int k=0; k<srclen; k++)
			 {
				 chr=srcAry[k];
				 if ((chr==CP_SPC) || (chr==CP_ZRO) )
				 {
					 // A marker as the last byte has no count, so the data is rejected.
					 if (k+1 >= srclen)
						 throw new XFException("Compressed data ends inside a repeat sequence", "xfpl_UnCompress");
					 swap=srcAry[k+1];
					 if (swap==CP_ESC)
						 allocLen++;
					 else
					 {
						 valdup=swap;
						 allocLen+=valdup;
						 k++;
					 }
				 }
				 else
				 {
					allocLen++;
				 }
			 } // for

			 if (allocLen > dstAry.Length)
		    	destSize(allocLen);	
		
			while(i<srclen)
			  {
				  chr=srcAry[i];
				  if ((chr == CP_SPC) || (chr == CP_ZRO) )
				  {
					
					  dup=chr;	  
					  valdup=0;
					  i++;
					  if (i >= srclen)
						  throw new XFException("Compressed data ends inside a repeat sequence", "xfpl_UnCompress");
					  swap=srcAry[i];
					  i++;
					
					  if (swap==CP_ESC)
					  {
						  //Just the special dup char, so process as such
						  dstAry[dstPos]=dup;
						  dstPos++;
						  continue;
					  }
					  
					  valdup=swap;
					  // A byte is never negative in C#, so this adjustment never applies.
					  if (valdup<0)
								valdup+=256;

					  if ((dup==CP_SPC))
					  {
						swap=SPACE;
					  }
						else
						{
							swap=ZERO;
						
						}
						// Guards the run copy against a count larger than the space reserved by
						// the first pass.
						if (dstPos+valdup > dstAry.Length)
							throw new XFException("Compressed data expands past its buffer", "xfpl_UnCompress");
						for (j=0; j<valdup; j++)
						{
							dstAry[dstPos]=swap;
							dstPos++;
						}	
					  }
				  else
				  {
					  //otherwise just copy it over
					  dstAry[dstPos]=chr;
						i++;
						dstPos++;
				  }

			  } // while
		 }	





	}
}
