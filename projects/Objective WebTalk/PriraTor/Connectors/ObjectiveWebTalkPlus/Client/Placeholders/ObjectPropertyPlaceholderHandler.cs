/*
 * Maps the placeholder text id or name, in any letter case, to the object's Id or Name, and
 * returns null for any other text so the next handler can try.
 */
using System;
using PriraTor.Connectors.ObjectiveWebTalk.Library.DataTypes;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Placeholders
{
	/// <summary>
	/// Handles placeholders in the form:
	/// ID
	/// NAME
	/// </summary>
	internal class ObjectPropertyPlaceholderHandler : IPlaceholderHandler
	{
		private readonly ObjectInfo _objectInfo;

		public ObjectPropertyPlaceholderHandler(ObjectInfo object_info)
		{
			this._objectInfo = object_info;
		}

		public PlaceholderValue GetValue(string placeholder_text)
		{
			// ToLower uses the current culture, so ID, Id and id all reach the id case.
			return placeholder_text.ToLower() switch
			{
				"id" => new PlaceholderValue(this._objectInfo.Id),
				"name" => new PlaceholderValue(this._objectInfo.Name),
				_ => null
			};
		}
	}
}
