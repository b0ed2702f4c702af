using NLog;
using System;
using System.Runtime.InteropServices;


namespace SelroLor.WinRecepcia.Ax
{
	/// <summary>
	/// Event arguments.
	/// </summary>
	[ComVisible(true)]
	[Guid("54E80A5A-5865-4B03-8AD4-59A6E78310E4")]
	[ProgId("SpWinRecAxEventWrapper")]
	[ClassInterface(ClassInterfaceType.None)]
	public class EventWrapper : IAxEventWrapper
	{

		/// <summary>
		/// Stays null if logger creation fails, and the IsHandled setter then skips logging.
		/// </summary>
		private Logger _logger;


		private bool _isHandled;

		/// <summary>
		/// Defines if a consumer of the instance handles all required required actions, what means that the source of the event
		/// than shall not do anything else.
		/// </summary>
		public bool IsHandled
		{
			get => _isHandled;
			set
			{
				// The field is assigned on both branches, so a missing logger never stops the
				// value from being set.
				if (_logger != null)
				{
					_logger.Trace($"{Id} {nameof(IsHandled)} setter BEGIN new value = {value}");
					_isHandled = value;
					_logger.Debug($"{Id} {nameof(IsHandled)} = {value}");
					_logger.Trace($"{Id} {nameof(IsHandled)} setter END new value = {value}");
				}
				else
				{
					_isHandled = value;
				}
			}
		}

		/// <summary>
		/// Additional data.
		/// </summary>
		public object Data { get; internal set; }


		/// <summary>
		/// Action that shall raise the event.
		/// </summary>
		[ComVisible(false)]
		public Action<EventWrapper> RaiseAction { get; private set; }


		/// <summary>
		/// Jedinečný identifikátor inštancie.
		/// </summary>
		public readonly Guid Id = Guid.NewGuid();


		/// <summary>
		/// Initializes a new instance of the <see cref="EventWrapper" /> class.
		/// </summary>
		public EventWrapper()
		{
			// A logger failure is swallowed so that constructing the wrapper cannot throw across
			// the COM boundary.
			try
			{
				_logger = LogManager.GetCurrentClassLogger();
			}
			catch (Exception) { }
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="EventWrapper" /> class.
		/// </summary>
		/// <param name="raiseAction">Action that shall raise the event.</param>
		/// <param name="data">Data for the event.</param>
		public EventWrapper(Action<EventWrapper> raiseAction, object data = null) : this()
		{
			Data = data;
			RaiseAction = raiseAction;
		}
	}
}
