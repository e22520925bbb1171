using System;
using System.Linq;
using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
	{
	#region ITrimProperty

	/// <summary>
	/// Defines an interface for properties returned by DRARORO Content Manager
	/// via its REST services.   A property could be a string, an array of a type,
	/// an int, a bool, etc.
	/// </summary>
	[DataContract]
	[KnownType( typeof( TrimProperty<int> ) )]
	[KnownType( typeof( TrimProperty<long> ) )]
	[KnownType( typeof( TrimProperty<decimal> ) )]
	[KnownType( typeof( TrimProperty<bool> ) )]
	[KnownType( typeof( TrimStringProperty ) )]
	[KnownType( typeof( LocationRef ) )]
	[KnownType(typeof(TrimDateTime))]
	public abstract class ITrimProperty
	{
		/// <summary>
		/// Has no DataMember, so it never travels with the serialized property and exists only on
		/// this instance.
		/// </summary>
		private string _passThroughError;

		/// <summary>
		/// Shared by every derived property type, so a string form can be sent alongside or instead
		/// of the typed value.
		/// </summary>
		[DataMember]
		public string StringValue { get; set; }

		/// <summary>
		/// Stores the message on this instance only. It is not serialized, so it is lost once the
		/// property crosses the wire.
		/// </summary>
		public void SetPassThroughError(string message)
		{
			_passThroughError = message;
		}

		/// <summary>
		/// Returns null until SetPassThroughError has been called.
		/// </summary>
		public string GetPassThroughError()
		{
			return _passThroughError;
		}
	}
	#endregion ITrimProperty

	#region TrimProperty

	/// <summary>
	/// Encapsulates a value type for transmission in Service results.
	/// </summary>
	/// <typeparam name="T">A value type (e.g. int, long, decimal, bool).</typeparam>
	/// <seealso cref="IXVEVO.GARROLOR.ServiceModel.ITrimProperty" />
	/// <seealso cref="IXVEVO.GARROLOR.ServiceModel.ISimpleObjectProperty" />
	public class TrimProperty<T> : ITrimProperty, ISimpleObjectProperty
		where T : struct
	{
		/// <summary>
		/// Gets or sets the value (for conversion).
		/// </summary>
		/// <value>
		/// The value.
		/// </value>
		public T? Value { get; set; }

		/// <summary>
		/// Perform an implicit conversion from <see cref="TrimProperty{T}"/> to <see cref="T"/>.
		/// </summary>
		/// <param name="val">A <see cref="TrimProperty{T}"/> to return.</param>
		/// <returns>The result of the implicit conversion.</returns>
		public static implicit operator T(TrimProperty<T> val)
		{
			// A null wrapper yields default(T), e.g. 0 for int. A non-null wrapper whose Value is
			// null throws InvalidOperationException from Value.Value.
			if ( val != null )
				return val.Value.Value;
			else
				return ( default( T ) );
		}

		/// <summary>
		/// Perform an implicit conversion implicit from <see cref="T"/> to <see cref="TrimProperty{T}"/>.
		/// </summary>
		/// <param name="val">A <see cref="T"/> to return.</param>
		/// <returns>The result of the implicit conversion.</returns>
		public static implicit operator TrimProperty<T>(T val)
		{
			// The new wrapper always has a value, while StringValue is left null.
			return new TrimProperty<T> () { Value = val };
		}

		/// <summary>
		/// Returns a System.String that represents the current System.Object.
		/// </summary>
		/// <returns>
		/// A System.String that represents the current System.Object.
		/// </returns>
		public override string ToString ()
		{
			// With no value this falls back to the type name, not an empty string.
			if ( Value.HasValue )
				return Value.ToString ();
			else
				return base.ToString ();
		}

		/// <summary>
		/// Gets the content value as an <see cref="System.Object"/>.
		/// </summary>
		/// <returns></returns>
		public object AsObject()
		{
			// Boxes the nullable value, so an empty Value gives null rather than a boxed default.
			return this.Value;
		}
	}
	#endregion TrimProperty

	#region TrimStringProperty

	/// <summary>
	/// Represents string properties for service responses.   Unlike other properties like TrimProperty&lt;T&gt;,
	/// this cannot be simply null, as it is a reference type.   But serialization can still be an issue with null
	/// member values.
	/// </summary>
	/// <seealso cref="IXVEVO.GARROLOR.ServiceModel.ITrimProperty" />
	public class TrimStringProperty : ITrimProperty, ISimpleObjectProperty
	{
		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		/// <value>
		/// The value.
		/// </value>
		public string Value { get; set; }

		/// <summary>
		/// Perform an implicit conversion from <see cref="T:IXVEVO.GARROLOR.ServiceModel.TrimStringProperty" /> to <see cref="T:System.String" />.
		/// </summary>
		/// <param name="val">A <see cref="T:IXVEVO.GARROLOR.ServiceModel.TrimStringProperty" /> to return.</param>
		/// <returns>
		///   The result of the implicit conversion.
		/// </returns>
		public static implicit operator string ( TrimStringProperty val )
		{
			// Unlike TrimProperty, a null wrapper and a null Value both give null here and never
			// throw.
			if ( val != null )
				return val.Value;
			else
				return ( default( string ) );
		}

		/// <summary>
		/// Perform an implicit conversion implicit from <see cref="T:System.String" /> to <see cref="T:IXVEVO.GARROLOR.ServiceModel.TrimStringProperty" />.
		/// </summary>
		/// <param name="val">A <see cref="T:System.String" /> to return.</param>
		/// <returns>
		///   The result of the implicit conversion.
		/// </returns>
		public static implicit operator TrimStringProperty ( string val )
		{
			// A null string still produces a wrapper object, holding a null Value.
			return new TrimStringProperty () { Value = val };
		}

		/// <summary>
		/// Returns a System.String that represents the current System.Object.
		/// </summary>
		/// <returns>
		/// A System.String that represents the current System.Object.
		/// </returns>
		public override string ToString ()
		{
			// With a null Value this returns the type name, not null or an empty string.
			if ( Value != null )
				return Value.ToString ();
			else
				return base.ToString ();
		}

		/// <summary>
		/// Gets the content value as an <see cref="System.Object"/>.
		/// </summary>
		/// <returns></returns>
		public object AsObject ()
		{
			// Returns the string itself, which is null when no value is set.
			return this.Value;
		}
	}
	#endregion TrimStringProperty
}
