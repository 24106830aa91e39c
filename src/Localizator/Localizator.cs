/*
 * Holds one process-wide current language, which starts as English, and calls RefreshStrings on
 * each registered object, in registration order, whenever ChangeLanguage runs. Language files are
 * .txt files in a Localization folder beside this assembly, and the available languages are those
 * file names without their extension.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Localizator
{
	public static class Localizator
	{			
		static Localizator()
		{
			localizables = new List<ILocalizable>();
			CurrentLanguage = "English";
		}
		
		public static string CurrentLanguage { get; set; }
		
		public static void ChangeLanguage(string language)
		{
			CurrentLanguage = language;
			foreach(var localizable in localizables)
				localizable.RefreshStrings();
		}
		
		public static void Register(ILocalizable localizable)
		{
			localizables.Add(localizable);
		}
		
		public static void UnRegister(ILocalizable localizable)
		{
			localizables.Remove(localizable);
		}
		
		public static string[] GetAvailableLanguages()
		{
			try
			{
				var fileInfos = new DirectoryInfo(GetLanguageDir()).GetFiles("*.txt");
				var languages = new string[fileInfos.Length];
				for(int i = 0; i < fileInfos.Length; i++)
				{
					languages[i] = fileInfos[i].Name;
					if(!String.IsNullOrEmpty(fileInfos[i].Extension))
					{
						// Strips the extension, so French.txt with extension .txt becomes French.
						languages[i] = languages[i].Substring(0, languages[i].Length - fileInfos[i].Extension.Length);
					}
				}
				return languages;
			}
			catch
			{
				// Any failure, such as a missing Localization folder, yields an empty array rather
				// than an exception.
				return new string[]{};
			}
		}
		
		public static string GetLanguageFile()
		{			
			// The file's existence is not checked; the path simply follows CurrentLanguage.
			return Path.Combine(GetLanguageDir(), CurrentLanguage + ".txt");
		}
		
		private static string GetLanguageDir()
		{
			var assemblyPath = typeof(Localizator).Assembly.Location;
			var assemblyDir = Directory.GetParent(assemblyPath).FullName;
			return Path.Combine(assemblyDir, "Localization");
		}

		static readonly List<ILocalizable> localizables;
	}
}
