namespace ImageGear.Display
{
	/// <summary>
	/// Controls the resampling of an image displayed using an <see cref="IImGearPageDisplay"/>
	/// object.
	/// </summary>
	/// <remarks>
	/// <para>Use this object to control the resampling of an image being displayed using an <see cref="IImGearPageDisplay"/>
	/// object.  You can use it to specify the method of resampling and switch it to and from
	/// functioning (its effect is the same whether its 
	/// <see cref="IImGearDisplayObject.Enabled">Enabled</see> property is <b>false</b> or
	/// <see cref="Method"/> is set to (<see cref="ImGearResampleModes.NONE">NONE</see>).</para>
	/// </remarks>
	// IMGEARDOTNETDOC(2204)
	public interface IImGearResample: IImGearDisplayObject, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Gets or sets the type of resampling the <see cref="IImGearPageDisplay"/> object uses for
		/// this object.
		/// </summary>
		/// <value>If you set the value to <see cref="ImGearResampleModes.NONE">NONE</see>, the
		/// display will use zero-order resampling.  If the value is <see
		/// cref="ImGearResampleModes.BILINEAR">BILINEAR</see>, the display uses weighted average
		/// (bilinear) resampling which is the default behavior.</value>
		ImGearResampleModes Method { get; set; }
	}

}
