using System;
using System.Runtime.InteropServices;

namespace Drarivan.HdibMethods
{
    /// <summary>
    /// Locates the image-handle methods on vendor imaging objects by reflection, so callers can
    /// copy, hand over or borrow a handle without a compile-time reference to those types.
    /// </summary>
    internal class HdibMethods
    {
        public delegate TResult ApplyFunc<T, TResult>(T arg);
        [DllImport("kernel32.dll")]
        private extern static System.IntPtr GlobalFree(System.IntPtr hMem);

        #region "CopyTo"

        public static void CopyTo(object source, object target)
        {
            Type targetType = target.GetType();
            Type sourceType = source.GetType();

            string targetTypeName = targetType.ToString();
            string sourceTypeName = sourceType.ToString();

            // Only types whose full name starts with one of these namespaces are accepted, before
            // any reflection search.
            if (!targetTypeName.StartsWith("Drarivan.") && !targetTypeName.StartsWith("ImageGear."))
            {
                throw new ArgumentException("The destination object is not a supported type.");
            }
            if (!sourceTypeName.StartsWith("Drarivan.") && !sourceTypeName.StartsWith("ImageGear."))
            {
                throw new ArgumentException("The source object is not a supported type.");
            }

            // Both lookups must succeed before any handle is produced; otherwise a duplicate could
            // be made and then never handed to anyone.
            HdibMethodInfo info = HdibMethodInfo.FindFromHdibMethod(target);
            if (info.Method == null)
            {
                throw new ArgumentException("The destination object is not a supported type.");
            }
            HdibMethodInfo toInfo = HdibMethodInfo.FindToHdibMethod(source);
            if (toInfo.Method == null)
            {
                throw new ArgumentException("The source object is not a supported type.");
            }
            // The source keeps its own image: it returns a duplicate handle, and the target then
            // takes ownership of that duplicate through the transfer mode.
            object hdib = toInfo.Method.Invoke(source, new object[] { toInfo.ReturnDuplicateEnumValue });
            info.Method.Invoke(target, new object[] { hdib, info.TransferInternalEnumValue });
        }
        #endregion

        #region "TransferTo"

        public static void TransferTo(object source, object target)
        {
            Type targetType = target.GetType();
            Type sourceType = source.GetType();

            string targetTypeName = targetType.ToString();
            string sourceTypeName = sourceType.ToString();

            if (!targetTypeName.StartsWith("Drarivan.") && !targetTypeName.StartsWith("ImageGear."))
            {
                throw new ArgumentException("The destination object is not a supported type.");
            }
            if (!sourceTypeName.StartsWith("Drarivan.") && !sourceTypeName.StartsWith("ImageGear."))
            {
                throw new ArgumentException("The source object is not a supported type.");
            }

            HdibMethodInfo info = HdibMethodInfo.FindFromHdibMethod(target);
            if (info.Method == null)
            {
                throw new ArgumentException("The destination object is not a supported type.");
            }
            HdibMethodInfo toInfo = HdibMethodInfo.FindToHdibMethod(source);
            if (toInfo.Method == null)
            {
                throw new ArgumentException("The source object is not a supported type.");
            }
            // Unlike CopyTo, the source hands over its internal handle, so only the target owns
            // the image afterwards.
            object hdib = toInfo.Method.Invoke(source, new object[] { toInfo.TransferInternalEnumValue });
            info.Method.Invoke(target, new object[] { hdib, info.TransferInternalEnumValue });
        }
        #endregion

        #region "ApplyTo"
        public static TResult ApplyTo<TResult>(ApplyFunc<System.IntPtr, TResult> op, object target)
        {
            Type sourceType = target.GetType();
            string sourceTypeName = sourceType.ToString();
            if (!sourceTypeName.StartsWith("Drarivan.") && !sourceTypeName.StartsWith("ImageGear."))
            {
                throw new ArgumentException("The image object is not a supported type.");
            }
            HdibMethodInfo toInfo = HdibMethodInfo.FindToHdibMethod(target);
            if (toInfo.Method == null)
            {
                throw new ArgumentException("The image object is not a supported type.");
            }
            // The operation receives a duplicate, so it can change or consume the pixels without
            // touching the target's image.
            object hdibToCopy = toInfo.Method.Invoke(target, new object[] { toInfo.ReturnDuplicateEnumValue });
            object result = null;
            try
            {
                // Unboxing to IntPtr throws if the ToHdib method returns another type.
                result = op.Invoke((IntPtr)hdibToCopy);
            }
            finally
            {
                // The duplicate is released even when op throws. A zero handle was never
                // allocated, so it is not freed.
                if ((IntPtr)hdibToCopy != IntPtr.Zero)
                {
                    GlobalFree((IntPtr)hdibToCopy);
                }
            }
            // A null result cast to a value type TResult throws here.
            return (TResult)result;
        }
        #endregion

