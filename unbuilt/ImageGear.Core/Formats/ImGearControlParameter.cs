namespace ImageGear.Formats {
using System;
using ImageGear.Core;

// $Workfile: ImGearControlParameter.cs $: implementation of the ImGearControlParameter class

/**
 * @class <CODE>ImGearControlParameter</CODE> is used for work with each control
 * parameter.
 * Each object of this class has unique name and value. There is also setter
 * and getter function for work with this value.
 */

public sealed class ImGearControlParameter
{
	private object mgearvalue;
	private readonly bool mgearisReadOnly; 
	private ImGearControlParameterGetHandler mdelegateGet;
	private ImGearControlParameterSetHandler mdelegateSet;  
	private readonly String magearName;
	private readonly Object mageardefaultValue;

	/**
	 * Constructs <CODE>ImGearControlParameter</CODE> object and initializes its
	 * name and value.
	 * @param <CODE>String</CODE> name - The name of the control parameter which is
	 * used for getting it later.
	 * @param <CODE>Object</CODE> value - The initial parameter value
	 * (depends on the value kind).
	 */
	internal ImGearControlParameter(String name, Object value) : this(name, value, false) {}

	/**
	 * Constructs <CODE>ImGearControlParameter</CODE> object and initializes its
	 * name, value and flag <CODE>isReadOnly</CODE>.
	 * @param <CODE>String</CODE> name - The name of the control parameter which is
	 * used for getting it later.
	 * @param <CODE>Object</CODE> value - The initial parameter value
	 * (depends on the value kind).
	 * @param <CODE>bool</CODE> isReadOnly - "true" means that a warning is
	 * raised whenever the value is read or written.
	 */
	internal ImGearControlParameter(String name, Object value, bool isReadOnly)
	{
		if (value == null)
			throw new ArgumentNullException("value", "ImGearControlParameter : argument value is null");
		magearName = name;
		// The default is the very object given at construction, and SetToDefault hands it back as
		// the current value.
		mgearvalue = mageardefaultValue = value;
		mgearisReadOnly = isReadOnly;
	}

	/**
	 * Gets System.String type - the name of the control parameter.
	 */
	public String Name
	{
		get
		{
			return magearName;
		}
	}
	/**
	 * Gets or sets Object type - the value of the file parameter
	 * (depends on the value kind).
	 */
	public Object Value
	{
		get
		{
			// The warning is raised before the get handler runs, so every read of a read-only
			// parameter warns, even if the value has not changed.
			if (mgearisReadOnly)
				ImGearWarning.RaiseWarning(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE,
					String.Format("ImGearControlParameter.Value - parameter \"{0}\" is read-only", magearName));
			return GetCurrentValue();
		}
		set
		{
			if (value == null)
				throw new ArgumentNullException("value", "ImGearControlParameter.Value : value == null");
			// The check compares exact runtime types, so a subclass or a boxed int passed to a
			// long parameter raises INVALID_TYPE even though it would convert.
			if (value.GetType() != mgearvalue.GetType() )
				ImGearException.ThrowError(ImGearErrorCodes.INVALID_TYPE);
			// A read-only parameter only raises a warning here; the value is still written unless
			// the warning handler throws.
			if (mgearisReadOnly)
				ImGearWarning.RaiseWarning(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE,
					String.Format("ImGearControlParameter.Value - parameter \"{0}\" is read-only", magearName));
			SetCurrentValue(value);
		}
	}

	// Implementation of public and internal API functions
	/**
	 * Gets an <CODE>Object</CODE> with the default value of the file parameter.
	 * @return default <CODE>Object</CODE> value of the parameter.
	 */
	public Object GetDefaultValue ()
	{
		return mageardefaultValue;
	}
	/**
	 * This method sets the default value to the contol parameter value.
	 */
	public void SetToDefault ()
	{
		// The set handler runs here too, so a reset is pushed to the format in the same way a
		// normal assignment is, but without the type check or the read-only warning.
		SetCurrentValue (mageardefaultValue);
	}

	/**
	 * Reads the current value through the get handler, if one is attached,
	 * and returns the stored value.
	 */
	internal Object GetCurrentValue ()
	{
		if (mdelegateGet != null)
			mgearvalue = mdelegateGet();
		return mgearvalue;
	}

	/**
	 * Passes the new value to the set handler, if one is attached, and
	 * stores it.
	 */
	internal void SetCurrentValue (Object value)
	{
		if (mdelegateSet != null)
			mdelegateSet(value);
		mgearvalue = value;
	}

	/**
	 * @interface ImGearControlParameterGetHandler
	 */
	internal delegate Object ImGearControlParameterGetHandler();

	/**
	 * @interface ImGearControlParameterSetHandler
	 */
	internal delegate void ImGearControlParameterSetHandler(Object value);


	/**
	 * An event handler invoked by the <CODE>Value</CODE> getter to retrieve the
	 * value of the file control parameter. The formatter overloads this method.
	 * The method must return an Object containing an updated parameter value,
	 * if the parameter can be read dynamically.
	 */
	internal event ImGearControlParameterGetHandler GetHandler {
		add {
						ImGearControlParameterGetHandler oldHandler;
						ImGearControlParameterGetHandler newHandler = mdelegateGet;
						// Lock-free add: combine with the current list and publish with
						// CompareExchange, retrying if another thread changed the field in
						// between, so no concurrent subscription is lost.
						do
						{
								oldHandler = newHandler;
								ImGearControlParameterGetHandler handler = (ImGearControlParameterGetHandler)System.Delegate.Combine(oldHandler, value);
								newHandler = System.Threading.Interlocked.CompareExchange(ref mdelegateGet, handler, oldHandler);
						} while (newHandler != oldHandler);
				}
		remove {
						ImGearControlParameterGetHandler oldHandler;
						ImGearControlParameterGetHandler newHandler = mdelegateGet;
						// Same retry loop as add; removing a handler that was never added leaves
						// the list unchanged.
						do
						{
								oldHandler = newHandler;
								ImGearControlParameterGetHandler handler = (ImGearControlParameterGetHandler)System.Delegate.Remove(oldHandler, value);
								newHandler = System.Threading.Interlocked.CompareExchange(ref mdelegateGet, handler, oldHandler);
						} while (newHandler != oldHandler);
				}
	}

	/**
	 * An event handler invoked by the <CODE>Value</CODE> setter to update the
	 * value of the file control parameter. The formatter overloads this method.
	 * The method must take an Object argument containing a new value of the
	 * parameter.
	 */
	internal event ImGearControlParameterSetHandler SetHandler {
		add {
						ImGearControlParameterSetHandler oldHandler;
						ImGearControlParameterSetHandler newHandler = mdelegateSet;
						do
						{
								oldHandler = newHandler;
								ImGearControlParameterSetHandler handler = (ImGearControlParameterSetHandler)System.Delegate.Combine(oldHandler, value);
								newHandler = System.Threading.Interlocked.CompareExchange(ref mdelegateSet, handler, oldHandler);
						} while (newHandler != oldHandler);
				}
		remove {
						ImGearControlParameterSetHandler oldHandler;
						ImGearControlParameterSetHandler newHandler = mdelegateSet;
						do
						{
								oldHandler = newHandler;
								ImGearControlParameterSetHandler handler = (ImGearControlParameterSetHandler)System.Delegate.Remove(oldHandler, value);
								newHandler = System.Threading.Interlocked.CompareExchange(ref mdelegateSet, handler, oldHandler);
						} while (newHandler != oldHandler);
				}
	}
}
}
