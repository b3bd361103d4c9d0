// Replacement for the SmartLocalization package's LanguageManager, which no registry serves: it reads
// the plain language files that ship with the scripts (Languages/<code>.txt, key=value lines).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace SmartLocalization
{
	public class SmartCultureInfo
	{
		public string languageCode;
		public string englishName;
	}

	public class LanguageManager
	{
		internal static LanguageManager instance;
		Dictionary<string, string> texts = new Dictionary<string, string>();

		public static LanguageManager Instance { get { return instance ?? (instance = new LanguageManager()); } }
		public static bool HasInstance { get { return instance != null; } }
		public event Action<LanguageManager> OnChangeLanguage;

		LanguageManager() { ChangeLanguage("en"); }

		static string folder { get { return Path.Combine(AppContext.BaseDirectory, "Languages"); } }

		/// <summary>A code with no language file leaves the current language.</summary>
		public void ChangeLanguage(string languageCode)
		{
			string file = Path.Combine(folder, languageCode + ".txt");
			if (!File.Exists(file))
				return;
			texts.Clear();
			foreach (string line in File.ReadAllLines(file))
				if (line.Contains("="))
					texts[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
			if (OnChangeLanguage != null)
				OnChangeLanguage(this);
		}

		/// <summary>null for a key the language does not hold.</summary>
		public string GetTextValue(string key)
		{
			string v;
			texts.TryGetValue(key, out v);
			return v;
		}

		public string GetSystemLanguageEnglishName()
		{
			CultureInfo c = CultureInfo.CurrentUICulture;
			return (c.IsNeutralCulture || c.Parent == CultureInfo.InvariantCulture ? c : c.Parent).EnglishName;
		}

		public bool IsLanguageSupportedEnglishName(string englishName)
		{
			foreach (SmartCultureInfo c in supported())
				if (c.englishName == englishName)
					return true;
			return false;
		}

		public SmartCultureInfo GetSupportedSystemLanguage()
		{
			string name = GetSystemLanguageEnglishName();
			foreach (SmartCultureInfo c in supported())
				if (c.englishName == name)
					return c;
			return null;
		}

		static List<SmartCultureInfo> supported()
		{
			List<SmartCultureInfo> l = new List<SmartCultureInfo>();
			foreach (string f in Directory.GetFiles(folder, "*.txt"))
			{
				string code = Path.GetFileNameWithoutExtension(f);
				l.Add(new SmartCultureInfo { languageCode = code, englishName = new CultureInfo(code).EnglishName });
			}
			return l;
		}
	}
}
