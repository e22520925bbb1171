using System;

namespace PriraTor.Connectors.Sdk.Client;

/// <summary>What a text setting accepts (flags: Numeric | WholeNumber).</summary>
[Flags]
public enum ConnectorTextBoxValidations
{
    /// <summary>Any text.</summary>
    None = 0,
    NONE = None,
    Default = None,
    NoValidation = None,
    AllowAll = None,
    FreeFormat = None,
    Text = None,
    String = None,
    TextFreeNullable = None,
    CONN_TEXTBOX_ALPHANUMERIC = None,
    Any = None,

    /// <summary>Digits only.</summary>
    Numeric = 1,
    Number = Numeric,
    Numerical = Numeric,
    NumericOnly = Numeric,
    NumbersOnly = Numeric,
    OnlyNumbers = Numeric,
    CONN_TEXTBOX_NUMERIC = Numeric,

    /// <summary>A whole number.</summary>
    WholeNumber = 2,
    Integer = WholeNumber,
    IntegersOnly = WholeNumber,

    /// <summary>A whole number greater than or equal to zero.</summary>
    PositiveInteger = 4 | WholeNumber,
    PositiveIntegers = PositiveInteger,
    UnsignedInteger = PositiveInteger,
}
