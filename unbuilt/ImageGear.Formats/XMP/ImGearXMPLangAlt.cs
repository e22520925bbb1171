using System;
using System.Collections.Generic;

using ImageGear.Core;
using ImageGear.Formats.Internal;

namespace ImageGear.Formats.XMP {
	/// <summary>
	/// Holds text in alternative languages, one entry per language tag. Each property reads or
	/// writes the entry for its own tag.
	/// </summary>
	public class ImGearXMPLangAlt	{
		private List<LangAltEntry> entries;

		/// <summary>
		/// Returns copies of the entries, so changing the array does not change this object.
		/// </summary>
		internal LangAltEntry[] GetEntries() {
			LangAltEntry[] values = new LangAltEntry[entries.Count];
			for(Int32 i = 0; i < entries.Count; i++) {
				values[i] = new LangAltEntry(entries[i].Text, entries[i].Language);
			}
			return values;
		}
		/// <summary>
		/// Copies the entries it is given. A null array throws.
		/// </summary>
		internal ImGearXMPLangAlt(LangAltEntry[] values) {
			entries = new List<LangAltEntry>();
			
			for(Int32 i = 0; i < values.Length; i++) {
				entries.Add(new LangAltEntry(values[i].Text, values[i].Language));
			}
		}

    ///<summary>
    /// Initializes an instance of the <see cref = "ImGearXMPLangAlt"/> class.
    ///</summary>
		public  ImGearXMPLangAlt() {
			entries = new List<LangAltEntry>();
		}
		
    /// Retrieves a string in the specified language.
    /// Returns null if there is no string for the specified language.
    private string GetValue(string language)		{
			string SrcString = null;
			for(Int32 i = 0; i < entries.Count; i++) {
				if(entries[i].Language == language) {
					SrcString = entries[i].Text;
					break;
				}
			}
			return(SrcString);
		}
		
		/// <summary>
		/// Removes the first entry with this tag, then appends the new value at the end. A null
		/// value only removes the entry. Because of this, setting a value moves it to the end of
		/// the entry order.
		/// </summary>
		private void SetValue(string language, string value)	{
			// simply erasing this item when value == NULL
			Int32 i = 0;

			while(i < entries.Count) {
				if(entries[i].Language == language) {
					entries.RemoveAt(i);
					break;
				}
				i++;
			}

			if(value != null) {
				entries.Add(new LangAltEntry(value, language));
			}
		}

    ///<summary>Gets or sets the default value.</summary>
    public string Default {
      // "x-default" is the tag for the language-neutral default text.
      get { return GetValue("x-default"); }
      set { SetValue("x-default", value); }
    }
		
    ///<summary>Gets or sets the afrikaans value.</summary>
		public string Afrikaans {
			get { return GetValue("af"); }
			set { SetValue("af", value); }
		}
		
    ///<summary>Gets or sets the albanian value.</summary>
		public string Albanian {
			get { return GetValue("sq"); }
			set { SetValue("sq", value); }
		}
		
    ///<summary>Gets or sets the arabic(united arab emirates) value.</summary>
		public string ArabicUnitedArabEmirates {
			get { return GetValue("ar-ae"); }
			set { SetValue("ar-ae", value); }
		}
		
    ///<summary>Gets or sets the arabic(bahrain) value.</summary>
		public string ArabicBahrain {
			get { return GetValue("ar-bh"); }
			set { SetValue("ar-bh", value); }
		}
		
    ///<summary>Gets or sets the Algerian arabic value.</summary>
		public string ArabicAlgeria {
			get { return GetValue("ar-dz"); }
			set { SetValue("ar-dz", value); }
		}
		
    ///<summary>Gets or sets the Egyptian arabic value.</summary>
		public string ArabicEgypt {
			get { return GetValue("ar-eg"); }
			set { SetValue("ar-eg", value); }
		}
		
    ///<summary>Gets or sets the iraq value.</summary>
		public string ArabicIraq {
			get { return GetValue("ar-iq"); }
			set { SetValue("ar-iq", value); }
		}
		
