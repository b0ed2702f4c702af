using System.Runtime.CompilerServices;
using System.Windows;

namespace SelroLor.Wpf.Styles
{
	/// <summary>
	/// 07.10.2021 - pridaní kľúčov pre štýly MessageHeader
	/// </summary>
	public static class ResourceKeys
	{

		/// <summary>
		/// Error message background
		/// </summary>
		public static ResourceKey ErrorMessageBackgroundKey => CreateResourceKey();

		/// <summary>
		/// Error message foreground
		/// </summary>
		public static ResourceKey ErrorMessageForegroundKey => CreateResourceKey();

		/// <summary>
		/// Header Info Background
		/// </summary>
		public static ResourceKey InfoMessageBackgroundKey => CreateResourceKey();

		/// <summary>
		/// Header Info foreground
		/// </summary>
		public static ResourceKey InfoMessageForegroundKey => CreateResourceKey();

		/// <summary>
		/// None message background
		/// </summary>
		public static ResourceKey NoneMessageBackgroundKey => CreateResourceKey();

		/// <summary>
		/// None message foreground
		/// </summary>
		public static ResourceKey NoneMessageForegroundKey => CreateResourceKey();

		/// <summary>
		/// Header Question Background
		/// </summary>
		public static ResourceKey QuestionMessageBackgroundKey => CreateResourceKey();

		/// <summary>
		/// Header Question foreground
		/// </summary>
		public static ResourceKey QuestionMessageForegroundKey => CreateResourceKey();

		/// <summary>
		/// Block Warning Background
		/// </summary>
		public static ResourceKey WarningMessageBackgroundKey => CreateResourceKey();

		/// <summary>
		/// Block Warning foreground
		/// </summary>
		public static ResourceKey WarningMessageForegroundKey => CreateResourceKey();


		/// <summary>
		/// CallerMemberName supplies the property name, so each key's ResourceId equals its
		/// property name, e.g. "ErrorMessageBackgroundKey". Every read creates a new
		/// ComponentResourceKey. Its equality compares type and id, so repeated reads still match
		/// the same resource. Renaming a property changes its key and breaks XAML that defines it.
		/// </summary>
		private static ResourceKey CreateResourceKey([CallerMemberName] string caller = null)
		{
			return new ComponentResourceKey(typeof(ResourceKeys), caller);

		}
	}
}
