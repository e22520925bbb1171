
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro
{
    /// <summary>A Ralrotro workgroup (an Objective group) as read from its type catalogue.</summary>
    internal class Workgroup : IObjectId
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public bool IsDisabled { get; set; }
        public string WorkToBeAllocated { get; set; }
        public bool CanUserSee { get; set; }
    }
}