    ///<summary>Gets or sets the jordan value.</summary>
		public string ArabicJordan {
			get { return GetValue("ar-jo"); }
			set { SetValue("ar-jo", value); }
		}
		
    ///<summary>Gets or sets the kuwait value.</summary>
		public string ArabicKuwait {
			get { return GetValue("ar-kw"); }
			set { SetValue("ar-kw", value); }
		}
		
    ///<summary>Gets or sets the lebanon value.</summary>
		public string ArabicLebanon {
			get { return GetValue("ar-lb"); }
			set { SetValue("ar-lb", value); }
		}
		
    ///<summary>Gets or sets the libya value.</summary>
		public string ArabicLibya {
			get { return GetValue("ar-ly"); }
			set { SetValue("ar-ly", value); }
		}
		
    ///<summary>Gets or sets the Moroccan arabic value.</summary>
		public string ArabicMorocco {
			get { return GetValue("ar-ma"); }
			set { SetValue("ar-ma", value); }
		}
		
    ///<summary>Gets or sets the oman value.</summary>
		public string ArabicOman {
			get { return GetValue("ar-om"); }
			set { SetValue("ar-om", value); }
		}
		
    ///<summary>Gets or sets the qatar value.</summary>
		public string ArabicQatar {
			get { return GetValue("ar-qa"); }
			set { SetValue("ar-qa", value); }
		}
		
    ///<summary>Gets or sets the saudi arabia value.</summary>
		public string ArabicSaudiArabia {
			get { return GetValue("ar-sa"); }
			set { SetValue("ar-sa", value); }
		}
		
    ///<summary>Gets or sets the Syrian arabic value.</summary>
		public string ArabicSyria {
			get { return GetValue("ar-sy"); }
			set { SetValue("ar-sy", value); }
		}
		
    ///<summary>Gets or sets the tunisia value.</summary>
		public string ArabicTunisia {
			get { return GetValue("ar-tn"); }
			set { SetValue("ar-tn", value); }
		}
		
    ///<summary>Gets or sets the yemen value.</summary>
		public string ArabicYemen {
			get { return GetValue("ar-ye"); }
			set { SetValue("ar-ye", value); }
		}
		
    ///<summary>Gets or sets the armenian value.</summary>
		public string Armenian {
			get { return GetValue("hy"); }
			set { SetValue("hy", value); }
		}
		
    ///<summary>Gets or sets the azeri latin value.</summary>
		public string AzeriLatin {
			// AzeriLatin and AzeriCyrillic both use "az-az", so they read and write the same
			// entry.
			get { return GetValue("az-az"); }
			set { SetValue("az-az", value); }
		}
		
    ///<summary>Gets or sets the azeri cyrillic value.</summary>
		public string AzeriCyrillic {
			get { return GetValue("az-az"); }
			set { SetValue("az-az", value); }
		}

    ///<summary>Gets or sets the basque value.</summary>
		public string Basque {
			get { return GetValue("eu"); }
			set { SetValue("eu", value); }
		}
		
    ///<summary>Gets or sets the belarusian value.</summary>
		public string Belarusian {
			get { return GetValue("be"); }
			set { SetValue("be", value); }
		}
		
    ///<summary>Gets or sets the bulgarian value.</summary>
		public string Bulgarian {
			get { return GetValue("bg"); }
			set { SetValue("bg", value); }
		}
		
    ///<summary>Gets or sets the catalan value.</summary>
		public string Catalan {
			get { return GetValue("ca"); }
			set { SetValue("ca", value); }
		}
		
    ///<summary>Gets or sets the chinese PRC value.</summary>
		public string ChineseChina {
			get { return GetValue("zh-cn"); }
			set { SetValue("zh-cn", value); }
		}
		
    ///<summary>Gets or sets the hongkong value.</summary>
		public string ChineseHongKongSAR {
			get { return GetValue("zh-hk"); }
			set { SetValue("zh-hk", value); }
		}
		
