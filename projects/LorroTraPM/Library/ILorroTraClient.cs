using System.Collections.Generic;
using PriraTor.Connectors.LorroTraSolutions.PracticeManagement.Common;

namespace PriraTor.Connectors.LorroTraSolutions.PracticeManagement.Library
{
    /// <summary>
    /// A session with the practice-management server.
    /// </summary>
    public interface ILorroTraClient
    {
        /// <summary>
        /// Signs in to the database with the user's name and password.
        /// </summary>
        ClientResult Connect(ConnectionParams connection_params);

        /// <summary>
        /// Checks that the session made by Connect is accepted by the server.
        /// </summary>
        ClientResult TestConnectionSettings();

        /// <summary>
        /// The tags the server offers for uploaded documents.
        /// </summary>
        ClientResult<IEnumerable<string>> GetFolderTags();

        /// <summary>
        /// Stores the file under the property's UPRN, with the tags given (none when null).
        /// </summary>
        ClientResult Upload(string path, string uprn, List<string> tags);
    }
}
