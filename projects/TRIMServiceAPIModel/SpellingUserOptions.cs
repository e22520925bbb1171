/*
 * Defines the request body a client posts to /UserOptions/Spelling to change spelling options,
 * with a UserOptionsResponse as the typed reply. Each option is a private field behind a public
 * property. The getter passes the field and that option's PropertyIds value to setPropertyValue
 * and keeps whatever comes back. The setter only assigns. Serializers read and write through these
 * properties, so a read during serialization also goes through setPropertyValue. Three options are
 * TrimStringProperty values and the other thirteen are TrimProperty<bool> flags.
 */
using System.Runtime.Serialization;
using ServiceStack;


namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// With DataContract on the class, only members marked DataMember are serialized, so the
    /// private backing fields never appear on the wire. Route binds this type to POST
    /// /UserOptions/Spelling, and IReturn&lt;UserOptionsResponse&gt; tells typed ServiceStack
    /// clients what comes back.
    /// </summary>
    [DataContract]
    [Api("Update Spelling", BodyParameter = 0)]
    [Route("/UserOptions/Spelling", "POST")]
    public class SpellingUserOptions : IUserOptions, IReturn<UserOptionsResponse>
    {

        /// <summary>
        /// Backing field written from two places: the setter, and the getter, which overwrites it
        /// with setPropertyValue's result on every read.
        /// </summary>
        private TrimStringProperty _advancedSpellingOptions;

        /// <summary>
        /// The wire key is the property name with the class name in front
        /// (SpellingUserOptionsAdvancedSpellingOptions), so a request body must use that key.
        /// IsRequired=false marks the option as optional in the API metadata.
        /// </summary>
        [ApiMember(Name="SpellingUserOptionsAdvancedSpellingOptions", DataType="string", IsRequired=false)]
        [DataMember(Name="SpellingUserOptionsAdvancedSpellingOptions")]
        public TrimStringProperty AdvancedSpellingOptions
        {
            get
            {
                // The current field value and the option's id both go to setPropertyValue, and the
                // result replaces the field before it is returned. The getter is therefore not a
                // plain read: two reads in a row each make the call, and the second passes in what
                // the first stored.
                this._advancedSpellingOptions = this.setPropertyValue<TrimStringProperty>(this._advancedSpellingOptions, PropertyIds.SpellingUserOptionsAdvancedSpellingOptions);
                return this._advancedSpellingOptions; 
            }
            // Plain assignment with no call to setPropertyValue; a value assigned here is what the
            // next get passes in.
            set { this._advancedSpellingOptions = value;}
        }
        
        
        /// <summary>
        /// Backing field for the option kept under the Obsolete name; it follows the same
        /// read-through pattern as the others.
        /// </summary>
        private TrimStringProperty _advancedSpellingOptionsObsolete;

        /// <summary>
        /// Still a DataMember, so a request body can set it just like AdvancedSpellingOptions;
        /// nothing in this class links the two.
        /// </summary>
        [ApiMember(Name="SpellingUserOptionsAdvancedSpellingOptionsObsolete", DataType="string", IsRequired=false)]
        [DataMember(Name="SpellingUserOptionsAdvancedSpellingOptionsObsolete")]
        public TrimStringProperty AdvancedSpellingOptionsObsolete
        {
            get
            {
                // Uses its own id, PropertyIds.SpellingUserOptionsAdvancedSpellingOptionsObsolete,
                // so it is handled apart from AdvancedSpellingOptions.
                this._advancedSpellingOptionsObsolete = this.setPropertyValue<TrimStringProperty>(this._advancedSpellingOptionsObsolete, PropertyIds.SpellingUserOptionsAdvancedSpellingOptionsObsolete);
                return this._advancedSpellingOptionsObsolete; 
            }
            set { this._advancedSpellingOptionsObsolete = value;}
        }
        
        
        /// <summary>
        /// Third and last string-valued option in this class.
        /// </summary>
        private TrimStringProperty _extraDictionaries;

        /// <summary>
        /// DataType="string" is what the metadata reports, while the C# type is the
        /// TrimStringProperty wrapper.
        /// </summary>
        [ApiMember(Name="SpellingUserOptionsExtraDictionaries", DataType="string", IsRequired=false)]
        [DataMember(Name="SpellingUserOptionsExtraDictionaries")]
        public TrimStringProperty ExtraDictionaries
        {
            get
            {
                this._extraDictionaries = this.setPropertyValue<TrimStringProperty>(this._extraDictionaries, PropertyIds.SpellingUserOptionsExtraDictionaries);
                return this._extraDictionaries; 
            }
            set { this._extraDictionaries = value;}
        }
        
        
        /// <summary>
        /// First of the thirteen boolean options; each wraps its value in TrimProperty&lt;bool&gt;
        /// rather than a bare bool.
        /// </summary>
        private TrimProperty<bool> _useAmerican;

        [ApiMember(Name="SpellingUserOptionsUseAmerican", DataType="boolean", IsRequired=false)]
        [DataMember(Name="SpellingUserOptionsUseAmerican")]
        public TrimProperty<bool> UseAmerican
        {
            get
            {
                // The type argument here is TrimProperty<bool>, so setPropertyValue receives and
                // returns the wrapper, not the bool inside it.
                this._useAmerican = this.setPropertyValue<TrimProperty<bool>>(this._useAmerican, PropertyIds.SpellingUserOptionsUseAmerican);
                return this._useAmerican; 
            }
            set { this._useAmerican = value;}
        }
        
        
        /// <summary>
        /// UseBritish is a separate flag from UseAmerican; nothing in this class makes them
        /// exclusive, so a request may set both.
        /// </summary>
        private TrimProperty<bool> _useBritish;

        [ApiMember(Name="SpellingUserOptionsUseBritish", DataType="boolean", IsRequired=false)]
        [DataMember(Name="SpellingUserOptionsUseBritish")]
        public TrimProperty<bool> UseBritish
        {
            get
            {
                this._useBritish = this.setPropertyValue<TrimProperty<bool>>(this._useBritish, PropertyIds.SpellingUserOptionsUseBritish);
                return this._useBritish; 
            }
            set { this._useBritish = value;}
        }
        
        
        /// <summary>
        /// UseChinese through UseVietnamese repeat the UseAmerican pattern, each with a private
        /// field, a prefixed wire key and its own PropertyIds value.
        /// </summary>
        private TrimProperty<bool> _useChinese;

        [ApiMember(Name="SpellingUserOptionsUseChinese", DataType="boolean", IsRequired=false)]
        [DataMember(Name="SpellingUserOptionsUseChinese")]
        public TrimProperty<bool> UseChinese
        {
            get
            {
                // A value posted under SpellingUserOptionsUseChinese arrives through the setter;
                // this getter then hands it to setPropertyValue on the next read.
                this._useChinese = this.setPropertyValue<TrimProperty<bool>>(this._useChinese, PropertyIds.SpellingUserOptionsUseChinese);
                return this._useChinese; 
            }
            set { this._useChinese = value;}
        }
        
        
        private TrimProperty<bool> _useDutch;

        [ApiMember(Name="SpellingUserOptionsUseDutch", DataType="boolean", IsRequired=false)]
        [DataMember(Name="SpellingUserOptionsUseDutch")]
        public TrimProperty<bool> UseDutch
        {
            get
            {
                // Referencing PropertyIds.SpellingUserOptionsUseDutch means this property will not
                // compile without that id, so ids and properties have to be added together.
                this._useDutch = this.setPropertyValue<TrimProperty<bool>>(this._useDutch, PropertyIds.SpellingUserOptionsUseDutch);
                return this._useDutch; 
            }
            set { this._useDutch = value;}
        }
        
        
        private TrimProperty<bool> _useFrench;

        [ApiMember(Name="SpellingUserOptionsUseFrench", DataType="boolean", IsRequired=false)]
        [DataMember(Name="SpellingUserOptionsUseFrench")]
        public TrimProperty<bool> UseFrench
        {
            get
            {
                this._useFrench = this.setPropertyValue<TrimProperty<bool>>(this._useFrench, PropertyIds.SpellingUserOptionsUseFrench);
                return this._useFrench; 
            }
            set { this._useFrench = value;}
        }
        
        
        private TrimProperty<bool> _useGerman;

        [ApiMember(Name="SpellingUserOptionsUseGerman", DataType="boolean", IsRequired=false)]
        [DataMember(Name="SpellingUserOptionsUseGerman")]
        public TrimProperty<bool> UseGerman
        {
            get
            {
                this._useGerman = this.setPropertyValue<TrimProperty<bool>>(this._useGerman, PropertyIds.SpellingUserOptionsUseGerman);
                return this._useGerman; 
            }
            set { this._useGerman = value;}
        }
        
        
        private TrimProperty<bool> _useItalian;

        [ApiMember(Name="SpellingUserOptionsUseItalian", DataType="boolean", IsRequired=false)]
        [DataMember(Name="SpellingUserOptionsUseItalian")]
        public TrimProperty<bool> UseItalian
        {
            get
            {
                this._useItalian = this.setPropertyValue<TrimProperty<bool>>(this._useItalian, PropertyIds.SpellingUserOptionsUseItalian);
                return this._useItalian; 
            }
            set { this._useItalian = value;}
        }
        
        
        private TrimProperty<bool> _usePortuguese;

        [ApiMember(Name="SpellingUserOptionsUsePortuguese", DataType="boolean", IsRequired=false)]
        [DataMember(Name="SpellingUserOptionsUsePortuguese")]
        public TrimProperty<bool> UsePortuguese
        {
            get
            {
                this._usePortuguese = this.setPropertyValue<TrimProperty<bool>>(this._usePortuguese, PropertyIds.SpellingUserOptionsUsePortuguese);
                return this._usePortuguese; 
            }
            set { this._usePortuguese = value;}
        }
        
        
        /// <summary>
        /// UsePortugueseBrazil is its own option, not a variant of UsePortuguese; the two use
        /// different fields, keys and ids.
        /// </summary>
        private TrimProperty<bool> _usePortugueseBrazil;

        [ApiMember(Name="SpellingUserOptionsUsePortugueseBrazil", DataType="boolean", IsRequired=false)]
        [DataMember(Name="SpellingUserOptionsUsePortugueseBrazil")]
        public TrimProperty<bool> UsePortugueseBrazil
        {
            get
            {
                this._usePortugueseBrazil = this.setPropertyValue<TrimProperty<bool>>(this._usePortugueseBrazil, PropertyIds.SpellingUserOptionsUsePortugueseBrazil);
                return this._usePortugueseBrazil; 
            }
            set { this._usePortugueseBrazil = value;}
        }
        
        
        private TrimProperty<bool> _useRussian;

        [ApiMember(Name="SpellingUserOptionsUseRussian", DataType="boolean", IsRequired=false)]
        [DataMember(Name="SpellingUserOptionsUseRussian")]
        public TrimProperty<bool> UseRussian
        {
            get
            {
                this._useRussian = this.setPropertyValue<TrimProperty<bool>>(this._useRussian, PropertyIds.SpellingUserOptionsUseRussian);
                return this._useRussian; 
            }
            set { this._useRussian = value;}
        }
        
        
        private TrimProperty<bool> _useSpanish;

        [ApiMember(Name="SpellingUserOptionsUseSpanish", DataType="boolean", IsRequired=false)]
        [DataMember(Name="SpellingUserOptionsUseSpanish")]
        public TrimProperty<bool> UseSpanish
        {
            get
            {
                this._useSpanish = this.setPropertyValue<TrimProperty<bool>>(this._useSpanish, PropertyIds.SpellingUserOptionsUseSpanish);
                return this._useSpanish; 
            }
            set { this._useSpanish = value;}
        }
        
        
        private TrimProperty<bool> _useSwedish;

        [ApiMember(Name="SpellingUserOptionsUseSwedish", DataType="boolean", IsRequired=false)]
        [DataMember(Name="SpellingUserOptionsUseSwedish")]
        public TrimProperty<bool> UseSwedish
        {
            get
            {
                this._useSwedish = this.setPropertyValue<TrimProperty<bool>>(this._useSwedish, PropertyIds.SpellingUserOptionsUseSwedish);
                return this._useSwedish; 
            }
            set { this._useSwedish = value;}
        }
        
        
        /// <summary>
        /// Last option. Adding another means a new field, a property carrying ApiMember and
        /// DataMember with the SpellingUserOptions prefix, and a matching PropertyIds member passed
        /// from its getter.
        /// </summary>
        private TrimProperty<bool> _useVietnamese;

        [ApiMember(Name="SpellingUserOptionsUseVietnamese", DataType="boolean", IsRequired=false)]
        [DataMember(Name="SpellingUserOptionsUseVietnamese")]
        public TrimProperty<bool> UseVietnamese
        {
            get
            {
                this._useVietnamese = this.setPropertyValue<TrimProperty<bool>>(this._useVietnamese, PropertyIds.SpellingUserOptionsUseVietnamese);
                return this._useVietnamese; 
            }
            set { this._useVietnamese = value;}
        }
        
        


    }
}
