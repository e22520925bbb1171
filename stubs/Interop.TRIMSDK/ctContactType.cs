// Stands in for the ctContactType enum of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the values 104 uses.
namespace Interop.TRIMSDK
{
    public enum ctContactType
    {
        ctAuthor,
        ctAddressee,
        ctClient,
        ctOther,
        ctRepresentative,
        ctCustom1,
        ctCustom2,
        ctCustom3,
        ctCustom4,
        ctCustom5,
        ctCustom6,
        ctCustom7,
        ctCustom8,
        ctCustom9,
        ctCustom10,
    }
}