    ///<summary>Gets or sets the macau value.</summary>
		public string ChineseMacauSAR {
			get { return GetValue("zh-mo"); }
			set { SetValue("zh-mo", value); }
		}
		
    ///<summary>Gets or sets the singapore value.</summary>
		public string ChineseSingapore {
			get { return GetValue("zh-sg"); }
			set { SetValue("zh-sg", value); }
		}
		
    ///<summary>Gets or sets the taiwan value.</summary>
		public string ChineseTaiwan {
			get { return GetValue("zh-tw"); }
			set { SetValue("zh-tw", value); }
		}
		
    ///<summary>Gets or sets the croatian value.</summary>
		public string Croatian {
			get { return GetValue("hr"); }
			set { SetValue("hr", value); }
		}
		
    ///<summary>Gets or sets the czech value.</summary>
		public string Czech {
			get { return GetValue("cs"); }
			set { SetValue("cs", value); }
		}
		
    ///<summary>Gets or sets the danish value.</summary>
		public string Danish {
			get { return GetValue("da"); }
			set { SetValue("da", value); }
		}
		
    ///<summary>Gets or sets the dutch value.</summary>
		public string DutchNetherlands {
			get { return GetValue("nl"); }
			set { SetValue("nl", value); }
		}
		
    ///<summary>Gets or sets the belgian value.</summary>
		public string DutchBelgium {
			get { return GetValue("nl-be"); }
			set { SetValue("nl-be", value); }
		}
		
    ///<summary>Gets or sets the english(australian) value.</summary>
		public string EnglishAustralia {
			get { return GetValue("en-au"); }
			set { SetValue("en-au", value); }
		}
		
    ///<summary>Gets or sets the belize value.</summary>
		public string EnglishBelize {
			get { return GetValue("en-bz"); }
			set { SetValue("en-bz", value); }
		}
		
    ///<summary>Gets or sets the english(canada) value.</summary>
		public string EnglishCanada {
			get { return GetValue("en-ca"); }
			set { SetValue("en-ca", value); }
		}
		
    ///<summary>Gets or sets the caribbean value.</summary>
		public string EnglishCaribbean {
			get { return GetValue("en-cb"); }
			set { SetValue("en-cb", value); }
		}
		
    ///<summary>Gets or sets the english(ireland) value.</summary>
		public string EnglishIreland {
			get { return GetValue("en-ie"); }
			set { SetValue("en-ie", value); }
		}
		
    ///<summary>Gets or sets the english(jamaica) value.</summary>
		public string EnglishJamaica {
			get { return GetValue("en-jm"); }
			set { SetValue("en-jm", value); }
		}
		
    ///<summary>Gets or sets the english(newzealand) value.</summary>
		public string EnglishNewZealand {
			get { return GetValue("en-nz"); }
			set { SetValue("en-nz", value); }
		}
		
    ///<summary>Gets or sets the english(phillippines) value.</summary>
		public string EnglishPhillippines {
			get { return GetValue("en-ph"); }
			set { SetValue("en-ph", value); }
		}
		
    ///<summary>Gets or sets the english(south africa) value.</summary>
		public string EnglishSouthAfrica {
			get { return GetValue("en-za"); }
			set { SetValue("en-za", value); }
		}
		
    ///<summary>Gets or sets the english(trinidad) value.</summary>
		public string EnglishTrinidad {
			get { return GetValue("en-tt"); }
			set { SetValue("en-tt", value); }
		}
		
    ///<summary>Gets or sets the english(united kingdom) value.</summary>
		public string EnglishUnitedKingdom {
			get { return GetValue("en-gb"); }
			set { SetValue("en-gb", value); }
		}
		
    ///<summary>Gets or sets the english(united states) value.</summary>
		public string EnglishUnitedStates {
			get { return GetValue("en-us"); }
			set { SetValue("en-us", value); }
		}
		
    ///<summary>Gets or sets the estonian value.</summary>
		public string Estonian {
			get { return GetValue("et"); }
			set { SetValue("et", value); }
		}
		
