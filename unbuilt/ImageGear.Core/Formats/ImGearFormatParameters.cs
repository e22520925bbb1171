namespace ImageGear.Formats {
using System;
using ImageGear.Core;

// $Workfile: ImGearFormatParameters.cs $: interface ImGearFormatParameters

/**
 * @class <CODE>ImGearFormatParameters</CODE> is used for sending format
 * parameter to application environment for setting some control values.
 * In fact, this class exists for holding references to the concrete objects
 * that implement settings.
 */
public sealed class ImGearFormatParameters : System.Collections.IEnumerable
{
	private System.Collections.ArrayList magearparameters = new System.Collections.ArrayList ();
		
	/**
	 * Constructs empty <CODE>ImGearFormatParameters</CODE> object.
	 */
	internal ImGearFormatParameters() {}

	// Implementation of public and internal API functions
	/**
	 * Gets the number of parameters stored in this instance.
	 * @return the number of parameters
	 */
	public int Count
	{
		get
		{
			return magearparameters.Count;
		}
	}
	/**
	 * Adds the new parameter to this instance.
	 * @param <CODE>ImGearControlParameter</CODE> parameter - Reference to the
	 * added new <CODE>ImGearControlParameter</CODE> object.
	 */
	internal void Add (ImGearControlParameter parameter)
	{
		magearparameters.Add (parameter);
	}
	/**
	 * Gets a <CODE>ImGearControlParameter</CODE> object by parameter name.
	 * Parameter name should be unique.
	 * @param <CODE>String</CODE> name - the special parameter name.
	 * @return <CODE>ImGearControlParameter</CODE> object with
	 * specified name.
	 */
	public ImGearControlParameter GetByName(String name)
	{
		System.Collections.IEnumerator agearenumerator = magearparameters.GetEnumerator();
		while (agearenumerator.MoveNext())
		{
			ImGearControlParameter en = (ImGearControlParameter)agearenumerator.Current;
			// The first parameter with a matching name wins, because Add does not reject duplicate
			// names.
			if (en.Name == name)
				return en;
		}

		// An unknown name throws rather than returning null; the name is appended directly after
		// "parameter" with no separator.
		ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, "ImGearControlParameters::GetByName - no such parameter" + name);
		return null; // to eliminate warnings
	}

	/**
	 * Gets a <CODE>ImGearControlParameter</CODE> object by index in internal
	 * collection. Collection is zero-based.
	 * @param <CODE>int</CODE> index - The zero-based index of
	 * <CODE>ImGearControlParameter</CODE> object.
	 * @return Reference to the <CODE>ImGearControlParameter</CODE> by specified
	 * index.
	 */
	public ImGearControlParameter this [int index]
	{
		get
		{
			// An out-of-range index, including a negative one, throws through ImGearException
			// instead of the list's own ArgumentOutOfRangeException.
			if (index >= 0 && index < magearparameters.Count)
				return (ImGearControlParameter)magearparameters[index];
			else
				ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, "ImGearControlParameters::Item - incorrect index");
				return null; // to eliminate warnings
		}
	}
	/**
	 * Sets all parameters values stored in this instance to their default
	 * values.
	 */
	public void SetToDefault()
	{
		System.Collections.IEnumerator agearenumerator = magearparameters.GetEnumerator ();
		while(agearenumerator.MoveNext ())
		{
			ImGearControlParameter an = (ImGearControlParameter) agearenumerator.Current;
			// Each reset goes through the parameter's set handler, so the handlers run in the
			// order the parameters were added.
			an.SetToDefault ();
		}
	}
	public System.Collections.IEnumerator GetEnumerator ()
	{
		return magearparameters.GetEnumerator ();
	}
}
}
