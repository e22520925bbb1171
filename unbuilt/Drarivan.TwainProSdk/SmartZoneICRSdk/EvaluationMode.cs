namespace Drarivan.SmartZoneICRSdk
{
	/// <summary>
	/// Specify the behavior of the evaluation mode of the SDK.
	/// </summary>
    public enum EvaluationMode
	{
		/// <summary>
		/// Displays a modal dialog box before scanning or loading an image.
		/// </summary>
		TrialDialog,
		/// <summary>
		/// Delays operations quietly, for a tunable period of time up to 20 minutes.
		/// </summary>
		Timeout,
	}
}
