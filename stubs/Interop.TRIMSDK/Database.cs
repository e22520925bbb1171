// Stands in for the Database interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface Database
    {
        string Id { get; }
        string Name { get; }
        bool IsValid { get; }
        bool IsConnected { get; }
        int SdkVersion { get; }
        string ErrorMessage { get; }
        Location CurrentUser { get; }
        void Connect();
        void Disconnect();
        Database SpawnImpersonatedDatabase(string login_name);
        ActionDef GetActionDef(object id);
        Classification GetClassification(object id);
        Record GetContainerRecordUI(int parent_window, string search_string, object initial_selection);
        FieldDefinition GetFieldDefinition(object id);
        Location GetLocation(object id);
        KeywordSetDefinition GetLookupSet(object id);
        Record GetRecord(object id);
        RecordSearch GetRecordSearch(object id);
        RecordType GetRecordType(object id);
        Schedule GetSchedule(object id);
        SecurityCaveat GetSecurityCaveat(object id);
        SecurityLevel GetSecurityLevel(object id);
        Workflow GetWorkflow(object id);
        WorkflowTemplate GetWorkflowTemplate(object id);
        ActionDefs MakeActionDefs();
        Classifications MakeClassifications();
        Locations MakeLocations();
        KeywordSetDefinitions MakeLookupSets();
        RecordSearches MakeRecordSearches();
        RecordTypes MakeRecordTypes();
        Records MakeRecords();
        Schedules MakeSchedules();
        SecurityCaveats MakeSecurityCaveats();
        SecurityLevels MakeSecurityLevels();
        WorkflowTemplates MakeWorkflowTemplates();
        Workflows MakeWorkflows();
        Location NewLocation();
        Record NewRecord(object record_type);
        RecordSearch NewRecordSearch();
    }
}
