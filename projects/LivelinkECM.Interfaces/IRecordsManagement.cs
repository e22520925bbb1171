using LivelinkECM.Interfaces.Classes;

namespace LivelinkECM.Interfaces
{
    /// <summary>
    /// The Records Management module on a signed-in session: the classification tree, and classifying and
    /// marking official what was uploaded.
    /// </summary>
    public interface IRecordsManagement
    {
        void Initialise(IConnectorLogger logger, SessionInfo session, bool use_windows_authentication);
        ClassificationInfo GetClassificationRoot();
        ClassificationInfo[] GetClassificationChildren(int classification_id);
        bool ApplyClassification(int node_id, int classification_id, ClassifyInfo fields);
        bool MarkOfficial(int node_id);
        string GetErrorMessage();
    }
}
