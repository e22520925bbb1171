/*
 * Turns fixed-width reply data into a list of typed objects. The caller passes an ArrayList whose
 * first element is a template; its type, its class attribute size and its current array lengths
 * define each record. A constructor splits the raw data into record-sized strings. parseData then
 * creates one instance per record, walks its fields in reflection order while advancing a
 * character cursor, and converts each slice through convertInt or convertLong, checkNegative and
 * dataToValue. It recurses through subStructure for nested structures, appends each result to the
 * same list and finally removes the template.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Globalization;
namespace Bribevik.xfnlnet
{		
    internal class SynArrayList
    {
        /// <summary>
        /// Byte order for binary integers, shared by all instances. A value of 1 reads the first
        /// character as the most significant byte; any other value reads the last character first.
        /// </summary>
        static public int os_endian;
        /// <summary>
        /// The caller's list: on entry it holds the template at index 0, and after parseData it
        /// holds only parsed records.
        /// </summary>
        private ArrayList m_AL;
        private string m_rawData;
        private StructDescrip m_sd;
        /// <summary>
        /// Record-sized substrings of m_rawData, one per record, in input order.
        /// </summary>
        private ArrayList m_OneStruct;

        private object m_StructObj;
        private Type m_StructType;
        private int m_StructSize;
        /// <summary>
        /// Number of whole records, computed by integer division of the data length by the record
        /// size.
        /// </summary>
        private int m_ALCount;

        /// <summary>
        /// The record count truncates, so a trailing partial record is dropped: 250 characters with
        /// a record size of 100 give two records, and the last 50 characters are never read. An
        /// empty list fails at index 0.
        /// </summary>
        public SynArrayList(object inAL, string inData)
        {
            m_AL = (ArrayList)inAL;
            m_StructObj = m_AL[0]; 	// it is a single structure/class
            m_StructType = m_StructObj.GetType();
            m_rawData = inData;
            m_sd = new StructDescrip(m_StructObj);
            // The record width comes from the class-level attribute, not from summing the field
            // sizes.
            m_StructSize = m_sd.m_structAttr.size;
            // number of structures in the array
            m_ALCount = m_rawData.Length / m_StructSize;

            m_OneStruct = new ArrayList();
            int curpos=0;
            m_ALCount = m_rawData.Length / m_StructSize;
            int leng = m_rawData.Length;

            for (int j=0; j<m_ALCount; j++)
            {
                // Each slice starts where the previous one ended, so record j covers characters
                // j*size to (j+1)*size-1.
                String oneRecord = m_rawData.Substring(curpos, m_StructSize);
                m_OneStruct.Add(oneRecord);
                curpos += m_StructSize;
            }
        }

        /// <summary>
        /// Works like the string constructor after mapping the bytes to characters.
        /// </summary>
        public SynArrayList(object inAL, byte[] inData)
        {
            m_AL = (ArrayList)inAL;
            m_StructObj = m_AL[0]; 	// it is a single structure/class
            m_StructType = m_StructObj.GetType();
            m_rawData = byteArrayToString(inData);
            m_sd = new StructDescrip(m_StructObj);
            m_StructSize = m_sd.m_structAttr.size;
            // number of structures in the array
            m_ALCount = m_rawData.Length / m_StructSize;

            m_OneStruct = new ArrayList();
            int curpos=0;
            m_ALCount = m_rawData.Length / m_StructSize;
            int leng = m_rawData.Length;

            for (int j=0; j<m_ALCount; j++)
            {
                String oneRecord = m_rawData.Substring(curpos, m_StructSize);
                m_OneStruct.Add(oneRecord);
                curpos += m_StructSize;
            }
        }

        /// <summary>
        /// Maps each byte to the char with the same code (0 to 255) without any text decoding, so
        /// binary integer bytes reach convertInt and convertLong unchanged.
        /// </summary>
        private string byteArrayToString(byte[] inba)
        {
           int msglen = inba.Length;
           char[] chars = new char[msglen];
           int idx;
           for (idx=0; idx < msglen; idx++)
           {
               chars[idx] = (char)inba[idx];
           }
           return new string(chars);
        }

		/// <summary>
		/// Call after a constructor. Each record string is read from position 0, and fields consume
		/// it in m_sd.m_finfo order. If a record is shorter than the sizes its fields declare,
		/// Substring throws.
		/// </summary>
		public void parseData()
		{
             int curpos = 0;
             for (int j=0; j<m_ALCount; j++)
             {
                string OneRecord = (string)m_OneStruct[j];

                // Each record gets a fresh instance. Nested structure and structure-array fields
                // are filled in place, so the type's own initialisers must already allocate them.
                Object newStr = Activator.CreateInstance(m_StructType);
                FieldInfo[] finfo = m_sd.m_finfo;
                int fieldCount = m_sd.m_fieldAttrs.Length;
                curpos=0;

                for (int i=0; i <fieldCount; i++)
                {
                   int dataSize=0;
                   string s_data="";
                   Object o_data=null;
                   FieldInfo fi = finfo[i];
                   XFAttr attrs = m_sd.m_fieldAttrs[i];
                   XFAttr dtAttr=null;
				   string strName = m_sd.m_fieldName[i];
                   int isArray = m_sd.m_isArray[i];
                   int arraySize = m_sd.m_arraySize[i];

                   // Deal with DateTime Attr Coercion
                   if (fi.FieldType.Equals(typeof(DateTime)))
                   {
                       // Only DateTime and nullable fields pass their attribute to dataToValue,
                       // which reads it only for those types; every other type gets null.
                       dtAttr = attrs;
                   }
                   if (fi.FieldType.FullName.ToLower().StartsWith("system.nullable") == true)
                   {
                       dtAttr = attrs;
                   }

                   if (1 == isArray)
                   {
                       Type fieldType = fi.FieldType;
                       if (fieldType.IsArray || fieldType.IsByRef)
                           fieldType = fieldType.GetElementType();
                          // Each array element takes attrs.size characters, except byte arrays,
                          // whose elements are always one character each.
                          dataSize = attrs.size;
                          if (typeof(byte) == fieldType)
                          {
                              dataSize = 1;
                          }
                       
                       // The element count comes from the template's array length, not from the
                       // data.
                       int size = m_sd.m_arraySize[i];

                        string[] strdata = null;
                        int[] intdata = null;
                        long[] longdata = null;
                        double[] doubledata = null;
                        decimal[] decimaldata = null;
                        DateTime[] datetimedata = null;
                        byte[] bytedata = null;

                        if (typeof(DateTime) == fieldType)
                            dtAttr = attrs;
                        // One typed buffer is allocated for the element type; any other element
                        // type is a structure and is handled by the structure branch inside the
                        // loop.
                        if (typeof(string) == fieldType) 
                             strdata=new string[size];
                        else if (typeof(int) == fieldType) 
                             intdata=new int[size];
                        else if (typeof(long) == fieldType)
                             longdata=new long[size];
                        else if (typeof(double) == fieldType) 
                             doubledata=new double[size];
                        else if (typeof(decimal) == fieldType)
                             decimaldata=new decimal[size];
                        else if (typeof(DateTime) == fieldType)
                             datetimedata=new DateTime[size];
                        else if (typeof(byte) == fieldType)
                             bytedata=new byte[size];
                        else
                             strdata=new string[size];

                       for(int m=0; m<size; m++)
                       {
                          // Each element slice gets the same conversions as a scalar field: binary
                          // integers become decimal text, and DECIMAL values get an implied point
                          // inserted.
                          s_data = OneRecord.Substring(curpos, dataSize);
                          curpos += dataSize;

                          if (attrs.type == XFAttr.xftype.INTEGER)
                          {   
                               if (dataSize<5)
                               {
                                   int i2 = convertInt(s_data);
                                   s_data = i2.ToString();
                               }
                               else  
                               {
                                   long l2 = convertLong(s_data);
                                   s_data = l2.ToString();
                               }
                           }
                           if (attrs.type == XFAttr.xftype.DECIMAL && attrs.precision > 0)
                           {
                               // The point goes precision characters from the right: with size 7
                               // and precision 2, "0012345" becomes "00123.45".
                               int ppos = dataSize - attrs.precision;
                               s_data = s_data.Insert(ppos, ".");
                           }

                           if (typeof(string) == fieldType) 
                                strdata[m] = (string)dataToValue(s_data, fi.FieldType, dtAttr);

                           else if (typeof(int) == fieldType) 
                                intdata[m] = (int)dataToValue(s_data, fi.FieldType, dtAttr);

                           else if (typeof(long) == fieldType) 
                                longdata[m] = (long)dataToValue(s_data, fi.FieldType, dtAttr);

                           else if (typeof(double) == fieldType) 
                                doubledata[m] = (double)dataToValue(s_data, fi.FieldType, dtAttr);

                           else if (typeof(decimal) == fieldType) 
                                decimaldata[m] = (decimal)dataToValue(s_data, fi.FieldType, dtAttr);

                           else if (typeof(DateTime) == fieldType) 
                                datetimedata[m] = (DateTime)dataToValue(s_data, fi.FieldType, dtAttr);

                           else if (typeof(byte) == fieldType) 
                                bytedata[m] = (byte)dataToValue(s_data, fi.FieldType, dtAttr);

                           else
                           {
                               //structure
                               curpos -= dataSize;
                               // A structure element type rewinds the cursor, because the slice
                               // just read belongs to the first element. Each element already
                               // allocated in the new instance is then filled in order by
                               // subStructure, stopping at a null slot, and break leaves the
                               // element loop because all elements are consumed.
                               Array enm2 = (Array)fi.GetValue(newStr);
                               foreach (object struct1 in enm2)
                               {
                                   if (struct1 == null)
                                       break;
                                   curpos = subStructure(fi, curpos, OneRecord, struct1);
                               }
                               break;
                           }
                       }
                       // The filled buffer is stored on the field; structure arrays were filled in
                       // place and are not reassigned here.
                       if (typeof(string) == fieldType) 
                            fi.SetValue(newStr, strdata);

                       else if (typeof(int) == fieldType) 
                            fi.SetValue(newStr, intdata);

                       else if (typeof(long) == fieldType) 
                            fi.SetValue(newStr, longdata);

                       else if (typeof(double) == fieldType) 
                            fi.SetValue(newStr, doubledata);

                       else if (typeof(decimal) == fieldType) 
                            fi.SetValue(newStr, decimaldata);

                       else if (typeof(DateTime) == fieldType) 
                            fi.SetValue(newStr, datetimedata);

                       else if (typeof(byte) == fieldType) 
                            fi.SetValue(newStr, bytedata);
                   }                  
                   else if (XFAttr.xftype.STRUCTURE == attrs.type)                   
                   {
                      // Structure
                      Object o_struct = fi.GetValue(newStr);
                      // A nested structure is parsed into the instance's own existing object, and
                      // the cursor continues where that structure ended.
                      curpos = subStructure(fi, curpos, OneRecord, o_struct);
                   }
                   else
                   {
                      // A scalar field takes exactly attrs.size characters at the cursor.
                      dataSize = attrs.size;
                      s_data = OneRecord.Substring(curpos, dataSize);
                      curpos += dataSize;

                      if (attrs.type == XFAttr.xftype.INTEGER)
                      {   
                          // Binary integers of 1 to 4 characters fit an int, and 5 or more go
                          // through long. For example, with os_endian 1 the two characters 0x01
                          // 0x02 give 258, which goes on to dataToValue as the text "258".
                          if (dataSize<5)
                          {
                              int i2 = convertInt(s_data);
                              s_data = i2.ToString();
                          }
                          else  
                          {
                              long l2 = convertLong(s_data);
                              s_data = l2.ToString();
                          }
                      }
                      if (attrs.type == XFAttr.xftype.DECIMAL && attrs.precision > 0)
                      {
                          int ppos = dataSize - attrs.precision;
                          s_data = s_data.Insert(ppos, ".");
                      }
                     
                          // ENUM fields also arrive as binary integers, so they are turned into
                          // decimal text before dataToValue parses them.
                          if (attrs.type == XFAttr.xftype.ENUM)
                          {
                               if (dataSize<5)
                               {
                                   s_data = convertInt(s_data).ToString();
                               }
                               else
                               {    
                                   s_data = convertLong(s_data).ToString();
                               }   
                          }

                          o_data = dataToValue(s_data, fi.FieldType, dtAttr);

                          // The converted value is stored on the new instance by reflection.
                          fi.SetValue(newStr, o_data);
                   }
                }//end of for i
                    // add to ArrayList
                    m_AL.Add(newStr);
            }//end of for j
            // Removes the template so that only parsed records remain, in input order; with zero
            // records the list ends up empty.
            m_AL.RemoveAt(0);
		}

        /// <summary>
        /// Fills an existing object from OneRecord starting at curpos and returns the position just
        /// after its last field. It mirrors parseData's field handling and recurses for deeper
        /// nesting. The StructDescrip is built from newStr itself, so array lengths follow that
        /// object's allocated arrays.
        /// </summary>
        private int subStructure(System.Reflection.FieldInfo strfi, int curpos, String OneRecord, Object newStr)
        {
            StructDescrip strD = new StructDescrip(newStr);
            FieldInfo[] strfinfo = strD.m_finfo;
            int fieldCount = strD.m_fieldAttrs.Length;

            for (int i=0; i <fieldCount; i++)
            {
                int dataSize=0;
                string s_data="";
                Object o_data=null;

                FieldInfo subfi = strfinfo[i];
                XFAttr subAttrs = strD.m_fieldAttrs[i];
                XFAttr dtAttr=null;
				string strName = strD.m_fieldName[i];
                int isArray = strD.m_isArray[i];
                int arraySize = strD.m_arraySize[i];

                // Deal with DateTime Attr Coercion
                if (subfi.FieldType.Equals(typeof(DateTime)))
                {
                    dtAttr = subAttrs;
                }
                if (subfi.FieldType.FullName.ToLower().StartsWith("system.nullable") == true)
                {
                    dtAttr = subAttrs;
                }

                // Array fields follow the same element-size, count and conversion rules as in
                // parseData.
                if (1 == isArray)
                {
                    Type fieldType = subfi.FieldType;
                    if (fieldType.IsArray || fieldType.IsByRef)
                        fieldType = fieldType.GetElementType();
                    dataSize = subAttrs.size;
                    if (typeof(byte) == fieldType)
                    {
                        dataSize = 1;
                    }
                       
                    int size = strD.m_arraySize[i];
                    string[] strdata = null;
                    int[] intdata = null;
                    long[] longdata = null;
                    double[] doubledata = null;
                    decimal[] decimaldata = null;
                    DateTime[] datetimedata = null;
                    byte[] bytedata = null;

                    if (typeof(DateTime) == fieldType)
                        dtAttr = subAttrs;
                    if (typeof(string) == fieldType)
                        strdata=new string[size];
                    else if (typeof(int) == fieldType)
                        intdata=new int[size];
                    else if (typeof(long) == fieldType)
                        longdata=new long[size];
                    else if (typeof(double) == fieldType)
                        doubledata=new double[size];
                    else if (typeof(decimal) == fieldType)
                        decimaldata=new decimal[size];
                    else if (typeof(DateTime) == fieldType)
                        datetimedata=new DateTime[size];
                    else if (typeof(byte) == fieldType)
                        bytedata=new byte[size];
                    else
                        strdata=new string[size];

                    for(int m=0; m<size; m++)
                    {
                        // Each element slice is cut at the running cursor, which carries over from
                        // the enclosing structure.
                        s_data = OneRecord.Substring(curpos, dataSize);
                        curpos += dataSize;

                        if (subAttrs.type == XFAttr.xftype.INTEGER)
                        {   
                            if (dataSize<5)
                            {
                                int i2 = convertInt(s_data);
                                s_data = i2.ToString();
                            }
                            else  
                            {
                                long l2 = convertLong(s_data);
                                s_data = l2.ToString();
                            }
                        }
                        if (subAttrs.type == XFAttr.xftype.DECIMAL && subAttrs.precision > 0)
                        {
                            int ppos = dataSize - subAttrs.precision;
                            s_data = s_data.Insert(ppos, ".");
                        }

                        if (typeof(string) == fieldType) 
                            strdata[m] = (string)dataToValue(s_data, subfi.FieldType, dtAttr);

                        else if (typeof(int) == fieldType) 
                            intdata[m] = (int)dataToValue(s_data, subfi.FieldType, dtAttr);

                        else if (typeof(long) == fieldType) 
                            longdata[m] = (long)dataToValue(s_data, subfi.FieldType, dtAttr);

                        else if (typeof(double) == fieldType) 
                             doubledata[m] = (double)dataToValue(s_data, subfi.FieldType, dtAttr);

                        else if (typeof(decimal) == fieldType) 
                             decimaldata[m] = (decimal)dataToValue(s_data, subfi.FieldType, dtAttr);

                        else if (typeof(DateTime) == fieldType) 
                             datetimedata[m] = (DateTime)dataToValue(s_data, subfi.FieldType, dtAttr);

                        else if (typeof(byte) == fieldType) 
                             bytedata[m] = (byte)dataToValue(s_data, subfi.FieldType, dtAttr);

                        else
                        {
                            //structure
                            curpos -= dataSize;
                            // An array of structures is filled in place one element at a time,
                            // stopping at the first null slot.
                            Array enm2 = (Array)subfi.GetValue(newStr);
                            foreach (object struct1 in enm2)
                            {
                                if (struct1 == null)
                                    break;
                                curpos = subStructure(subfi, curpos, OneRecord, struct1);
                            }
                            break;
                        }
                    }
                    if (typeof(string) == fieldType)
                        subfi.SetValue(newStr, strdata);

                    else if (typeof(int) == fieldType)
                        subfi.SetValue(newStr, intdata);

                    else if (typeof(long) == fieldType)
                        subfi.SetValue(newStr, longdata);

                    else if (typeof(double) == fieldType)
                        subfi.SetValue(newStr, doubledata);

                    else if (typeof(decimal) == fieldType)
                        subfi.SetValue(newStr, decimaldata);

                    else if (typeof(DateTime) == fieldType)
                        subfi.SetValue(newStr, datetimedata);

                    else if (typeof(byte) == fieldType)
                        subfi.SetValue(newStr, bytedata);
                }                  
                else if (XFAttr.xftype.STRUCTURE == subAttrs.type)                   
                {
                    // Sub-Structure
                    Object o_struct = subfi.GetValue(newStr);
                    // A deeper structure continues from the current cursor, and the returned
                    // position carries on to the next field.
                    curpos = subStructure(subfi, curpos, OneRecord, o_struct);
                }
                else
                {
                    // A scalar field of the sub-structure takes subAttrs.size characters.
                    dataSize = subAttrs.size;
                    s_data = OneRecord.Substring(curpos, dataSize);
                    curpos += dataSize;

                    if (subAttrs.type == XFAttr.xftype.INTEGER)
                    {   
                        if (dataSize<5)
                        {
                            int i2 = convertInt(s_data);
                            s_data = i2.ToString();
                        }
                        else  
                        {
                            long l2 = convertLong(s_data);
                            s_data = l2.ToString();
                        }
                    }
                    if (subAttrs.type == XFAttr.xftype.DECIMAL && subAttrs.precision > 0)
                    {
                        int ppos = dataSize - subAttrs.precision;
                        s_data = s_data.Insert(ppos, ".");
                    }

                    // ENUM values are binary integers, handled as in parseData.
                    if (subAttrs.type == XFAttr.xftype.ENUM)
                    {
                        if (dataSize<5)
                        {
                            s_data = convertInt(s_data).ToString();
                        }
                        else
                        {    
                            s_data = convertLong(s_data).ToString();
                        }   
                    }

                    o_data = dataToValue(s_data, subfi.FieldType, dtAttr);

                    subfi.SetValue(newStr, o_data);
                }
            }//end of for i
            // The caller resumes reading at this position.
            return curpos;
        }

        /// <summary>
        /// Builds an int from the low 8 bits of each character, shifting the running value left 8
        /// bits per character; an all-blank field yields 0. With os_endian 1 the bytes 0x00 0x00
        /// 0x01 0x00 give 256; otherwise they are read last-to-first and give 65536.
        /// </summary>
        private int convertInt(string msg)
        {
            int val=0;
            int leng=msg.Length;
            // A string of blanks the same length as msg, used for the all-blank check.
            string empty = "";
            for (int pdx=0; pdx<leng; pdx++)
            {
                empty += " ";
            }
            if (msg.Equals(empty))
                return 0;

            for (int i=0; i<leng; i++)
            {
                char chr='0';
                if (os_endian == 1)
                    chr = msg[i];
                else
                    chr = msg[leng-i-1];

                if ((int)chr != 0)
                    val = (val << 8) | (chr & 0xff);
                else
                    val = (val << 8);
                
            }
            return val;
        }

        /// <summary>
        /// Uses the same algorithm as convertInt but accumulates into a long; it serves fields of 5
        /// or more characters.
        /// </summary>
        private long convertLong(string msg)
        {
            long val=0;
            int leng=msg.Length;
            string empty = "";
            for (int pdx=0; pdx<leng; pdx++)
            {
                empty += " ";
            }
            if (msg.Equals(empty))
                return 0;

            for (int i=0; i<leng; i++)
            {
                char chr='0';
                if (os_endian == 1)
                    chr = msg[i];
                else
                    chr = msg[leng-i-1];
    
                if ((int)chr != 0)
                {
                    long tmpval=(long)(chr & 0xff);
                    val = (val << 8) | tmpval;
                }
                else
                    val = (val << 8);
                
            }
            return val;
        }

        /// <summary>
        /// Parses converted text into valtype, using the element type for arrays. Any failure,
        /// including the type-mismatch XFException, is rethrown as one XFException that names the
        /// target type and the underlying message.
        /// </summary>
        private object dataToValue(string valstr, Type valtype, XFAttr attr)
        {
            object o_val = null;
            Type fieldType = valtype;
            if (fieldType.IsArray || fieldType.IsByRef)
                fieldType = fieldType.GetElementType();
                
            try
            {
                if (typeof(string) == fieldType)
                {
                    // TrimEnd(null) strips trailing white space, so fixed-width padding goes but
                    // leading spaces stay.
                    o_val = valstr.TrimEnd(null);
                }
                else if (typeof(byte) == fieldType)
                {
                    char[] ca = valstr.ToCharArray();
                    // A byte takes the code of the first character only.
                    o_val = Convert.ToByte(ca[0]);
                }
                else if (typeof(int) == fieldType)
                {
                    // Blank padding and a negative marker in the last character are resolved
                    // before parsing.
                    checkNegative(ref valstr);
                    o_val = Int32.Parse(valstr);
                }
                else if (typeof(long) == fieldType)
                {
                    checkNegative(ref valstr);
                    o_val = Int64.Parse(valstr);
                }
                else if (typeof(short) == fieldType)
                {
                    checkNegative(ref valstr);
                    o_val = Int16.Parse(valstr);
                }
                else if (typeof(float) == fieldType)
                {
                    checkNegative(ref valstr);
                    o_val = float.Parse(valstr);
                }
                else if (typeof(decimal) == fieldType)
                {
                    checkNegative(ref valstr);
                    // The incoming text uses a period. Outside en-US the culture's separator is
                    // probed by formatting 1.2M, and only if that prints "1,2" are periods changed
                    // to commas before decimal.Parse.
                    CultureInfo ci = CultureInfo.CurrentCulture;
                    string cultName = ci.Name;
                    //if not in the United States - the server data uses a period always
                    if (cultName != "en-US" && valstr.IndexOf(".") > 0)
                    {
                        // Need to do some comma replacements
                        decimal ddd = 1.2M;
                        string dddStr = ddd.ToString();
                        if (dddStr.Equals("1,2"))
                        {
                            // in Europe via EU, replace dot with comma
                            valstr = valstr.Replace(".", ",");
                        }
                    }
                    o_val = decimal.Parse(valstr);
                }
                else if (typeof(double) == fieldType)
                {
                    checkNegative(ref valstr);
                    o_val = double.Parse(valstr);
                }
                else if (typeof(bool) == fieldType)
                {
                    checkNegative(ref valstr);
                    // Booleans arrive as integers: zero or negative is false, positive is true.
                    int idx = Int32.Parse(valstr);
                    if (idx <= 0)
                        o_val = Boolean.Parse("False");
                    else
                        o_val = Boolean.Parse("True");                   
                }
                else if (typeof(DateTime) == fieldType)
                {
                    checkNegative(ref valstr);

                    // Date fields are converted using the field attribute passed in from the
                    // caller.
                    o_val = dataToDate(valstr, attr);

                }
                else if (fieldType.FullName.ToLower().StartsWith("system.nullable") == true)
                {
                    // A nullable field yields null for zero or a negative number. A value
                    // containing a period counts as non-zero, and the attribute type then chooses
                    // between a date and a decimal, so attr must not be null here.
                    checkNegative(ref valstr);
                    long idx = 0;
                    if (valstr.Contains(".") == true)
                        idx = 1;
                    else
                        idx = System.Convert.ToInt64(valstr);
                    if (idx <= 0)
                        o_val = null;
                    else if (attr.type == XFAttr.xftype.DATETIME || attr.type == XFAttr.xftype.DATE || attr.type == XFAttr.xftype.TIME)
                    {
                        o_val = dataToDate(valstr, attr);
                    }
                    else
                    {
                        CultureInfo ci = CultureInfo.CurrentCulture;
                        string cultName = ci.Name;
                        //if not in the United States
                        if (cultName != "en-US" && valstr.IndexOf(".") > 0)
                        {
                            // Need to do some comma replacements
                            decimal ddd = 1.2M;
                            string dddStr = ddd.ToString();
                            if (dddStr.Equals("1,2"))
                            {
                                // in Europe via EU, replace dot with comma
                                valstr = valstr.Replace(".", ",");
                            }
                        }
                        o_val = decimal.Parse(valstr);
                    }
                }
                else if (valtype.BaseType.FullName.StartsWith("System.Enum"))
                {
                    checkNegative(ref valstr);
                    // Enum fields are parsed as plain Int32 values.
                    o_val = Int32.Parse(valstr);
                }
                else
                {
                    string temp = valtype.ToString();
                    throw new XFException("parameter type mismatch " + temp, "wireToValue");
                }
                return o_val;
            }
            catch (Exception ex)
            {
				string temp = valtype.ToString();
                 throw new XFException("Error parsing data into structure format; " + temp + " - " + ex.Message, "dataToValue");
            }
        }

        /// <summary>
        /// Blanks become zeros first, so "  12" becomes "0012". A last character in the range 0x70
        /// to 0x79 from the table then marks a negative value: "012s" becomes "-0123". An empty
        /// string is left unchanged.
        /// </summary>
        private void checkNegative(ref string valu)
        {
            // For last character

            /* Synergy negative values are represented as follows in the last byte of the element
             *   Positive Value '0' = 0x30 = 48 (no translation necessary)
             *   Positive Value '1' = 0x31 = 49
             *   Positive Value '2' = 0x32 = 50
             *   Positive Value '3' = 0x33 = 51
             *   Positive Value '4' = 0x34 = 52
             *   Positive Value '5' = 0x35 = 53
             *   Positive Value '6' = 0x36 = 54
             *   Positive Value '7' = 0x37 = 55
             *   Positive Value '8' = 0x38 = 56
             *   Positive Value '9' = 0x39 = 57
             
             *   Negative Value '0' = 0x70 = 112 <== what we want to change back to 0x3x style
             *   Negative Value '1' = 0x71 = 113  chg to 0341
             *   Negative Value '2' = 0x72 = 114  chg to 0342
             *   Negative Value '3' = 0x73 = 115  chg to 0343
             *   Negative Value '4' = 0x74 = 116  chg to 0344
             *   Negative Value '5' = 0x75 = 117  chg to 0345
             *   Negative Value '6' = 0x76 = 118  chg to 0346
             *   Negative Value '7' = 0x77 = 119  chg to 0347
             *   Negative Value '8' = 0x78 = 120  chg to 0348
             *   Negative Value '9' = 0x79 = 121  chg to 0349
             */

            int leng = valu.Length;
            if (leng >= 1)
            {
               //** substitute blanks
               valu = valu.Replace(" ", "0");
               //***
               int pos = leng-1;  //last character
               char k=valu[pos]; //last character
               int ik = (int)k;
               if (ik >= 112 && ik <=121)
               {
                   ik -= 112;
                   // make negative
                   valu = "-" + valu.Substring(0,leng-1) + ik.ToString();
               }
            }
        }

        /// <summary>
        /// With AUTOTIME coercion, a numeric value is treated as microseconds: it is multiplied by
        /// 10 to make 100-nanosecond ticks, moved forward 1969 years so the count starts at the
        /// beginning of 1970, and converted from UTC to local time. Non-numeric AUTOTIME text is
        /// parsed as "0". Other coercions hand the text to XFProtocol.StringToDateTime.
        /// </summary>
        private object dataToDate(string valstr, XFAttr attr)
        {
            if (XFAttr.xftype.AUTOTIME == attr.coerce)
            {
                string dtStr = "0";
                long dtLong;
                bool IsNumeric = Int64.TryParse(valstr,out dtLong);
                if (true == IsNumeric)
                {
                    DateTime utcDateTime = new DateTime(dtLong * 10L, DateTimeKind.Utc); 
                    utcDateTime = utcDateTime.AddYears(1969);
                    DateTime localDateTime = System.TimeZone.CurrentTimeZone.ToLocalTime(utcDateTime);
                    return localDateTime;
                }
                else
                {
                    return XFProtocol.StringToDateTime(dtStr,attr);
                }
            }

            return XFProtocol.StringToDateTime(valstr, attr);

        }

	}


}
