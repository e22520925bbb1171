/*
 * Builds per-field layout data for an object by reflection: field infos, names, attributes, array
 * flags and array lengths, plus the class-level attribute. The lengths are read from the arrays
 * the object currently holds, so the object acts as a template.
 */
using System;
using System.Reflection;

namespace Bribevik.xfnlnet
{	
	public class StructDescrip
	{
	   public 	  XFAttr m_structAttr;
	   public 	  XFAttr[] m_fieldAttrs;
	   public 	  int[] m_isArray;
	   public	  int[] m_arraySize;
	   public	  string[] m_fieldName;
	   public 	  FieldInfo[] m_finfo;
	   public StructDescrip(  object param1)
			  {			
					 Type pMsgType;
		   int  fieldCount;
					 
					 pMsgType = param1.GetType();         
		   // Parsers walk fields in the order returned here, so this order has to match the wire
		   // layout.
		   m_finfo = pMsgType.GetFields(BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic);
		   fieldCount = m_finfo.Length;
		   
		   m_structAttr = null;
		   // If the type has a public field named fieldAttributes, its array supplies the
		   // attributes and the per-field lookup in the loop is skipped.
		   FieldInfo fi = pMsgType.GetField("fieldAttributes"); 
           if (null != fi)
               m_fieldAttrs = (XFAttr[])fi.GetValue(pMsgType);
           else
               m_fieldAttrs = new XFAttr[fieldCount];
		   
		   m_isArray = new int[fieldCount];
		   m_arraySize = new int[fieldCount];	
		   m_fieldName = new string[fieldCount];
	
			   for (int i = 0 ;i <fieldCount; i++)
		   {
		       if (null == fi)
		       {
			       //Grab Attributes for fields
			       m_fieldAttrs[i] = XFAttr.getFieldCustom(m_finfo[i],true);
			   }
			   m_fieldName[i] = m_finfo[i].Name;
			   if (m_finfo[i].FieldType.IsArray)
			   {
				   m_isArray[i]=1;
				   Type arrytype = m_finfo[i].GetType();
				   Array lengthAry = new System.Array[1];
				   // The size is read from the array the object currently holds, so a null array
				   // field fails here.
				   Object tt = m_finfo[i].GetValue(param1);
				   lengthAry = (Array)tt;
				   m_arraySize[i] = lengthAry.Length;
			   }else
			   {
				   m_isArray[i]=0;
				   m_arraySize[i] = 0;
			   }
		   }

		   // The class attribute carries the record size that SynArrayList uses to split data into
		   // records.
		   m_structAttr = XFAttr.getClassCustom(pMsgType,true);

	  	}
	  }


}
