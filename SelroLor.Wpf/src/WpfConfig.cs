/*
 * Decides, once per process, which Windows look the icons follow and whether icons appear outside
 * Windows 10. Each public flag caches its first result in a nullable field and never refreshes it.
 * The OS checks honor the ForcedIconsOs app setting first and read the registry only when it
 * resolves to neither Windows7 nor Windows10. The defaults used when a setting is blank must
 * therefore be assigned before the first read of the flag they feed.
 */
namespace SelroLor.Wpf
{
	using System;
	using System.Configuration;
	using Microsoft.Win32;
	
	public static class WpfConfig
	{
		public static class Global
		{
			private static IconsOs? _forcedIconsOs = null;

			public static IconsOs ForcedIconsOsDefault { get; set; } = IconsOs.Current;

			private static bool? _isWindows7OrLess10 = null;

			private static bool? _isWindows10 = null;

			private static bool? _shallShowIconsIfNot10 = null;

			public static bool ShallShowIconsIfNotWin10Default { get; set; } = true;


			/// <summary>
			/// Read from the app setting on first use. An unparsable value yields Current, because
			/// Enum.TryParse leaves its out value at the enum default on failure.
			/// </summary>
			private static IconsOs ForcedIconsOs => (_forcedIconsOs ?? (_forcedIconsOs = GetForcedIconsOs())).GetValueOrDefault();


			public static bool IsWindows7OrLess10 => (_isWindows7OrLess10 ?? (_isWindows7OrLess10 = GetIsWindows7OrLess10())).GetValueOrDefault();

			public static bool IsWindows10 => (_isWindows10 ?? (_isWindows10 = GetIsWindows10())).GetValueOrDefault();

			public static bool ShallShowIconsIfNotWin10 => (_shallShowIconsIfNot10 ?? (_shallShowIconsIfNot10 = GetShallShowIconsIfNotWin10())).GetValueOrDefault();


			private static IconsOs GetForcedIconsOs()
			{

				var strategyString = ConfigurationManager.AppSettings.Get("SelroLor.Wpf.ForcedIconsOs");

				if (string.IsNullOrWhiteSpace(strategyString))
				{
					return ForcedIconsOsDefault;
				}

				Enum.TryParse<IconsOs>(strategyString, out var result);

				return result;
			}

			private static bool GetShallShowIconsIfNotWin10()
			{
				var strategyString = ConfigurationManager.AppSettings.Get("SelroLor.Wpf.ShallShowIconsIfNotWin10");

				if (string.IsNullOrWhiteSpace(strategyString))
				{
					return ShallShowIconsIfNotWin10Default;
				}

				// bool.TryParse ignores case, and any other text leaves result false, so for
				// example "yes" turns icons off.
				bool.TryParse(strategyString, out var result);

				return result;
			}

			private static bool GetIsWindows10()
			{
				switch(ForcedIconsOs)
				{
					case IconsOs.Windows10:
						return true;

					case IconsOs.Windows7:
						return false;
				}

				// Reached only when ForcedIconsOs is neither Windows10 nor Windows7.
				var reg = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion");

				var productName = (string)reg.GetValue("ProductName");

				return productName.StartsWith("Windows 10");
			}

			private static bool GetIsWindows7OrLess10()
			{
				switch(ForcedIconsOs)
				{
					case IconsOs.Windows7:
						return true;

					case IconsOs.Windows10:
						return false;
				}

				var reg = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion");

				var productName = (string)reg.GetValue("ProductName");
				var currentVersion = (string)reg.GetValue("CurrentVersion");

				// For example, CurrentVersion 6.3 with a ProductName starting "Windows 8.1" gives
				// true, 6.3 with a name starting "Windows 10" gives false, and any version
				// starting otherwise, such as 10.0, falls through to false.
				if (currentVersion.StartsWith("6.1") || currentVersion.StartsWith("6.2"))
				{
					// Win7, Win8
					return true;
				}
				else if(currentVersion.StartsWith("6.3") && !productName.StartsWith("Windows 10"))
				{
					// Win 10 also reports 6.3
					return true;
				}

				return false;
			}

			public enum IconsOs
			{
				Current,

				Windows7,

				Windows10
			}
		}
	}
}
