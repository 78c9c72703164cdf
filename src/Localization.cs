/*
 * Holds one shared string table that Init fills for the device's system language. The Get
 * overloads return entries by index or enum value, putting integers in place of %v, %v1 and %v2.
 */
using UnityEngine;

public class Localization {

	public static string[] mText = null;

	/// <summary>
	/// mText stays null until Init has run, so calling any Get before that throws
	/// NullReferenceException.
	/// </summary>
	public static string Get(int index) {
		return mText[index];
	}
	public static string Get(ETranslate translate) {
		return mText[(int)translate];
	}

	public static string Get(ETranslate translate, int val) {
		return mText[(int)translate].Replace("%v", val.ToString() );
	}

	public static string Get(ETranslate translate, int val1, int val2) {
		// Replaces %v1 before %v2. A text that holds only a plain %v comes back unchanged.
		return mText[(int)translate].Replace("%v1", val1.ToString()).Replace("%v2", val2.ToString());
	}

	public static void Init() {
		switch(Application.systemLanguage) { 
			case SystemLanguage.English: 		LocalizationEnglish.Prepare(); break; 
			case SystemLanguage.Polish: 		LocalizationPolish.Prepare(); break; 
			case SystemLanguage.Russian:		LocalizationRussian.Prepare(); break;
			case SystemLanguage.German: 		LocalizationGerman.Prepare(); break; 
			case SystemLanguage.French: 		LocalizationFrench.Prepare(); break; 
			case SystemLanguage.Spanish: 		LocalizationSpanish.Prepare(); break; 
			case SystemLanguage.Chinese: 		LocalizationChinese.Prepare(); break; 
			default:							LocalizationEnglish.Prepare(); break; 
		}
	}
}
