/*
 * Reads appSettings values, falling back to a default, and writes them back to the executable's
 * config file. After a write the section is refreshed, so later reads see the new value.
 */
using System;
using System.Collections.Generic;
using System.Configuration;

namespace Framework.Utility
{
	public class Config
	{
		public static object GetValue(string Key, object DefaultValue) 
		{ 
			try 
			{ 
				// A missing key, or any error while reading, returns DefaultValue.
				return ConfigurationManager.AppSettings[Key] ?? DefaultValue; 
			} 
			catch (Exception) 
			{ 
				return DefaultValue; 
			} 
		} 

		public static string GetValue(string Key, string DefaultValue) 
		{ 
			try 
			{ 
				return ConfigurationManager.AppSettings[Key] ?? DefaultValue; 
			} 
			catch (Exception) 
			{ 
				return DefaultValue; 
			} 
		}
		public static void SetValue(string key, string value)
		{
			Configuration cfa = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			// Removing before adding leaves the key with just the new value. The save writes only
			// modified sections.
			cfa.AppSettings.Settings.Remove(key); 
			cfa.AppSettings.Settings.Add(key, value);
			cfa.Save(ConfigurationSaveMode.Modified); 
			ConfigurationManager.RefreshSection("appSettings");
		}
	}
}
