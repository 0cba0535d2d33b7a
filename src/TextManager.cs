using UnityEngine;
using System;

/// <summary>
/// The languages in the order of LanguageFlag's flags; the selected one is kept in PlayerPrefs.
/// </summary>
public static class TextManager
{
	public static SystemLanguage[] Jezyki = { SystemLanguage.English, SystemLanguage.French, SystemLanguage.Italian, SystemLanguage.Polish,
		SystemLanguage.German, SystemLanguage.Japanese, SystemLanguage.Chinese, SystemLanguage.Spanish, SystemLanguage.Russian };
	
	public static int selected_language_id
	{
		get { return PlayerPrefs.GetInt("Language"); }
	}
	
	public static void SelectLanguage(SystemLanguage language)
	{
		PlayerPrefs.SetInt("Language", Array.IndexOf(Jezyki, language));
	}
}
