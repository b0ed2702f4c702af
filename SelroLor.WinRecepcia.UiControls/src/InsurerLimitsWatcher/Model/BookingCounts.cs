/*
 * Holds one insurer's row of booked versus allowed bookings and raises change notifications for
 * bound views. Percentage and RemainingCount have no backing fields and are computed from the two
 * counts. For that reason, setting either count also announces both derived properties.
 */
using GalaSoft.MvvmLight;

namespace SelroLor.WinRecepcia.UiControls.InsurerLimitsWatcher.Model
{
    public class BookingCounts : ObservableObject
    {
        private int _bookedCount;
        private int _monthLimit;
        private string _insurerName;

        public int BookedCount
        {
            get => _bookedCount;
            set
            {
                base.Set(ref _bookedCount, value);
                RaisePropertyChanged(nameof(RemainingCount));
                RaisePropertyChanged(nameof(Percentage));
            }
        }

        public int MonthLimit
        {
            get => _monthLimit;
            set
            {
                base.Set(ref _monthLimit, value);
                RaisePropertyChanged(nameof(RemainingCount));
                RaisePropertyChanged(nameof(Percentage));
            }
        }

        /// <summary>
        /// This is a fraction, not a percent value: 15 booked against a limit of 20 gives 0.75. A
        /// zero limit yields 0 instead of dividing by zero.
        /// </summary>
        public double Percentage => MonthLimit == 0 ? 0 : (double)BookedCount / MonthLimit;

        /// <summary>
        /// Goes negative once the limit is exceeded: 25 booked against a limit of 20 gives -5.
        /// </summary>
        public int RemainingCount => MonthLimit - BookedCount;

        public string InsurerName
        {
            get => _insurerName;
            set => Set(ref _insurerName, value);
        }

        /// <summary>
        /// Changes to the code raise no notification, unlike the other properties.
        /// </summary>
        public string InsurerCode { get; set; }
    }
}
