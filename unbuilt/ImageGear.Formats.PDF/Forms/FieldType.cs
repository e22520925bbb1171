/*
 * Form field kinds, numbered from push buttons at 1 to signatures at 7.
 */
namespace ImageGear.Formats.PDF.Forms
{
  public enum FieldType
  {
    PushButtonField = 1,
    RadioButtonField,
    CheckboxField,
    TextField,
    ComboBoxField,
    ListBoxField,
    SignatureField
  }
}
