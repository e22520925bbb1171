// Stands in for the PCDDocObject of the eDOCS DM client: creates, fetches and updates one object (a profile, a
// folder link) of the object type it is set to, in the target library.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Interop.eDocsDM.PCDClient
{
    public abstract class DocObject<TPropertyList> : PCDObject where TPropertyList : PropertyList, new()
    {
        private const string TARGET_LIBRARY = "%TARGET_LIBRARY";
        private const string OBJECT_IDENTIFIER = "%OBJECT_IDENTIFIER";
        private const string STATUS = "%STATUS";

        private string _objectType;
        private readonly Dictionary<string, string> _properties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private Dictionary<string, string> _returned = new Dictionary<string, string>();

        public int SetObjectType(string zObjType)
        {
            _objectType = null;
            return Run(library =>
            {
                if (!DmStore.HasForm(library, zObjType))
                    return Fail($"Object type '{zObjType}' does not exist in library '{library}'.");
                _objectType = zObjType;
                return Succeed();
            });
        }

        public int SetProperty(string zPropName, object vVal)
        {
            _properties[zPropName] = Convert.ToString(vVal, CultureInfo.InvariantCulture);
            return Succeed();
        }

        public int SetTrustee(string zTrusteeName, int iTrusteeFlags, int iTrusteeRights) => SetProperty("%TRUSTEE:" + zTrusteeName, iTrusteeFlags + ":" + iTrusteeRights);

        /// <summary>A new object of the type with the properties set; it returns its number and version, a profile locked until it is unlocked.</summary>
        public int Create() => Run(library =>
        {
            if (_objectType == null)
                return Fail("No object type is set.");
            if (_properties.TryGetValue("PARENT", out var parent) && !File.Exists(DmStore.ProfilePath(library, parent)))
                return Fail($"Parent '{parent}' not found in library '{library}'.");
            var properties = Values();
            properties[DmStore.OBJECT_TYPE] = _objectType;
            properties[DmStore.VERSION_ID] = "1";
            properties[DmStore.LOCKED] = "Y";
            var number = DmStore.Create(library, properties);
            _returned = new Dictionary<string, string> { [OBJECT_IDENTIFIER] = number, [DmStore.VERSION_ID] = "1" };
            return Succeed();
        }, Target);

        /// <summary>Returns the properties of the object the identifier names.</summary>
        public int Fetch() => Run(library =>
        {
            if (_objectType == null)
                return Fail("No object type is set.");
            var number = Number();
            if (!File.Exists(DmStore.ProfilePath(library, number)))
                return Fail($"Object '{number}' not found in library '{library}'.");
            _returned = DmStore.Read(DmStore.ProfilePath(library, number));
            return Succeed();
        }, Target);

        /// <summary>Writes the properties set into the object the identifier names; %STATUS %UNLOCK unlocks it.</summary>
        public int Update() => Run(library =>
        {
            var path = DmStore.ProfilePath(library, Number());
            if (!File.Exists(path))
                return Fail($"Object '{Number()}' not found in library '{library}'.");
            var properties = DmStore.Read(path);
            foreach (var property in Values())
                properties[property.Key] = property.Value;
            if (properties.TryGetValue(STATUS, out var status) && properties.Remove(STATUS) && status == "%UNLOCK")
                properties.Remove(DmStore.LOCKED);
            DmStore.Save(path, properties);
            return Succeed();
        }, Target);

        public object GetReturnProperty(string zPropName) => _returned.TryGetValue(zPropName, out var value) ? value : null;

        public TPropertyList GetReturnProperties()
        {
            var list = new TPropertyList();
            list.Fill(_returned.ToList());
            return list;
        }

        private string Target => _properties.TryGetValue(TARGET_LIBRARY, out var library) ? library : null;

        private string Number() => _properties.TryGetValue(OBJECT_IDENTIFIER, out var number) ? number : "";

        /// <summary>The properties to store: not the addressing ones, nor the "[Return]" requests.</summary>
        private Dictionary<string, string> Values() => _properties.Where(p => p.Key != TARGET_LIBRARY && p.Key != OBJECT_IDENTIFIER && p.Value != "[Return]")
            .ToDictionary(p => p.Key, p => p.Value, StringComparer.OrdinalIgnoreCase);
    }
}