    ///<summary>Gets or sets the farsi value.</summary>
		public string Farsi {
			get { return GetValue("fa"); }
			set { SetValue("fa", value); }
		}
		
    ///<summary>Gets or sets the finnish value.</summary>
		public string Finnish {
			get { return GetValue("fi"); }
			set { SetValue("fi", value); }
		}
		
    ///<summary>Gets or sets the faroese value.</summary>
		public string Faroese {
			get { return GetValue("fo"); }
			set { SetValue("fo", value); }
		}
		
    ///<summary>Gets or sets the french value.</summary>
		public string FrenchFrance {
			get { return GetValue("fr"); }
			set { SetValue("fr", value); }
		}
		
    ///<summary>Gets or sets the belgian value.</summary>
		public string FrenchBelgium {
			get { return GetValue("fr-be"); }
			set { SetValue("fr-be", value); }
		}
		
    ///<summary>Gets or sets the french(canada) value.</summary>
		public string FrenchCanada {
			get { return GetValue("fr-ca"); }
			set { SetValue("fr-ca", value); }
		}
		
    ///<summary>Gets or sets the luxembourg value.</summary>
		public string FrenchLuxembourg {
			get { return GetValue("fr-lu"); }
			set { SetValue("fr-lu", value); }
		}
		
    ///<summary>Gets or sets the french(swizerland) value.</summary>
		public string FrenchSwitzerland {
			get { return GetValue("fr-ch"); }
			set { SetValue("fr-ch", value); }
		}
		
    ///<summary>Gets or sets the irish gaelic value.</summary>
		public string GaelicIreland {
			get { return GetValue("gd-ie"); }
			set { SetValue("gd-ie", value); }
		}
		
    ///<summary>Gets or sets the scottish gaelic value.</summary>
		public string GaelicScotland {
			get { return GetValue("gd-sg"); }
			set { SetValue("gd-sg", value); }
		}
		
    ///<summary>Gets or sets the german value.</summary>
		public string GermanGermany {
			get { return GetValue("de"); }
			set { SetValue("de", value); }
		}
		
    ///<summary>Gets or sets the austrian value.</summary>
		public string GermanAustria {
			get { return GetValue("de-at"); }
			set { SetValue("de-at", value); }
		}
		
    ///<summary>Gets or sets the german(liechtenstein) value.</summary>
		public string GermanLiechtenstein {
			get { return GetValue("de-li"); }
			set { SetValue("de-li", value); }
		}
		
    ///<summary>Gets or sets the german(luxembourg) value.</summary>
		public string GermanLuxembourg {
			get { return GetValue("de-lu"); }
			set { SetValue("de-lu", value); }
		}
		
    ///<summary>Gets or sets the swiss german value.</summary>
		public string GermanSwitzerland {
			get { return GetValue("de-ch"); }
			set { SetValue("de-ch", value); }
		}
		
    ///<summary>Gets or sets the greek value.</summary>
		public string Greek {
			get { return GetValue("el"); }
			set { SetValue("el", value); }
		}
		
    ///<summary>Gets or sets the hebrew value.</summary>
		public string Hebrew {
			get { return GetValue("he"); }
			set { SetValue("he", value); }
		}
		
    ///<summary>Gets or sets the hindi value.</summary>
		public string Hindi {
			get { return GetValue("hi"); }
			set { SetValue("hi", value); }
		}
		
    ///<summary>Gets or sets the Hungarian value.</summary>
		public string Hungarian {
			get { return GetValue("hu"); }
			set { SetValue("hu", value); }
		}
		
    ///<summary>Gets or sets the icelandic value.</summary>
		public string Icelandic {
			get { return GetValue("is"); }
			set { SetValue("is", value); }
		}
		
    ///<summary>Gets or sets the indonesian value.</summary>
		public string Indonesian {
			get { return GetValue("id"); }
			set { SetValue("id", value); }
		}
		
    ///<summary>Gets or sets the italian value.</summary>
		public string ItalianItaly {
			get { return GetValue("it"); }
			set { SetValue("it", value); }
		}
		
