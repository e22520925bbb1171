/*
 * Holds a single CMap operator name, stored in Name by the constructor.
 */
using ImageGear.Formats.PDF;


namespace A {
	internal class CMapOperator {
		internal string Name;

		/**
		 * constructor.
		 * @param nameValue The value of the name.
		 */
		internal CMapOperator(string nameValue)
		{
			this.Name = nameValue;
		}
	}
}
