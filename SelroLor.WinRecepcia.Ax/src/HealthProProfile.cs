using System;
using System.ComponentModel;
using System.Runtime.InteropServices;


namespace SelroLor.WinRecepcia.Ax
{
	/// <summary>
	/// A COM-visible profile that exposes the inherited model members through IAxHealthProProfile
	/// through explicit implementation.
	/// </summary>
	[ComVisible(true)]
	[Description("Profil zdravotníckeho pracovníka.")]
	[Guid("73A8F54D-C85B-4E26-B3E0-14ACFE1BADD9")]
	[ProgId("SpWinRecAxHealthProProfile")]
	[ClassInterface(ClassInterfaceType.None)]
	public class HealthProProfile : Model.HealthProProfile, IAxHealthProProfile
	{

		#region IAxHealthProProfile Members

		/// <summary>
		/// Identifikátor poisťovne.
		/// </summary>
		string IAxHealthProProfile.ACode
		{
			get => ACode;
			set => ACode = value;
		}


		/// <summary>
		/// ID profilu.
		/// </summary>
		int IAxHealthProProfile.Id
		{
			get => Id;
			set => Id = value;
		}

        /// <summary>
        /// Identifikátor poskytovateľa.
        /// </summary>
        string IAxHealthProProfile.PCode
        {
            get => PCode;
            set => PCode = value;
        }


		/// <summary>
		/// Skrátený názov profilu.
		/// </summary>
		string IAxHealthProProfile.ShortName
		{
			get => ShortName;
			set => ShortName = value;
		}


		/// <summary>
		/// ID používateľa.
		/// </summary>
		int IAxHealthProProfile.UserId
		{
			get => UserId;
			set => UserId = value;
		}


		/// <summary>
		/// OUPZS ID.
		/// </summary>
		string IAxHealthProProfile.OupzsJruzId
		{
			get => OupzsJruzId;
			set => OupzsJruzId = value;
		}


		/// <summary>
		/// Z-PR ID.
		/// </summary>
		string IAxHealthProProfile.ZPrJruzId
		{
			get => ZPrJruzId;
			set => ZPrJruzId = value;
		}

		#endregion


		/// <summary>
		/// A single cached COM wrapper, reused and refilled from the base specialization on every
		/// read.
		/// </summary>
		HealthProSpecialization _specialization;

		/// <summary>
		/// Gets the specialization.
		/// </summary>
		/// <value>The specialization.</value>
		public new HealthProSpecialization Specialization
		{
			get
			{
				// A null base specialization gives null, not an empty wrapper.
				if (base.Specialization == null)
					return null;
				else
				{
					if (_specialization == null)
						_specialization = new HealthProSpecialization();
					// Copies the base values again on each read, so the returned wrapper always
					// shows the current base data, but the same instance is shared between calls.
					_specialization.CopyFrom(base.Specialization);
					return _specialization;
				}
			}
			// Hands the value to the base property without refreshing the cache; the next getter
			// call copies it back in.
			set => SetBaseSpecialization(value);
		}

		private void SetBaseSpecialization(HealthProSpecialization value)
		{
			base.Specialization = value;
		}


		/// <summary>
		/// Copies the instance from another one.
		/// </summary>
		/// <param name="source">The source.</param>
		internal void CopyFrom(Model.HealthProProfile source)
		{
			// Only these fields are copied.
			ACode = source.ACode;
			Id = source.Id;
			IsForAction = source.IsForAction;
			IsRoot = source.IsRoot;
			PCode = source.PCode;
			ShortName = source.ShortName;
			// Goes through the new Specialization setter, so the base property ends up holding the
			// cached wrapper instance.
			Specialization = CopySpecialization(source.Specialization);
			UserId = source.UserId;
			OupzsJruzId = source.OupzsJruzId;
			ZPrJruzId = source.ZPrJruzId;
		}


		/// <summary>
		/// Copies the specialization from another one.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <returns></returns>
		private HealthProSpecialization CopySpecialization(Model.HealthProSpecialization source)
		{
			// A null source also drops the cached wrapper, so later reads return null until a
			// specialization is assigned.
			if (source == null)
            {
				_specialization = null;
				return _specialization;
			}
            else
            {
				if (_specialization == null)
					_specialization = new HealthProSpecialization();
				_specialization.CopyFrom(source);
				return _specialization;
			}
		}
	}
}
