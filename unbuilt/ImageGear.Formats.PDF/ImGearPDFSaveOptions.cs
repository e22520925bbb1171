/*
 * Adds a preflight-conversion setting to the general save options; the property is a plain field
 * accessor and stays null until set.
 */
namespace ImageGear.Formats.PDF
{
	using A;
	using ImageGear.Core;
	using ImageGear.Formats;

	public class ImGearPDFSaveOptions : ImGearSaveOptions
	{
		private ImGearPDFPreflightConvertOptions preflightOptions;

		public ImGearPDFSaveOptions()
		{
		}

		public ImGearPDFPreflightConvertOptions PreflightOptions
		{
			get
			{
				return this.preflightOptions;
			}
			set
			{
				this.preflightOptions = value;
			}
		}
	}
}
