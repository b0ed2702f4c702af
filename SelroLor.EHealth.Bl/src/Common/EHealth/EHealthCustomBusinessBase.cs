/*
 * Abstract base for eHealth business objects that adds three things to the shared business base:
 * the entity's send and record state in eHealth and its provider-local identifier.
 * CanSendToEHealth is computed from validity and send state. The patient identifier is kept
 * outside CSLA's managed properties and raises its own change notifications.
 */
using System;
using SelroLor.EHealth.Bl.Common.CslaNet;
using SelroLor.EHealth.Dal;
using Csla;


namespace SelroLor.EHealth.Bl.Common.EHealth
{
    [Serializable]
    public abstract class EHealthCustomBusinessBase<T> : CustomBusinessBase<EHealthCustomBusinessBase<T>>
        where T : EHealthCustomBusinessBase<T>
    {
        #region properties

        public static readonly PropertyInfo<bool> CanSendToEHealthProperty = RegisterProperty<bool>("CanSendToEHealth");

        public virtual bool CanSendToEHealth
        {
            // True only when all rules pass and the send state is Unknown, Error or Ok; for
            // example, a valid object in Error can be sent again, while any other send state or a
            // broken rule gives false.
            get { return IsValid && (EHealthSendState == EHealthSendState.Unknown ||
                                                               EHealthSendState == EHealthSendState.Error ||
                                                               EHealthSendState == EHealthSendState.Ok); }
        }


        public static readonly PropertyInfo<EHealthSendState> EHealthSendStateProperty = RegisterProperty<EHealthSendState>("EHealthSendState");

        public EHealthSendState EHealthSendState
        {
            get { return GetProperty(EHealthSendStateProperty); }
            set { SetProperty(EHealthSendStateProperty, value); }
        }

        public static readonly PropertyInfo<EHealthRecordState?> EHealthRecordStateProperty = RegisterProperty<EHealthRecordState?>("EHealthRecordState");

        public EHealthRecordState? EHealthRecordState
        {
            get { return GetProperty(EHealthRecordStateProperty); }
            set { SetProperty(EHealthRecordStateProperty, value); }
        }

        /// <summary>
        /// Locálny identifikátor entity na strane poskytovateľa
        /// Jedná sa o položku PROVIDER_LOCAL_ID.
        /// </summary>
        public static readonly PropertyInfo<string> ExtIdValueProperty = RegisterProperty<string>("ExtIdValue");

        public string ExtIdValue
        {
            get { return GetProperty(ExtIdValueProperty); }
            set { SetProperty(ExtIdValueProperty, value); }
        }

        /// <summary>
        /// Plain backing field: assigning it does not run business rules or mark the object dirty
        /// the way SetProperty does.
        /// </summary>
        private string _patientJruzIdValue;

        public string PatientJruzIdValue
        {
            get { return _patientJruzIdValue; }
            set
            {
                _patientJruzIdValue = value;
                OnPropertyChanged("PatientJruzIdValue");
                // Bound views re-read CanSendToEHealth whenever the patient identifier changes.
                OnPropertyChanged("CanSendToEHealth");
            }
        }

        #endregion

        protected EHealthCustomBusinessBase()
        {

        }

    }
}
