using PriraTor.Connectors.Shared.Core;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;


// ReSharper disable once CheckNamespace
namespace PriraTor.Connectors.SharePoint2013.Client.Model
{
	/// <summary>
	/// Parameter  object
	/// </summary>
	internal class Parameter : ModelBase<InitiationParameterFields>
	{
		private Parameter(int key_number, ILogger logger) : base(key_number, logger)
		{
		}

		internal static Parameter Parse(int key_number, List<FieldValue> field_values, ILogger logger)
		{
			var param = new Parameter(key_number, logger);

			// Get / remove all of the parameter fields
			param.ParseAndRemoveFields(field_values);

			// Throw if there are remaining fields
			if (field_values.Count > 0)
			{
				// Any field the initiation parameter enum does not recognise is an error; the
				// message lists each leftover field's current key.
				throw new Exception(string.Format(
					"Invalid initiation parameter fields detected: \n\n{0}",
					string.Join(Environment.NewLine, field_values.Select(field => field.Keys.Peek()))
				));
			}

			return param;
		}
	}
}
