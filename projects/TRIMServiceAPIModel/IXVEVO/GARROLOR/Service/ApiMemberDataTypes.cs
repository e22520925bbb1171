namespace IXVEVO.GARROLOR.Service
{
    /// <summary>The DataType texts of ApiMember.</summary>
    public static class ApiMemberDataTypes
    {
        public const string Boolean = "boolean";
        public const string String = "string";
    }
}
