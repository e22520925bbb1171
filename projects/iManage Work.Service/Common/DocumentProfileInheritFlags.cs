namespace PriraTor.Connectors.iManageWork.Common;

/// <summary>
/// Which profile values come from the parent folder; Customs is indexed by custom number (0 to 99, as CustomN names
/// allow).
/// </summary>
public class DocumentProfileInheritFlags
{
    public bool Author { get; set; }
    public bool Class { get; set; }
    public bool Operator { get; set; }
    public bool SubClass { get; set; }
    public bool[] Customs { get; } = new bool[100];
}
