namespace A {
	using System;
	using System.Runtime.CompilerServices;
	
	/// <summary>
	/// Custom assembly attribute.
	/// </summary>
	public class AssemblyInfoAttribute : System.Attribute {
        /// <summary>
	    /// Constructor.
	    /// </summary>
	    public AssemblyInfoAttribute (String str) {}
	}
}
