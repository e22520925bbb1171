/*
 * Builds, on first use, a process-wide list of assemblies and keeps it in static fields. The
 * assemblies come from configured library folders, the application base folder, the entry
 * assembly, and assemblies already loaded, plus the references of each. From that list it builds a
 * flat list of every type, and from that, lists of subclasses for each parent type. AllAssemblies
 * must be filled before AllTypes, and AllTypes before GetChildTypes; each getter triggers the one
 * before it. Load failures are collected in two string lists rather than thrown. The remaining
 * helpers read attributes, enum names and property values by reflection.
 */
namespace NorraTo
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;

    public static class LANREROReflection
    {
        /// <summary>
        /// Stays null until AllAssemblies is first read. While it is null the resolve handler
        /// answers nothing.
        /// </summary>
        private static List<Assembly> FAllAssemblies;
        /// <summary>
        /// Holds the assemblies whose references have already been walked. This is kept apart from
        /// the target list because the first folder pass adds assemblies without walking their
        /// references. It also stops endless recursion when two assemblies reference each other.
        /// </summary>
        private static List<Assembly> FoundReferencesForAssemblieList;
        private static List<Type> FAllTypes;
        /// <summary>
        /// Caches child-type lists, keyed by parent type and the include-abstracts flag.
        /// </summary>
        private static LANRERODictionary<Tuple<Type, bool>, List<Type>> FChildTypes;
        public static StringList LoadAssemblyErrors;
        /// <summary>
        /// Holds file names that failed to load once; LoadAssemblyFile skips these on later calls
        /// instead of retrying.
        /// </summary>
        public static StringList LoadAssemblyFileErrorFilenames;

        static LANREROReflection()
        {
            FAllAssemblies = null;
            LoadAssemblyFileErrorFilenames = new StringList();
            LoadAssemblyErrors = new StringList();
            FoundReferencesForAssemblieList = new List<Assembly>();
            FAllTypes = null;
            FChildTypes = new LANRERODictionary<Tuple<Type, bool>, List<Type>>();
            AppDomain currentDomain = AppDomain.CurrentDomain;
            // Both the reflection-only event and the normal resolve event use the same handler. A
            // dependency of a file loaded from another folder can then be bound to an assembly
            // already in the cached list.
            currentDomain.ReflectionOnlyAssemblyResolve += new ResolveEventHandler(LANREROReflection.CurrentDomain_ReflectionOnlyAssemblyResolve);
            AppDomain domain2 = AppDomain.CurrentDomain;
            domain2.AssemblyResolve += new ResolveEventHandler(LANREROReflection.CurrentDomain_ReflectionOnlyAssemblyResolve);
        }

        /// <summary>
        /// Orders assemblies by a culture-sensitive comparison of their full names; AllAssemblies
        /// uses it for its final sort.
        /// </summary>
        private static int AssemblyCompare(Assembly Assembly1, Assembly Assembly2)
        {
            return Assembly1.FullName.CompareTo(Assembly2.FullName);
        }

        public static StringList GetTypeNames(this List<Type> Types)
        {
            StringList list = new StringList();
            foreach (Type type in Types)
            {
                list.Add(type.FullName);
            }
            return list;
        }

        /// <summary>
        /// Searches the sorted assembly list in order and returns the first match, or null if there
        /// is none. The first call loads every assembly.
        /// </summary>
        public static System.Type GetTypeFromAllAssemblies(string TypeName)
        {
            System.Type type;
            foreach (Assembly assembly in AllAssemblies)
            {
                type = assembly.GetType(TypeName, false);
                if (type != null)
                {
                    return type;
                }
            }
            return null;
        }

        /// <summary>
        /// Any name that cannot be found throws, so the caller gets no partial list. With no
        /// assembly given, Type.GetType needs assembly-qualified names for types outside the
        /// calling assembly and mscorlib.
        /// </summary>
        public static List<Type> TypeListFromNames(this StringList List, Assembly Assembly)
        {
            List<Type> list = new List<Type>();
            foreach (string str in List)
            {
                Type item;
                if (Assembly != null)
                {
                    item = Assembly.GetType(str, true);
                }
                else
                {
                    item = System.Type.GetType(str, true);
                }
                list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// Recursively adds an assembly and, optionally, its references. The name filter is applied
        /// both to the assembly and to each reference. For example, if A references B and B
        /// references A, A is added and marked, B is loaded and added, and B's reference back to A
        /// stops because A is already marked.
        /// </summary>
        private static void AddAssemblyAndReferencesToAssemblies(Assembly Assembly, List<Assembly> Assemblies, bool IncludeReferencedAssemblies)
        {
            if (Assembly != null)
            {
                Status.Begin(Assembly.GetName().Name + "...", false);
                if (IncludeAssemblyName(Assembly.FullName))
                {
                    if (!Assemblies.Contains(Assembly))
                    {
                        Assemblies.Add(Assembly);
                    }
                    // References are walked even when the assembly is already in the list. This
                    // lets the second folder pass walk assemblies that the first pass added
                    // without references.
                    if (IncludeReferencedAssemblies && !FoundReferencesForAssemblieList.Contains(Assembly))
                    {
                        Status.Begin();
                        FoundReferencesForAssemblieList.Add(Assembly);
                        foreach (AssemblyName name in Assembly.GetReferencedAssemblies())
                        {
                            string fullName = name.FullName;
                            if (IncludeAssemblyName(fullName))
                            {
                                Status.Begin();
                                try
                                {
                                    // A reference that fails to load is skipped silently, so only
                                    // that branch is lost.
                                    AddAssemblyAndReferencesToAssemblies(Assembly.Load(name), Assemblies, IncludeReferencedAssemblies);
                                }
                                catch
                                {
                                }
                                Status.End();
                            }
                        }
                        Status.End();
                    }
                }
                Status.End();
            }
        }

        /// <summary>
        /// Searches the folder for DLLs first, then EXEs, leaving out subfolders named Data and
        /// app.publish.
        /// </summary>
        private static void AddAssembliesFromFolder(string Folder, bool IncludeReferencedAssemblies)
        {
            Status.Begin(Folder + "...", false);
            StringList excludeFolders = new StringList();
            excludeFolders.Add("Data");
            excludeFolders.Add("app.publish");
            // Writes into FAllAssemblies directly, so this is only meaningful while the
            // AllAssemblies getter is building that list.
            AddAssemblyFilesAndReferencesToAssemblies(FileHelper.FindFiles(Folder, "*.dll", true, null, excludeFolders), FAllAssemblies, IncludeReferencedAssemblies);
            AddAssemblyFilesAndReferencesToAssemblies(FileHelper.FindFiles(Folder, "*.exe", true, null, excludeFolders), FAllAssemblies, IncludeReferencedAssemblies);
            Status.End();
        }

        private static void AddAssemblyFilesAndReferencesToAssemblies(List<FileInfo> Files, List<Assembly> Assemblies, bool IncludeReferencedAssemblies)
        {
            foreach (FileInfo info in Files)
            {
                AddAssemblyAndReferencesToAssemblies(LoadAssemblyFile(info.FullName), Assemblies, IncludeReferencedAssemblies);
            }
        }

        /// <summary>
        /// Returns the cached assembly whose full name matches the requested name exactly, or null
        /// so the runtime carries on. Because the getter assigns the list before filling it, a
        /// resolve during loading sees the partly built list.
        /// </summary>
        private static Assembly CurrentDomain_ReflectionOnlyAssemblyResolve(object sender, ResolveEventArgs args)
        {
            if (FAllAssemblies != null)
            {
                foreach (Assembly assembly in FAllAssemblies)
                {
                    if (assembly.FullName == args.Name)
                    {
                        return assembly;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null for a file that failed before or fails now. A failure is recorded in both
        /// error lists rather than shown; the message box appears only if LoadFile returns null
        /// without throwing.
        /// </summary>
        public static Assembly LoadAssemblyFile(string Filename)
        {
            Assembly assembly = null;
            if (!LoadAssemblyFileErrorFilenames.Contains(Filename))
            {
                try
                {
                    assembly = Assembly.LoadFile(Filename);
                    if (assembly == null)
                    {
                        MessageBox.Show("Unable to load assembly: " + Filename);
                    }
                }
                catch (Exception exception)
                {
                    LoadAssemblyFileErrorFilenames.Add(Filename);
                    LoadAssemblyErrors.Add("Error while loading " + Filename + ": " + exception.Message);
                }
            }
            return assembly;
        }

        /// <summary>
        /// Rejects assemblies whose full names begin with any of a fixed set of prefixes, or that
        /// contain an app.publish path segment. "System." matches names such as System.Xml, while
        /// "System," matches only the assembly named exactly System.
        /// </summary>
        private static bool IncludeAssemblyName(string FullName)
        {
            return ((((!FullName.StartsWith("System.") && !FullName.StartsWith("Microsoft.Vbe")) && (!FullName.StartsWith("Microsoft.mshtml") && !FullName.StartsWith("Microsoft.Office.Interop."))) && (((!FullName.StartsWith("Korbitec.") && !FullName.StartsWith("Office,")) && (!FullName.StartsWith("DevExpress.") && !FullName.StartsWith("mscorlib,"))) && (!FullName.StartsWith("System,") && !FullName.StartsWith("Interop.")))) && ((((!FullName.StartsWith("WinControlBase,") && !FullName.StartsWith("AxInterop.")) && (!FullName.StartsWith("MSDATASRC,") && !FullName.StartsWith("mscomctl,"))) && ((!FullName.StartsWith("stdole,") && !FullName.StartsWith("ADODB,")) && (!FullName.StartsWith("vshost32,") && !FullName.StartsWith("log4net,")))) && (!FullName.StartsWith("Quill.") && !FullName.Contains(@"\app.publish\"))));
        }

        /// <summary>
        /// True for the same type or a class derived from it; IsSubclassOf does not count
        /// implemented interfaces.
        /// </summary>
        public static bool InheritsFrom(this Type Type, Type BaseType)
        {
            return ((Type == BaseType) || Type.IsSubclassOf(BaseType));
        }

        /// <summary>
        /// Runs only once. If GetTypes throws for an assembly, that assembly adds no types at all,
        /// and loading continues with the next one.
        /// </summary>
        public static void InitialiseAllTypes()
        {
            if (FAllTypes == null)
            {
                FAllTypes = new List<Type>();
                Status.Begin("Loading classes...", true);
                foreach (Assembly assembly in AllAssemblies)
                {
                    string statusString = "";
                    try
                    {
                        // Location can throw for some assemblies; the status text is then left
                        // empty.
                        statusString = System.IO.Path.GetFileName(assembly.Location) + "...";
                    }
                    catch
                    {
                    }
                    Status.Begin(statusString, true);
                    try
                    {
                        foreach (Type type in assembly.GetTypes())
                        {
                            FAllTypes.Add(type);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    Status.End();
                }
                Status.End();
            }
        }

        /// <summary>
        /// The cache is keyed by ParentType and IncludeAbstracts together. Callers get the shared
        /// cached list, so changing it changes the cache.
        /// </summary>
        public static List<Type> GetChildTypes(Type ParentType, bool IncludeAbstracts)
        {
            Tuple<Type, bool> key = Tuple.Create(ParentType, IncludeAbstracts);
            if (FChildTypes.ContainsKey(key))
            {
                return FChildTypes[key];
            }
            List<Type> list = new List<Type>();
            foreach (Type type in AllTypes)
            {
                // The test runs on BaseType, so the parent type itself is excluded, and interfaces
                // (whose BaseType is null) are too. For example, with C : B : A, GetChildTypes(A,
                // false) gives B and C if neither is abstract.
                if (TypeInheritsFrom(type.BaseType, ParentType) && (!type.IsAbstract || IncludeAbstracts))
                {
                    list.Add(type);
                }
            }
            // Entries are never removed, and AllTypes never changes after it is built.
            FChildTypes[key] = list;
            return list;
        }

        /// <summary>
        /// Works like InheritsFrom but returns false instead of throwing when either type is null.
        /// </summary>
        public static bool TypeInheritsFrom(Type Type, Type ParentType)
        {
            if ((Type == null) || (ParentType == null))
            {
                return false;
            }
            if (Type == ParentType)
            {
                return true;
            }
            return Type.IsSubclassOf(ParentType);
        }

        /// <summary>
        /// Uses an exact, case-sensitive match. Enum.GetNames throws if the type is not an enum.
        /// </summary>
        public static bool EnumContainsName(Type EnumType, string Name)
        {
            foreach (string str in System.Enum.GetNames(EnumType))
            {
                if (str == Name)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checking the name first means Enum.Parse sees only valid names, and an unknown name
        /// gives null instead of an exception.
        /// </summary>
        public static object EnumValue(Type EnumType, string Name)
        {
            if (EnumContainsName(EnumType, Name))
            {
                return System.Enum.Parse(EnumType, Name);
            }
            return null;
        }

        public static AttributeType GetTypeAttribute<AttributeType>(this Type Type) where AttributeType: System.Attribute
        {
            return (AttributeType) GetTypeAttribute(Type, typeof(AttributeType), false);
        }

        public static AttributeType GetTypeAttribute<AttributeType>(this Type Type, bool AllowInherited) where AttributeType: System.Attribute
        {
            return (AttributeType) GetTypeAttribute(Type, typeof(AttributeType), AllowInherited);
        }

        /// <summary>
        /// Returns null when the type is null or when the attribute appears zero times or more than
        /// once.
        /// </summary>
        public static System.Attribute GetTypeAttribute(this Type Type, Type AttributeType, bool AllowInherited)
        {
            if (Type != null)
            {
                object[] customAttributes = ((MemberInfo) Type).GetCustomAttributes(AttributeType, AllowInherited);
                if (customAttributes.Length == 1)
                {
                    return (System.Attribute) customAttributes[0];
                }
            }
            return null;
        }

        /// <summary>
        /// A null object throws when GetType is called on it.
        /// </summary>
        public static TypeAttribute TypeAttribute(this object Object)
        {
            return GetTypeAttribute<TypeAttribute>(Object.GetType());
        }

        public static void SortTypesByPluralName(this List<Type> List)
        {
            List.Sort(new Comparison<Type>(LANREROReflection.CompareTypesByPluralName));
        }

        /// <summary>
        /// Compares by PluralName only when both types carry the attribute; otherwise it compares
        /// the short type names.
        /// </summary>
        private static int CompareTypesByPluralName(Type Type1, Type Type2)
        {
            TypeAttribute attribute1 = GetTypeAttribute<TypeAttribute>(Type1);
            TypeAttribute attribute2 = GetTypeAttribute<TypeAttribute>(Type2);
            if ((attribute1 != null) && (attribute2 != null))
            {
                return attribute1.PluralName.CompareTo(attribute2.PluralName);
            }
            return Type1.Name.CompareTo(Type2.Name);
        }

        public static System.Attribute GetPropertyInfoAttribute(PropertyInfo PropertyInfo, Type AttributeType, bool AllowInherited)
        {
            if (PropertyInfo != null)
            {
                object[] customAttributes = PropertyInfo.GetCustomAttributes(AttributeType, AllowInherited);
                if (customAttributes.Length == 1)
                {
                    return (System.Attribute) customAttributes[0];
                }
            }
            return null;
        }

        /// <summary>
        /// Looks up a public property by name. It returns null for a null object, a missing
        /// property, or a property whose value is null, and these three cases cannot be told apart.
        /// </summary>
        public static object GetObjectPropertyValue(this object Object, string PropertyName)
        {
            if (Object != null)
            {
                PropertyInfo property = Object.GetType().GetProperty(PropertyName);
                if (property != null)
                {
                    return property.GetValue(Object, null);
                }
            }
            return null;
        }

        /// <summary>
        /// Any other machine value gives "Unknown".
        /// </summary>
        public static string ImageFileMachineToName(ImageFileMachine ImageFileMachine)
        {
            switch (ImageFileMachine)
            {
                case ImageFileMachine.I386:
                    return "Intel 32-bit";

                case ImageFileMachine.IA64:
                    return "Intel 64-bit";

                case ImageFileMachine.AMD64:
                    return "AMD 64-bit";
            }
            return "Unknown";
        }

        public static List<Assembly> AllAssemblies
        {
            get
            {
                // Assigning the empty list before filling it lets the resolve handler see
                // assemblies as they are added.
                if (FAllAssemblies == null)
                {
                    FAllAssemblies = new List<Assembly>();
                    Status.Begin("Loading libraries...", true);
                    StringList list = LANREROApplication.OtherClassLibraryPathsList();
                    // Removes the trailing backslash from the base directory and adds it as one
                    // more folder to search.
                    list.Add(StringHelper.RemoveFromEnd(AppDomain.CurrentDomain.BaseDirectory, @"\"));
                    foreach (string str in list)
                    {
                        // The first pass loads every file without walking references, so that the
                        // walks in the second pass can resolve against files from all folders.
                        AddAssembliesFromFolder(str, false);
                    }
                    foreach (string str2 in list)
                    {
                        AddAssembliesFromFolder(str2, true);
                    }
                    // GetEntryAssembly can return null; the add method ignores null.
                    AddAssemblyAndReferencesToAssemblies(Assembly.GetEntryAssembly(), FAllAssemblies, true);
                    foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        AddAssemblyAndReferencesToAssemblies(assembly, FAllAssemblies, true);
                    }
                    // Sorting happens last, so GetTypeFromAllAssemblies and AllTypes see
                    // assemblies in name order.
                    FAllAssemblies.Sort(new Comparison<Assembly>(LANREROReflection.AssemblyCompare));
                    Status.End();
                }
                return FAllAssemblies;
            }
        }

        public static List<Type> AllTypes
        {
            get
            {
                if (FAllTypes == null)
                {
                    InitialiseAllTypes();
                }
                return FAllTypes;
            }
        }
    }
}
