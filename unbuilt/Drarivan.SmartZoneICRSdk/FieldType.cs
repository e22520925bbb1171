namespace Drarivan.SmartZoneICRSdk
{
	/// <summary>
	/// Field Types enumeration
	/// </summary>
	public enum FieldType
	{
		/// <summary>
		/// Values are explicit and spaced apart, so they must stay fixed; any stored or exchanged
		/// number keeps its meaning only if these are not renumbered.
		/// </summary>
		GeneralText = 0,
		Currency = 10, //   Currency (Dollars)
		CurrencyPlus = 20,
		Date = 40,	//   Date Field
		Email = 50,
		SocialSecurityNumber = 60,	//   Social Security Number
		Time = 70,	//   Hour/Minutes clock time
		UnitedStatesPhoneNumber = 80,
		URL = 130,
		RegularExpression = 140,	//   Regular Expression
		DataValidationList = 150,
		Unknown = 255
	}
}
