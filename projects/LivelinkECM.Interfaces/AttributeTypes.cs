namespace LivelinkECM.Interfaces
{
    /// <summary>
    /// Category attribute types. The plugin (upload field types), the 10.0 and the 10.5 connector name them
    /// in three styles, which are one set of values; kestCategory marks an attribute named for a lookup.
    /// </summary>
    public enum AttributeTypes
    {
        String, STRING = String,
        String_MultiLine, MULTI_LINE_TEXT = String_MultiLine, MultiLine = String_MultiLine,
        String_Popup, ENUM_STRING = String_Popup, StringValidValues = String_Popup,
        Integer, LONG = Integer,
        Integer_Popup, ENUM_LONG = Integer_Popup, IntegerValidValues = Integer_Popup,
        Real, DOUBLE = Real, Float = Real,
        Real_Popup, ENUM_DOUBLE = Real_Popup, FloatValidValues = Real_Popup,
        Date, DATE = Date,
        Date_Popup, ENUM_DATE = Date_Popup, DateValidValues = Date_Popup,
        Boolean, BOOLEAN = Boolean,
        User, USER_LIST = User, UserSelection = User,
        Undefined_Set, ATTRIBUTE_SET = Undefined_Set, Set = Undefined_Set,
        kestCategory
    }
}
