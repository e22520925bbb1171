namespace PriraTor.Connectors.Sdk.Client.Tools;

/// <summary>The icon of the older IContext.FormTools message box (values as Sdk.UI's QuestionIcon, InformationIcon).</summary>
public enum CustomMessageBoxIcons
{
    Question = 0x20,
    Information = 0x40,
}
