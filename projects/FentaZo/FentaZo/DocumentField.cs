/*
 * Carries one named, typed value of a document.
 */
namespace RenlaRen.FentaZo
{
	public class DocumentField
	{
		public string Name { get; set; }
		public FieldTypes Type { get; set; }
		public object Value { get; set; }
	}
}