    ///<summary>Gets or sets the italian(switzerland) value.</summary>
		public string ItalianSwitzerland {
			get { return GetValue("it-ch"); }
			set { SetValue("it-ch", value); }
		}
		
    ///<summary>Gets or sets the Japanese value.</summary>
		public string Japanese {
			get { return GetValue("ja"); }
			set { SetValue("ja", value); }
		}
		
    ///<summary>Gets or sets the korean value.</summary>
		public string Korean {
			get { return GetValue("ko"); }
			set { SetValue("ko", value); }
		}
		
    ///<summary>Gets or sets the latvian value.</summary>
		public string Latvian {
			get { return GetValue("lv"); }
			set { SetValue("lv", value); }
		}
		
    ///<summary>Gets or sets the lithuanian value.</summary>
		public string Lithuanian {
			get { return GetValue("lt"); }
			set { SetValue("lt", value); }
		}
		
    ///<summary>Gets or sets the macedonian value.</summary>
		public string MacedonianFYROM {
			get { return GetValue("mk"); }
			set { SetValue("mk", value); }
		}
		
    ///<summary>Gets or sets the malay value.</summary>
		public string MalayMalaysia {
			get { return GetValue("ms-my"); }
			set { SetValue("ms-my", value); }
		}
		
    ///<summary>Gets or sets the malay(brunei) value.</summary>
		public string MalayBrunei {
			get { return GetValue("ms-bn"); }
			set { SetValue("ms-bn", value); }
		}
		
    ///<summary>Gets or sets the maltese value.</summary>
		public string Maltese {
			get { return GetValue("mt"); }
			set { SetValue("mt", value); }
		}
		
    ///<summary>Gets or sets the marathi value.</summary>
		public string Marathi {
			get { return GetValue("mr"); }
			set { SetValue("mr", value); }
		}
		
    ///<summary>Gets or sets the norwegian bokmal value.</summary>
		public string NorwegianBokml {
			// NorwegianBokml and NorwegianNynorsk both use "no", so they share one entry.
			get { return GetValue("no"); }
			set { SetValue("no", value); }
		}
		
    ///<summary>Gets or sets the norwegian nynorsk value.</summary>
		public string NorwegianNynorsk {
			get { return GetValue("no"); }
			set { SetValue("no", value); }
		}
		
    ///<summary>Gets or sets the polish value.</summary>
		public string Polish {
			get { return GetValue("pl"); }
			set { SetValue("pl", value); }
		}
		
    ///<summary>Gets or sets the portuguese value.</summary>
		public string PortuguesePortugal {
			get { return GetValue("pt"); }
			set { SetValue("pt", value); }
		}
		
    ///<summary>Gets or sets the portuguese(brazil) value.</summary>
		public string PortugueseBrazil {
			get { return GetValue("pt-br"); }
			set { SetValue("pt-br", value); }
		}
		
    ///<summary>Gets or sets the raeto_romance value.</summary>
		public string RaetoRomance {
			get { return GetValue("rm"); }
			set { SetValue("rm", value); }
		}
		
    ///<summary>Gets or sets the romanian value.</summary>
		public string RomanianRomania {
			get { return GetValue("ro"); }
			set { SetValue("ro", value); }
		}
		
    ///<summary>Gets or sets the romanian(moldova) value.</summary>
		public string RomanianMoldova {
			get { return GetValue("ro-mo"); }
			set { SetValue("ro-mo", value); }
		}
		
    ///<summary>Gets or sets the russian value.</summary>
		public string Russian {
			get { return GetValue("ru"); }
			set { SetValue("ru", value); }
		}
		
    ///<summary>Gets or sets the russian(moldova) value.</summary>
		public string RussianMoldova {
			get { return GetValue("ru-mo"); }
			set { SetValue("ru-mo", value); }
		}
		
    ///<summary>Gets or sets the sanskrit value.</summary>
		public string Sanskrit {
			get { return GetValue("sa"); }
			set { SetValue("sa", value); }
		}
		
