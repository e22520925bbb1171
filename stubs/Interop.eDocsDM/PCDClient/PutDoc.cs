// Stands in for the PCDPutDoc of the eDOCS DM client: finds the document version the criteria name
// (%TARGET_LIBRARY, %DOCUMENT_NUMBER, %VERSION_ID) and gives its %CONTENT stream.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Interop.eDocsDM.PCDClient
{
    /// <summary>
    /// Execute reads the %DOCUMENT_NUMBER profile, requires it locked and %VERSION_ID from 1 to its
    /// stored version, and keeps that content path; once NextRow returns 1, "%CONTENT" gives a
    /// TPutStream overwriting that file.
    /// </summary>
    public abstract class PutDoc<TPutStream> : PCDObject where TPutStream : PutStream, new()
    {
        private readonly Dictionary<string, string> _criteria = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private string _content;
        private bool _row;

        public int AddSearchCriteria(string zPropName, object vCriteria)
        {
            _criteria[zPropName] = Convert.ToString(vCriteria, CultureInfo.InvariantCulture);
            return Succeed();
        }

        public int Execute() => Run(library =>
        {
            _criteria.TryGetValue("%DOCUMENT_NUMBER", out var number);
            _criteria.TryGetValue("%VERSION_ID", out var version);
            var profile = DmStore.Read(DmStore.ProfilePath(library, number ?? ""));
            if (!profile.TryGetValue(DmStore.VERSION_ID, out var latest) || !int.TryParse(version, out var id) || id < 1 || id > int.Parse(latest))
                return Fail($"Document {number} has no version {version} in library '{library}'.");
            if (!profile.ContainsKey(DmStore.LOCKED))
                return Fail($"Document {number} is not checked out.");
            _content = DmStore.ContentPath(library, number, version);
            _row = false;
            return Succeed();
        }, _criteria.TryGetValue("%TARGET_LIBRARY", out var target) ? target : null);

        public int NextRow()
        {
            var found = _content != null && !_row;
            _row = true;
            return found ? 1 : 0;
        }

        public object GetPropertyValue(string zPropName)
        {
            if (zPropName != "%CONTENT" || !_row || _content == null)
                return null;
            Directory.CreateDirectory(Path.GetDirectoryName(_content));
            var stream = new TPutStream();
            stream.Open(_content);
            return stream;
        }
    }
}
