using System;
using System.ComponentModel;
using A;

namespace ImageGear.Core {
	/// <summary>
	/// Specifies the base class for all types of lookup tables.
	/// </summary>
	/// 
	/// <seealso cref="T:ImageGear.Core.ImGearFullLUT"/>
	/// <seealso cref="T:ImageGear.Core.ImGearLinearLUT"/>
	public abstract class ImGearLUT : ICloneable, INotifyPropertyChanged {
		/// <summary>
		/// Specifies the depth of input values processed by this table,
		/// measured in bits per channel.
		/// </summary>
		public abstract int InputDepth { get; }

		/// <summary>
		/// Specifies the depth of the table's output values, measured in bits
		/// per channel.
		/// </summary>
		public abstract int OutputDepth { get; }

		/// <summary>
		/// Specifies whether or not the table input values are signed or unsigned.
		/// Signed means that values are in the range -32768 to +32767 (16-bit).
		/// Unsigned means that values are in the range 0 to 65535 (16-bit).
		/// </summary>
		public abstract bool InputIsSigned { get; }

		/// <summary>
		/// Specifies whether or not the table output values are signed or unsigned.
		/// Signed means that values are in the range -32768 to +32767 (16-bit).
		/// Unsigned means that values are in the range 0 to 65535 (16-bit).
		/// </summary>
		public abstract bool OutputIsSigned { get; }

		/// <summary>
		/// Provides a software indexer for querying values from the lookup table.
		/// </summary>
		/// 
		/// <param name="index">Specifies a key indicating a value within the lookup
		/// table to retrieve. The range of values given should be specific <see cref="P:ImageGear.Core.ImGearLUT.InputDepth"/>
		/// property.</param>
		/// 
		/// <value>Returns a value derived from the lookup table when using
		/// a 32-bit integer to query the indexer.</value>
		/// 
		public abstract int this[int index] { get; set; }

		/// 
		/// <summary>
		/// Provides a software indexer for querying values from the lookup table.
		/// </summary>
		/// 
		/// <param name="index">Specifies a key indicating a value within the lookup
		/// table to retrieve. Caution is advised when using values outside the range
		/// of values given by the <see cref="P:ImageGear.Core.ImGearLUT.InputDepth"/>
		/// property.</param>
		/// 
		/// <value>Returns a value derived from the lookup table when using
		/// a 64-bit integer to query the indexer.</value>
		/// 
		public abstract long this[long index] { get; set; }

		//
		// The Clone method and IClonable implementation
		//
		/// 
		/// <summary>
		/// Returns a deep copy of the current instance.
		/// </summary>
		/// <returns>An identical deep copy of the current instance.</returns>
		/// 
		/// <seealso cref="T:ImageGear.Core.ImGearLUT"/>
		public abstract ImGearLUT Clone();

		/// 
		/// <summary>
		/// Appends a specified LUT to the current LUT, so that the results of
		/// multiple LUTs can be concatenated. A new instance
		/// of <see cref="T:ImageGear.Core.ImGearLUT"/> is returned.
		/// </summary>
		/// 
		/// <param name="lookupTable">Specifies another implementation of <see cref="T:ImageGear.Core.ImGearLUT"/> to
		/// be concatenated with this instance.</param>
		/// 
		public abstract ImGearLUT Concatenate(ImGearLUT lookupTable);

		/// 
		/// <summary>
		/// Copies the specified lookup table to the current LUT.
		/// </summary>
		/// 
		/// <param name="lookupTable">Specifies an existing lookup table to be copied
		/// to the current LUT.</param>
		/// 
		public abstract void CopyFrom(ImGearLUT lookupTable);

		/// <summary>
		/// This method is IMPLEMENTATION-SPECIFIC and should not
		/// be called by external code. Only Full-LUT classes should
		/// perform any useful work within this method; all others should
		/// throw an exception. This method exposes the Full LUT structure.
		/// </summary>
		internal abstract System.Array GetTableArray();

		/// <summary>
		/// Gets the positions of the minimum and maximum values stored inside the lookup table.
		/// </summary>
		internal abstract ImageGear.Processing.ImGearChannelStatistics GetStatistics();

		//
		// Constructor
		//
		/// <summary>
		/// Initializes a new instance of the <see cref="T:ImageGear.Core.ImGearLUT"/> class.
		/// </summary>
		protected ImGearLUT() {}

		/// 
		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		/// 
		/// <seealso cref="T:ImageGear.Core.ImGearLUT"/>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Notifies clients that a property value has changed.
		/// </summary>
		/// 
		/// <param name="name">Specifies the name of the property that changed.</param>
		/// 
		/// <seealso cref="T:ImageGear.Core.ImGearLUT"/>
		protected void OnPropertyChanged(string name) { if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(name)); }

		
		#region ICloneable Members
		/// <summary>
		/// The explicit ICloneable member routes to the typed abstract Clone, so both paths produce
		/// the same deep copy.
		/// </summary>
		object ICloneable.Clone() {
			return Clone();
		}
		#endregion
}
}
