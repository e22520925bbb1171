/*
 * Carries marshalling details as a custom attribute: wire type, size, precision, date or time
 * format, direction and flags. The static helpers look the attribute up by reflection on methods,
 * parameters, fields and classes. Each lookup takes the first matching attribute; when none is
 * attached it gives null, or throws XFException if reqd is set. Only the parameter lookup fills in
 * a type when none was given.
 */
using System;
using System.Reflection;

namespace Bribevik.xfnlnet
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class XFAttr : Attribute 
    {
        /// <summary>
        /// Wire types. NONE is the default value and means no type was set, which getParamCustom
        /// treats as missing.
        /// </summary>
        public enum xftype 
        {
            NONE, ALPHA, DECIMAL, INTEGER, DATE, TIME, BINARY, USER, VALUE, STRUCTURE, HANDLE, ARRAYLIST, BINARYARRAY, DATETIME, STRING,
            BOOLEAN, INT, BYTE, LONG, SHORT, SBYTE, UINT, ULONG, USHORT, DOUBLE, FLOAT, SYSAL, ENUM, AUTOTIME
        };
        public enum xfformat { NONE, YYYYMMDD, YYMMDD, YYYYJJJ, YYJJJ, YYYYPP, YYPP, HHMMSS, HHMM, YYYYMMDDHHMMSS, YYYYMMDDHHMISS, YYYYMMDDHHMISSUUUUUU};
        /// <summary>
        /// Direction defaults to IN, its first member, when it is not set.
        /// </summary>
        public enum xfdir { IN, OUT, INOUT }
        public string id = "";
        public string errortag = "";
        public xftype type;
        public xftype coerce;
        public int size;
        public int precision;
        public xfformat format;
        public xfdir dir;
        public bool datatable;
        public bool sysal;
        public bool encrypt;
        public bool linq;

        public XFAttr() { }

        /// <summary>
        /// The overloads are told apart by argument types. XFAttr(xftype.DECIMAL, 10, 2) sets size
        /// 10 and precision 2, while an xftype second argument sets coerce instead. Fields not
        /// passed keep their defaults.
        /// </summary>
        public XFAttr(xftype xtype, int xsize) 
        {
            type = xtype;
            size = xsize;
        }

        public XFAttr(xftype xtype, int xsize, int xprecision)
        {
            type = xtype;
            size = xsize;
            precision = xprecision;
        }

        public XFAttr(xftype xtype, xfformat xformat, int xsize)
        {
            type = xtype;
            format = xformat;
            size = xsize;
        }

        public XFAttr(xftype xtype, xftype xcoerce, int xsize)
        {
            type = xtype;
            coerce = xcoerce;
            size = xsize;
        }

        public XFAttr(xftype xtype, xftype xcoerce, int xsize, int xprecision)
        {
            type = xtype;
            coerce = xcoerce;
            size = xsize;
            precision = xprecision;
        }

        public XFAttr(xftype xtype, xftype xcoerce, xfformat xformat, int xsize)
        {
            type = xtype;
            coerce = xcoerce;
            format = xformat;
            size = xsize;
        }

        /// <summary>
        /// Returns the method's attribute, null when there is none and reqd is false, or throws
        /// XFException naming the method when reqd is true.
        /// </summary>
        public static XFAttr getMethodCustom(MethodInfo mi, bool reqd) 
        {
            XFAttr attr = null;
            object[] attributes = mi.GetCustomAttributes(typeof(Bribevik.xfnlnet.XFAttr), false);
            if (attributes.Length > 0)
            {
                attr = (XFAttr)attributes[0];
            }
            else if (reqd)
            {
                throw new XFException("missing method attribute for " + mi.Name, "getMethodCustom");
            }
            return attr;
        }

        /// <summary>
        /// Always yields an attribute for a parameter, using a blank one when none is attached, and
        /// then applies setDefaults. It throws only when reqd is set and the type is still NONE
        /// after defaulting.
        /// </summary>
        public static XFAttr getParamCustom(ParameterInfo pi, bool reqd)
        {
            XFAttr attr = null;
            object[] attributes = pi.GetCustomAttributes(typeof(Bribevik.xfnlnet.XFAttr), false);
            if (attributes.Length > 0)
            {
                attr = (XFAttr)attributes[0];
            }
            else
            {
                attr = new XFAttr();
            }
            setDefaults(ref attr, pi.ParameterType);
            if (attr.type == xftype.NONE)
            {
                if (reqd)
                {
                    throw new XFException("missing parameter attribute for " + pi.Name, "getParamCustom");
                }
            }
            return attr;
        }

        /// <summary>
        /// Fills only an unset type. sysal forces SYSAL; otherwise a parameter type whose full name
        /// does not start with "System" becomes STRUCTURE. An untyped System.String therefore stays
        /// NONE.
        /// </summary>
        private static void setDefaults(ref XFAttr attr, Type t)
        {
            if (attr.type == xftype.NONE)
            {
                if (attr.sysal)
                {
                    attr.type = XFAttr.xftype.SYSAL;
                }
                else
                {
                    string typename = t.ToString();

                    if (typename.StartsWith("System") == false)
                    {
                        attr.type = xftype.STRUCTURE;
                    }
                }
            }
        }

        /// <summary>
        /// No defaults are applied here, unlike getParamCustom.
        /// </summary>
        public static XFAttr getFieldCustom(FieldInfo fi, bool reqd)
        {
            XFAttr attr = null;
            object[] attributes = fi.GetCustomAttributes(typeof(Bribevik.xfnlnet.XFAttr), false);
            if (attributes.Length > 0)
            {
                attr = (XFAttr)attributes[0];
            }
            else if (reqd)
            {
                throw new XFException("missing field attribute for " + fi.Name, "getFieldCustom");
            }
            return attr;
        }

        /// <summary>
        /// Class-level lookup; XFLog.setErrorTag reads errortag through it.
        /// </summary>
        public static XFAttr getClassCustom(Type t, bool reqd)
        {
            XFAttr attr = null;
            object[] attributes = t.GetCustomAttributes(typeof(Bribevik.xfnlnet.XFAttr), false);
            if (attributes.Length > 0)
            {
                attr = (XFAttr)attributes[0];
            }
            else if (reqd)
            {
                throw new XFException("missing class attribute for " + t.Name, "getClassCustom");
            }
            return attr;
        }
    }
}
