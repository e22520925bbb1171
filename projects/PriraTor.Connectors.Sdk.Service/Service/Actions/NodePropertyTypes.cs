namespace PriraTor.Connectors.Sdk.Service.Actions;

/// <summary>Type of a node property column; Hidden may be or-ed to a type to hide the column.</summary>
public enum NodePropertyTypes
{
    Unknown = 0,

    String = 1,
    Text = String,
    NVarChar = String,
    TextShortwrap = String,
    Raw = String,
    Visible = String,
    Editable = String,

    Integer = 2,
    Int32 = Integer,
    Numeric = Integer,

    Int64 = 3,

    Float = 4,
    Decimal = Float,
    Number = Float,

    Boolean = 5,

    Date = 6,

    DateTime = 7,

    Hidden = 0x100
}