        #region "Private"
        #region "Reflection Classes"
        //This class is stores information about HDIB methods.
        internal class HdibMethodInfo
        {
            public System.Reflection.MethodInfo Method;
            public object CreateCopyEnumValue;
            public object ReturnDuplicateEnumValue;
            public object TransferInternalEnumValue;

            //compares enums on value and optionally on name.
            private static bool EnumsEqual(Type enum1, Type enum2, bool checkNames)
            {
                // Names are compared only for public methods. Private members may carry other
                // names, so only their underlying values are matched.
                if (checkNames == true)
                {
                    string[] value1Names = Enum.GetNames(enum1);
                    string[] value2Names = Enum.GetNames(enum2);
                    if (value1Names.Length != value2Names.Length)
                    {
                        return false;
                    }
                    for (Int32 i = 0; i < value1Names.Length; i++)
                    {
                        if (!value1Names[i].Equals(value2Names[i]))
                        {
                            return false;
                        }
                    }
                }
                Array values1 = Enum.GetValues(enum1);
                Array values2 = Enum.GetValues(enum2);
                // The count must match before the element-wise loop, which indexes both arrays by
                // the same i.
                if (values1.Length != values2.Length)
                {
                    return false;
                }
                for (Int32 i = 0; i < values1.Length; i++)
                {
                    // The cast assumes both enums are backed by Int32. An enum with another
                    // underlying type makes the unboxing throw.
                    if ((Int32)values1.GetValue(i) != (Int32)values2.GetValue(i))
                    {
                        return false;
                    }
                }
                return true;
            }

            #region "FromHdib"

            //finds a FromHdib method on the passed object
            public static HdibMethodInfo FindFromHdibMethod(object o)
            {
                HdibMethodInfo info = new HdibMethodInfo();
                Type oType = o.GetType();
                // Public members are searched first, so a public FromHdib wins and returns at
                // once; private candidates are only looked at when no public one matched.
                System.Reflection.BindingFlags[] flags = new System.Reflection.BindingFlags[] { System.Reflection.BindingFlags.Public, System.Reflection.BindingFlags.NonPublic };

                foreach (System.Reflection.BindingFlags flag in flags)
                {
                    foreach (System.Reflection.MethodInfo method in oType.GetMethods(System.Reflection.BindingFlags.Instance | flag))
                    {
                        // Any non-public instance method is a candidate whatever its name; only
                        // public ones must be named FromHdib. The signature and enum checks below
                        // do the real filtering.
                        if (!method.IsPublic || method.Name.Equals("FromHdib"))
                        {
                            System.Reflection.ParameterInfo[] parameters = method.GetParameters();

                            //fromhdib has 2 parameters, the first is an IntPtr, the second is one of a known set of enums
                            if (parameters.Length == 2 && parameters[0].ParameterType == typeof(System.IntPtr) && parameters[1].ParameterType.BaseType == typeof(Enum))
                            {
                                //try public or private methods based on the modifier of the found method
                                if (method.IsPublic)
                                {
                                    // For public methods, EnumsEqual receives true, so names and
                                    // values must both match the expected enum.
                                    if (!EnumsEqual(typeof(ExpectedPublicFromHdibMethods), parameters[1].ParameterType, method.IsPublic))
                                    {
                                        continue;
                                    }
                                }
                                else
                                {
                                    if (!EnumsEqual(typeof(ExpectedPrivateFromHdibMethods), parameters[1].ParameterType, method.IsPublic))
                                    {
                                        continue;
                                    }
                                }

                                //at this point the method is believed to be a FromHdib method, now the enums need to be set to the right values to return.
                                //if the method is public there's only a single set of values.  Otherwise the method is either ImageGear or the GeneralIcr/Imaging class
                                //and the calling code wants the info for the one that isn't legacy.  The legacy one would have been found as the public, so this one is
                                //the private.
                                if (method.IsPublic)
                                {
                                    info.Method = method;
                                    info.CreateCopyEnumValue = ExpectedPublicFromHdibMethods.CreateCopy;
                                    info.TransferInternalEnumValue = ExpectedPublicFromHdibMethods.TransferInternal;
                                    return info;
                                }
                                else
                                {
                                    // The first private match is kept but not returned, so the
                                    // scan goes on to check that no second private match exists.
                                    if (info.Method == null)
                                    {
                                        info.Method = method;
                                        info.CreateCopyEnumValue = ExpectedPrivateFromHdibMethods.CreateCopy;
                                        info.TransferInternalEnumValue = ExpectedPrivateFromHdibMethods.TransferInternal;
                                    }
                                    else
                                    {
                                        //we found 2 private methods that are the right ones, so something is wrong.  don't return a known method.
                                        info.Method = null;
                                        // Two private matches make the choice ambiguous, so
                                        // neither is used and the caller reports the type as
                                        // unsupported.
                                        return info;
                                    }
                                }

                            }
                        }
                    }
                }
                // Method stays null here when nothing matched, which the callers check.
                return info;
            }
            
