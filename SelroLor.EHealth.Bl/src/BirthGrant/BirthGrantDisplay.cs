/*
 * Read-only CSLA view of one birth-grant record that is filled from a BirthGrantDto by the child
 * fetch and turned back into one by ToDto. The fetch stores each field through the private setters
 * and marks the item as coming from the database. ToDto copies back the same fields, leaving out
 * ItemSource. The fetch does not set Id, ExtIdValue or TimeStamp, so those keep their defaults.
 */
using System;
using Csla;
using Csla.Core;
using SelroLor.EHealth.Dal;
using SelroLor.EHealth.Dal.BirthGrant;


namespace SelroLor.EHealth.Bl.BirthGrant
{
    [Serializable]
    public class BirthGrantDisplay : ReadOnlyBase<BirthGrantDisplay>
    {
        #region Business Methods
        /// <summary>
        /// This is a plain auto-property, not a registered CSLA property. It has a public setter,
        /// GetProperty does not read it, and the fetch and ToDto still carry it.
        /// </summary>
        public int ExamId { get;  set; }

        /// <summary>
        /// True when the record carries a non-zero database Id.
        /// </summary>
        public bool IsLocalRecord => Id != 0;

        /// <summary>
        /// Untyped loads (by IPropertyInfo) are passed to the base except those into Id; the
        /// typed LoadProperty of the setters does not come here.
        /// </summary>
        protected override void LoadProperty(IPropertyInfo propertyInfo, object newValue)
        {
            // The check compares by name, so an untyped load into Id is discarded and Id keeps
            // whatever the typed setter last stored.
            if (propertyInfo.Name == IdProperty.Name)
            {
                //Do not do anything
            }
            else
            {
                base.LoadProperty(propertyInfo, newValue);
            }
        }

        #endregion

        public int Id
        {
            get => GetProperty(IdProperty);
            // The private setters use the typed LoadProperty, which stores the value without
            // running rules or authorization checks.
            private set => LoadProperty(IdProperty, value);
        }

        public static readonly PropertyInfo<int> IdProperty =
            RegisterProperty<int>(c => c.Id);


        public string ExtIdValue
        {
            get => GetProperty(ExtIdValueProperty);
            private set => LoadProperty(ExtIdValueProperty, value);
        }

        public static readonly PropertyInfo<string> ExtIdValueProperty =
            RegisterProperty<string>(c => c.ExtIdValue);


        public string ExamExtIdValue
        {
            get => GetProperty(ExamExtIdValueProperty);
            private set => LoadProperty(ExamExtIdValueProperty, value);
        }

        public static readonly PropertyInfo<string> ExamExtIdValueProperty =
            RegisterProperty<string>(c => c.ExamExtIdValue);


        public DateTime? DatumPorodu
        {
            get => GetProperty(DatumPoroduProperty);
            private set => LoadProperty(DatumPoroduProperty, value);
        }

        public static readonly PropertyInfo<DateTime?> DatumPoroduProperty =
            RegisterProperty<DateTime?>(c => c.DatumPorodu, "Dátum pôrodu");


        public int? PoradiePorodu
        {
            get => GetProperty(PoradiePoroduProperty);
            private set => LoadProperty(PoradiePoroduProperty, value);
        }

        public static readonly PropertyInfo<int?> PoradiePoroduProperty =
            RegisterProperty<int?>(c => c.PoradiePorodu, "Poradie pôrodu");


        public bool? UkoncenieHospitalizacieBezSuhlasuPzs
        {
            get => GetProperty(UkoncenieHospitalizacieBezSuhlasuPzsProperty);
            private set => LoadProperty(UkoncenieHospitalizacieBezSuhlasuPzsProperty, value);
        }

        public static readonly PropertyInfo<bool?> UkoncenieHospitalizacieBezSuhlasuPzsProperty =
            RegisterProperty<bool?>(c => c.UkoncenieHospitalizacieBezSuhlasuPzs,
                "Ukončenie hospitalizácie bez súhlasu PZS");

