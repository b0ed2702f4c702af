namespace SelroLor.Wpf.ActionPointStuff.Model.Toasts
{
	using System;

	public class ToastNotificationBasic 
	{
		#region Constructors

		/// <summary>
		/// The display time is local time at construction, and the toast expires 7 days later. For
		/// example, shown at 10:00 on Monday, it expires at 10:00 the Monday after.
		/// </summary>
		public ToastNotificationBasic()
		{
			DisplayTime = DateTime.Now;
			ExpirationTime = DisplayTime.AddDays(7);
		}

		#endregion


		#region Properties

		public string Attribution { get; set; }

		public string Description { get; set; }

		public DateTime DisplayTime { get; set; }

		public DateTime ExpirationTime { get; set; }

		public string Group { get; set; }

		public Uri HeroImageUri { get; set; }

		public string Image { get; set; }

		public string Launch { get; set; }

		public ToastNotificationPriority Priority { get; set; }

		public bool SuppressPopup { get; set; }

		public string Tag { get; set; }

		public string Title { get; set; }

		/// <summary>
		/// Name of the view model type the toast is shown with; passed on to its ItemViewModel.
		/// </summary>
		public string ViewModelTypeName { get; set; }

		#endregion
	}
}