    ///<summary>Gets or sets the serbian cyrillic value.</summary>
		public string SerbianCyrillic {
			// SerbianCyrillic and SerbianLatin both use "sr", so they share one entry.
			get { return GetValue("sr"); }
			set { SetValue("sr", value); }
		}
		
    ///<summary>Gets or sets the serbian latin value.</summary>
		public string SerbianLatin {
			get { return GetValue("sr"); }
			set { SetValue("sr", value); }
		}
		
    ///<summary>Gets or sets the setsuana value.</summary>
		public string Setsuana {
			get { return GetValue("tn"); }
			set { SetValue("tn", value); }
		}
		
    ///<summary>Gets or sets the slovenian value.</summary>
		public string Slovenian {
			get { return GetValue("sl"); }
			set { SetValue("sl", value); }
		}
		
    ///<summary>Gets or sets the slovak value.</summary>
		public string Slovak {
			get { return GetValue("sk"); }
			set { SetValue("sk", value); }
		}
		
    ///<summary>Gets or sets the sorbian value.</summary>
		public string Sorbian {
			get { return GetValue("wen"); }
			set { SetValue("wen", value); }
		}
		
    ///<summary>Gets or sets the spanish value.</summary>
		public string SpanishSpain {
			get { return GetValue("es"); }
			set { SetValue("es", value); }
		}
		
    ///<summary>Gets or sets the spanish value.</summary>
		public string SpanishArgentina {
			get { return GetValue("es-ar"); }
			set { SetValue("es-ar", value); }
		}
		
    ///<summary>Gets or sets the spanish value.</summary>
		public string SpanishBolivia {
			get { return GetValue("es-bo"); }
			set { SetValue("es-bo", value); }
		}
		
    ///<summary>Gets or sets the spanish value.</summary>
		public string SpanishChile {
			get { return GetValue("es-cl"); }
			set { SetValue("es-cl", value); }
		}
		
    ///<summary>Gets or sets the spanish(colombia) value.</summary>
		public string SpanishColombia {
			get { return GetValue("es-co"); }
			set { SetValue("es-co", value); }
		}
		
    ///<summary>Gets or sets the spanish(costarica) value.</summary>
		public string SpanishCosta {
			get { return GetValue("es-cr"); }
			set { SetValue("es-cr", value); }
		}
		
    ///<summary>Gets or sets the spanish value.</summary>
		public string SpanishDominican {
			get { return GetValue("es-do"); }
			set { SetValue("es-do", value); }
		}
		
    ///<summary>Gets or sets the spanish value.</summary>
		public string SpanishEcuador {
			get { return GetValue("es-ec"); }
			set { SetValue("es-ec", value); }
		}
		
    ///<summary>Gets or sets the spanish value.</summary>
		public string SpanishGuatemala {
			get { return GetValue("es-gt"); }
			set { SetValue("es-gt", value); }
		}
		
    ///<summary>Gets or sets the spanish value.</summary>
		public string SpanishHonduras {
			get { return GetValue("es-hn"); }
			set { SetValue("es-hn", value); }
		}
		
    ///<summary>Gets or sets the spanish(mexico) value.</summary>
		public string SpanishMexico {
			get { return GetValue("es-mx"); }
			set { SetValue("es-mx", value); }
		}
		
    ///<summary>Gets or sets the spanish value.</summary>
		public string SpanishNicaragua {
			get { return GetValue("es-ni"); }
			set { SetValue("es-ni", value); }
		}
		
    ///<summary>Gets or sets the spanish(panama) value.</summary>
		public string SpanishPanama {
			get { return GetValue("es-pa"); }
			set { SetValue("es-pa", value); }
		}
		
    ///<summary>Gets or sets the spanish value.</summary>
		public string SpanishPeru {
			get { return GetValue("es-pe"); }
			set { SetValue("es-pe", value); }
		}
		
    ///<summary>Gets or sets the spanish(puerto_rico) value.</summary>
		public string SpanishPuertoRico {
			get { return GetValue("es-pr"); }
			set { SetValue("es-pr", value); }
		}
		
