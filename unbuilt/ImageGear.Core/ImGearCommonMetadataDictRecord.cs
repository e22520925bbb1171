namespace ImageGear.Core
{
    /// <summary>
    /// <para>A metadata dictionary record that holds a tag and its name.</para>
    /// </summary>
    public struct ImGearCommonMetadataDictRecord : IImGearMetadataDictRecord
    {
		/// <summary>
		/// Value type: copies handed out by a dictionary are independent, so setting Tag or Name on
		/// one does not change the stored record.
		/// </summary>
		private int _tag;
		private string _name;

		public ImGearCommonMetadataDictRecord ( int tag, string name )
		{
			this._tag = tag;
			this._name = name;
		}

		public int Tag
        {
            get
			{
				return this._tag;
			}

            set
			{
				this._tag = value;
			}
        }

		public string Name
        {
            get
			{
				return this._name;
			}

            set
			{
				this._name = value;
			}
        }
    }

} // namespace ImageGear.Core