            #endregion
            #region "ToHdib"
            //finds a ToHdib method on the passed object
            public static HdibMethodInfo FindToHdibMethod(object o)
            {
                HdibMethodInfo info = new HdibMethodInfo();
                Type oType = o.GetType();
                System.Reflection.BindingFlags[] flags = new System.Reflection.BindingFlags[] { System.Reflection.BindingFlags.Public, System.Reflection.BindingFlags.NonPublic };

                foreach (System.Reflection.BindingFlags flag in flags)
                {
                    foreach (System.Reflection.MethodInfo method in oType.GetMethods(System.Reflection.BindingFlags.Instance | flag))
                    {
                        // Same rule as for FromHdib: any non-public instance method with one enum
                        // parameter is a candidate, and public ones must be named ToHdib.
                        if (!method.IsPublic || method.Name.Equals("ToHdib"))
                        {
                            System.Reflection.ParameterInfo[] parameters = method.GetParameters();

                            //toHdib only has a single parameter, which is an enum, so check for that.
                            if (parameters.Length == 1 && parameters[0].ParameterType.BaseType == typeof(Enum))
                            {
                                //try public or private methods based on the modifier of the found method
                                if (method.IsPublic)
                                {
                                    if (!EnumsEqual(typeof(ExpectedPublicToHdibMethods), parameters[0].ParameterType, method.IsPublic))
                                    {
                                        continue;
                                    }
                                }
                                else
                                {
                                    if (!EnumsEqual(typeof(ExpectedPrivateToHdibMethods), parameters[0].ParameterType, method.IsPublic))
                                    {
                                        continue;
                                    }
                                }

                                //at this point the method is believed to be a ToHdib method, now the enums need to be set to the right values to return.
                                //if the method is public there's only a single set of values.  Otherwise the method is either ImageGear or the GeneralIcr/Imaging class
                                //and the calling code wants the info for the one that isn't legacy.  The legacy one would have been found as the public, so this one is
                                //the private.
                                if (method.IsPublic)
                                {
                                    info.Method = method;
                                    info.ReturnDuplicateEnumValue = ExpectedPublicToHdibMethods.ReturnDuplicate;
                                    info.TransferInternalEnumValue = ExpectedPublicToHdibMethods.TransferInternal;
                                    return info;
                                }
                                else
                                {
                                    // A single private match is held until all methods are
                                    // scanned; a second one makes the result ambiguous.
                                    if (info.Method == null)
                                    {
                                        info.Method = method;
                                        info.ReturnDuplicateEnumValue = ExpectedPrivateToHdibMethods.ReturnDuplicate;
                                        info.TransferInternalEnumValue = ExpectedPrivateToHdibMethods.TransferInternal;
                                    }
                                    else
                                    {
                                        //we found 2 private methods that are the right ones, so something is wrong.  don't return a known method.
                                        info.Method = null;
                                        return info;
                                    }
                                }

                            }
                        }
                    }
                }
                // Method is null here when no candidate matched.
                return info;
            }
            
            #endregion
        }
        #endregion

        #region "Enums"
        /// <summary>
        /// Public enums are matched by name and value, so members and their order must stay as they
        /// are.
        /// </summary>
        internal enum ExpectedPublicFromHdibMethods
        {
            CreateCopy = 0,
            TransferInternal = 1
        }
        internal enum ExpectedPrivateFromHdibMethods
        {
            /// <summary>
            /// The private enum is matched by value only, so these values must match the target's
            /// private enum exactly, member by member in declaration order.
            /// </summary>
            CreateCopy = 3943,
            TransferInternal = 3947
        }
        internal enum ExpectedPublicToHdibMethods
        {
            ReturnDuplicate = 0,
            TransferInternal = 1
        }
        internal enum ExpectedPrivateToHdibMethods
        {
            ReturnDuplicate = 3929,
            TransferInternal = 3931
        }
        #endregion
        #endregion
    }
}
