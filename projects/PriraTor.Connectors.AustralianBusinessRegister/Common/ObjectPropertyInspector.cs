/*
 * Resolves dotted property paths with optional list indexes against an object by reflection, and
 * lists the paths a type offers. GetObjectPlaceholderNames produces names like
 * "Addresses[0].Street", written in the same syntax that GetPropertyValue parses. This lets names
 * offered in a picker be resolved later against real objects.
 */
using PriraTor.Connectors.Sdk.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace PriraTor.Connectors.AustralianBusinessRegister.Common
{
	public static class ObjectPropertyInspector
	{
		/// <summary>
		/// For "Items[2].Name", path_head is "Items[2]", property_name is "Items", property_index
		/// is "2" and path_tail is "Name". The method reads Items, takes element 2, then recurses
		/// with "Name". A null item, an unknown name or an out-of-range index gives null.
		/// </summary>
		public static object GetPropertyValue( object item, string property_path )
		{
			if ( item == null )
				return null;
			var path_head = property_path.Split( new[] { '.' } )[0];
			var property_name = Regex.Match( path_head, @"^[^\[]+" ).Value;
			var property_index = Regex.Match( path_head, @"(?<=\[)\d+(?=\]$)" ).Value;
			var path_tail = property_path.Substring( path_head.Length );
			path_tail = path_tail.TrimStart( new[] { '.' } );
			var property_infos = item.GetType().GetProperties();
			if ( property_infos != null && property_infos.Length > 0 )
			{
				// Property names are compared case-sensitively, so "familyname" does not match
				// familyName.
				var property_info = property_infos.FirstOrDefault( p => String.Equals( property_name, p.Name ) );
				if ( property_info == null )
					return null;
				object value = property_info.GetValue( item, null );
				if ( value != null && !String.IsNullOrEmpty( property_index ) )
				{
					var index = int.Parse( property_index );
					value = ( (IEnumerable<object>)value ).ElementAtOrDefault( index );
				}
				if ( value != null && !String.IsNullOrEmpty( path_tail ) )
					value = GetPropertyValue( value, path_tail );
				return value;
			}
			return null;
		}

		/// <summary>
		/// Simple-typed properties become leaf names. Arrays and generic IEnumerable types get
		/// "[0]" and continue with their element type. Any other property type is descended into
		/// with a dotted prefix.
		/// </summary>
		public static IEnumerable<string> GetObjectPlaceholderNames( Type object_type, string prefix = "" )
		{
			const string dot_string = ".";
			const string list_index = "[0]";
			var placeholder_names = new List<string>();
			foreach ( var property in object_type.GetProperties().NonNull() )
			{
				var property_type = property.PropertyType;
				// This check runs before the collection test, so string is a leaf even though it
				// implements IEnumerable<char>.
				if ( IsPrimitiveObjectType( property_type ) )
				{
					placeholder_names.Add( prefix + property.Name );
				}
				else if ( property_type.IsArray || ( property_type.IsGenericType && property_type.GetInterfaces().Concat( new[] { property_type } ).Any( t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof( IEnumerable<> ) ) ) )
				{
					if ( property_type.IsArray )
						property_type = property_type.GetElementType();
					else
						property_type = property_type.GetGenericArguments().FirstOrDefault();
					var new_prefix = prefix + property.Name + list_index;
					if ( IsPrimitiveObjectType( property_type ) )
					{
						placeholder_names.Add( new_prefix );
					}
					else
					{
						var child_property_names = GetObjectPlaceholderNames( property_type, new_prefix + dot_string );
						placeholder_names.AddRange( child_property_names );
					}
				}
				else
				{
					var child_property_names = GetObjectPlaceholderNames( property_type, prefix + property.Name + dot_string );
					placeholder_names.AddRange( child_property_names );
				}
			}
			return placeholder_names;
		}

		/// <summary>
		/// Leaf types are CLR primitives plus DateTime, decimal and string.
		/// </summary>
		static bool IsPrimitiveObjectType( Type object_type ) => object_type.IsPrimitive || object_type == typeof( DateTime ) || object_type == typeof( decimal ) || object_type == typeof( string );
	}
}
