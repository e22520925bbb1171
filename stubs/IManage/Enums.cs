// Stands in for the enums of the iManage WorkSite COM SDK (IManage type library) that the WorkSite connector names.
namespace IManage
{
    /// <summary>Profile attributes. Custom attribute n is imPAttrCustom1 + n - 1, its description imPAttrCustom1Description + n - 1.</summary>
    public enum imProfileAttributeID
    {
        imProfileDocNum = 1, imProfileVersion, imProfileName, imProfileDescription, imProfileAuthor, imProfileOperator, imProfileType,
        imProfileClass, imProfileSubClass, imProfileComment, imProfileLocation, imProfileDeclared,
        imPAttrCustom1 = 25, imPAttrCustom2 = 26, imPAttrCustom1Description = 55
    }

    public enum imCheckOutOptions { imCkoLockContent }

    /// <summary>What a check-in makes: the document's first version, a version after the latest, or new content for this version.</summary>
    public enum imCheckinDisposition { imCheckinNewDocument, imCheckinNewVersion, imCheckinReplaceOriginal }

    public enum imSecurityType { imPublic, imView, imPrivate }

    public enum imAccessRight { imRightNone, imRightRead, imRightReadWrite, imRightAll }
}
