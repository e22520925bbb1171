namespace PriraTor.Connectors.Sdk.Service;

/// <summary>What a text setting accepts; the other names are the spellings the connectors use.</summary>
public enum TextBoxValidations
{
    None = 0,
    AllCharacters = None,
    NoValidations = None,
    NotRequired = None,
    Default = None,

    AllCharactersExceptSpaces = 1,

    /// <summary>Must not be blank.</summary>
    Required = 2,

    Integer = 3,
    Numeric = Integer,
    Number = Integer,
    NumericOnly = Integer,
    NumericValue = Integer,
    VALIDATION_NUMERIC_ONLY = Integer,

    /// <summary>Zero or more.</summary>
    PositiveInteger = 4,
    Natural = PositiveInteger,

    Decimal = 5,

    PositiveDecimal = 6
}