        public bool? AbsolvovaniePrehliadok
        {
            get => GetProperty(AbsolvovaniePrehliadokProperty);
            private set => LoadProperty(AbsolvovaniePrehliadokProperty, value);
        }

        public static readonly PropertyInfo<bool?> AbsolvovaniePrehliadokProperty =
            RegisterProperty<bool?>(c => c.AbsolvovaniePrehliadok,
                "Absolvovanie prehliadok");


        /// <summary>
        /// Unlike EHealthRecordState this is not nullable, so an object never fetched reports the
        /// enum's default value.
        /// </summary>
        public EHealthSendState EHealthSendState
        {
            get => GetProperty(EHealthSendStateProperty);
            private set => LoadProperty(EHealthSendStateProperty, value);
        }

        public static readonly PropertyInfo<EHealthSendState> EHealthSendStateProperty =
            RegisterProperty<EHealthSendState>(c => c.EHealthSendState);


        public EHealthRecordState? EHealthRecordState
        {
            get => GetProperty(EHealthRecordStateProperty);
            private set => LoadProperty(EHealthRecordStateProperty, value);
        }

        public static readonly PropertyInfo<EHealthRecordState?> EHealthRecordStateProperty =
            RegisterProperty<EHealthRecordState?>(c => c.EHealthRecordState);


        public DateTime? TimeStamp
        {
            get => GetProperty(TimeStampProperty);
            private set => LoadProperty(TimeStampProperty, value);
        }

        public static readonly PropertyInfo<DateTime?> TimeStampProperty =
            RegisterProperty<DateTime?>(c => c.TimeStamp);


        /// <summary>
        /// The fetch sets this to Database, and ToDto does not copy it.
        /// </summary>
        public ItemSource ItemSource
        {
            get => GetProperty(ItemSourceProperty);
            private set => LoadProperty(ItemSourceProperty, value);
        }


        public static readonly PropertyInfo<ItemSource> ItemSourceProperty =
            RegisterProperty<ItemSource>(c => c.ItemSource);


        public BirthGrantDisplay()
        {
        }

        /// <summary>
        /// Copies the eight fields that the fetch fills into a new BirthGrantDto, so a fetch
        /// followed by ToDto round-trips them. Id, ExtIdValue, TimeStamp and ItemSource are not
        /// copied.
        /// </summary>
        public BirthGrantDto ToDto()
        {
            return new BirthGrantDto()
            {
                ExamId = this.ExamId,
                DatumPorodu = this.DatumPorodu,
                PoradiePorodu = this.PoradiePorodu,
                UkoncenieHospitalizacieBezSuhlasuPzs =this.UkoncenieHospitalizacieBezSuhlasuPzs,
                AbsolvovaniePrehliadok= this.AbsolvovaniePrehliadok,
                EHealthRecordState = this.EHealthRecordState,
                EHealthSendState = this.EHealthSendState,                
                ExamExtIdValue = this.ExamExtIdValue
            };
        }


        /// <summary>
        /// The CSLA data portal calls this when the object is fetched as a child with a
        /// BirthGrantDto. It marks the source first and then fills each field through the private
        /// setters.
        /// </summary>
        [FetchChild]
        void FetchChildAsync(BirthGrantDto dto)
        {
            ItemSource = ItemSource.Database;
            this.ExamId = dto.ExamId;
            this.DatumPorodu = dto.DatumPorodu;
            this.PoradiePorodu = dto.PoradiePorodu;
            UkoncenieHospitalizacieBezSuhlasuPzs=dto.UkoncenieHospitalizacieBezSuhlasuPzs;
            AbsolvovaniePrehliadok = dto.AbsolvovaniePrehliadok;
            EHealthRecordState = dto.EHealthRecordState;
            EHealthSendState = dto.EHealthSendState;
            ExamExtIdValue = dto.ExamExtIdValue;
        }   
        
    }
}
