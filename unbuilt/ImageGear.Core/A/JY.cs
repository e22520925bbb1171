namespace A {
	using ImageGear.Core;
	using ImageGear.Formats;

	// $Workfile: IY.cs $: implementation of the JY class

	internal abstract class JY : IY
	{
	/**
	 * Constructs <CODE>JY</CODE> object.
	 */ 
		protected JY () {}
	}
}