    ///<summary>Gets or sets the spanish(paraguay) value.</summary>
		public string SpanishParaguay {
			get { return GetValue("es-py"); }
			set { SetValue("es-py", value); }
		}
		
    ///<summary>Gets or sets the spanish(el_salvador) value.</summary>
		public string SpanishElSalvador {
			get { return GetValue("es-sv"); }
			set { SetValue("es-sv", value); }
		}
		
    ///<summary>Gets or sets the spanish(uruguay) value.</summary>
		public string SpanishUruguay {
			get { return GetValue("es-uy"); }
			set { SetValue("es-uy", value); }
		}
		
    ///<summary>Gets or sets the spanish(venezuela) value.</summary>
		public string SpanishVenezuela {
			get { return GetValue("es-ve"); }
			set { SetValue("es-ve", value); }
		}
		
    ///<summary>Gets or sets the southern_sotho value.</summary>
		public string SouthernSotho {
			get { return GetValue("st"); }
			set { SetValue("st", value); }
		}
		
    ///<summary>Gets or sets the swahili value.</summary>
		public string Swahili {
			get { return GetValue("sw"); }
			set { SetValue("sw", value); }
		}
		
    ///<summary>Gets or sets the swedish value.</summary>
		public string SwedishSweden {
			get { return GetValue("sv"); }
			set { SetValue("sv", value); }
		}
		
    ///<summary>Gets or sets the swedish(finland) value.</summary>
		public string SwedishFinland {
			get { return GetValue("sv-fi"); }
			set { SetValue("sv-fi", value); }
		}
		
    ///<summary>Gets or sets the tamil value.</summary>
		public string Tamil {
			get { return GetValue("ta"); }
			set { SetValue("ta", value); }
		}
		
    ///<summary>Gets or sets the tatar value.</summary>
		public string Tatar {
			get { return GetValue("tt"); }
			set { SetValue("tt", value); }
		}
		
    ///<summary>Gets or sets the thai value.</summary>
		public string Thai {
			get { return GetValue("th"); }
			set { SetValue("th", value); }
		}
		
    ///<summary>Gets or sets the turkish value.</summary>
		public string Turkish {
			get { return GetValue("tr"); }
			set { SetValue("tr", value); }
		}
		
    ///<summary>Gets or sets the tsonga value.</summary>
		public string Tsonga {
			get { return GetValue("ts"); }
			set { SetValue("ts", value); }
		}
		
    ///<summary>Gets or sets the ukrainian value.</summary>
		public string Ukrainian {
			get { return GetValue("uk"); }
			set { SetValue("uk", value); }
		}
		
    ///<summary>Gets or sets the urdu value.</summary>
		public string Urdu {
			get { return GetValue("ur"); }
			set { SetValue("ur", value); }
		}
		
    ///<summary>Gets or sets the uzbek_cyrillic value.</summary>
		public string UzbekCyrillic {
			// UzbekCyrillic and UzbekLatin both use "uz-uz", so they share one entry.
			get { return GetValue("uz-uz"); }
			set { SetValue("uz-uz", value); }
		}
		
    ///<summary>Gets or sets the uzbek_latin value.</summary>
		public string UzbekLatin {
			get { return GetValue("uz-uz"); }
			set { SetValue("uz-uz", value); }
		}
		
    ///<summary>Gets or sets the vietnamese value.</summary>
		public string Vietnamese {
			get { return GetValue("vi"); }
			set { SetValue("vi", value); }
		}
		
    ///<summary>Gets or sets the xhosa value.</summary>
		public string Xhosa {
			get { return GetValue("xh"); }
			set { SetValue("xh", value); }
		}
		
    ///<summary>Gets or sets the yiddish value.</summary>
		public string Yiddish {
			get { return GetValue("yi"); }
			set { SetValue("yi", value); }
		}
		
    ///<summary>Gets or sets the zulu value.</summary>
		public string Zulu {
			get { return GetValue("zu"); }
			set { SetValue("zu", value); }
		}
	}
}
