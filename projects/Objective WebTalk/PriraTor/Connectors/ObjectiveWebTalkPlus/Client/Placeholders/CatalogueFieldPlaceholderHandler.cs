/*
 * Resolves placeholder text such as cA1:Name against the catalogues of one object and returns the
 * matching field's value. Null means either the text is not in this form, so other handlers may
 * try it, or the catalogue or field could not be found, which is logged as a warning. The object
 * id is used only in those warnings.
 */
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.ObjectiveWebTalk.Library.DataTypes;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Placeholders
{
	/// <summary>
	/// Handles placeholders in the form:
	/// cA[n]:NAME
	/// Where cA[n] is the id of a catalogue on the workitem
	/// and NAME is the value of the field to be retrieved
	/// </summary>
	internal class CatalogueFieldPlaceholderHandler : IPlaceholderHandler
	{
		private readonly ILogger _logger;
		private readonly string _objectId;
		private readonly IReadOnlyList<CatalogueInfo> _catalogues;

		public CatalogueFieldPlaceholderHandler(ILogger logger, string object_id, IReadOnlyList<CatalogueInfo> catalogues)
		{
			this._logger = logger;
			this._objectId = object_id;
			this._catalogues = catalogues;
		}

		public PlaceholderValue GetValue(string placeholder_text)
		{
			// Text without the cA prefix or without a colon does not belong to this handler, so
			// null is returned without a warning.
			if (!placeholder_text.StartsWith("cA") || !placeholder_text.Contains(":"))
				return null;

			// Only the first two parts are used, so for cA1:Name:x the catalogue id is cA1, the
			// field name is Name and the rest is dropped.
			var index = placeholder_text.Split(':');
			var catalogueId = index[0];
			var fieldName = index[1];

			// Catalogue ids match exactly and case-sensitively, and the first matching catalogue
			// wins.
			var catalogue = _catalogues.FirstOrDefault(x => x.Id == catalogueId);
			if (catalogue is null)
			{
				_logger.LogWarning("Could not find catalogue on object. CatalogueId={CatalogueId}, ObjectId={ObjectId}",
					catalogueId, this._objectId);
				return null;
			}

			if (catalogue.Fields is not null)
			{
				foreach (var field in catalogue.Fields)
				{
					// Field names compare ignoring case under the current culture, so NAME finds a
					// field called Name.
					if (string.Equals(field.Name, fieldName, System.StringComparison.CurrentCultureIgnoreCase))
						return new PlaceholderValue(field.Value);
				}
			}

			// A catalogue with null Fields also reaches this warning.
			_logger.LogWarning("Could not find value for field. FieldName={FieldName}, CatalogueId={CatalogueId}, ObjectId={ObjectId}",
				fieldName, catalogueId, this._objectId);
			return null;
		}
	}
}
