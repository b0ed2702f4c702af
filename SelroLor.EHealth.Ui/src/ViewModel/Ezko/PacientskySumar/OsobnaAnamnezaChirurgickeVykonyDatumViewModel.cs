/*
 * Lets a view edit a date stored as a string through a nullable DateTime, and carries a separate
 * flag kept outside that string.
 */
using System;

namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{
public class OsobnaAnamnezaChirurgickeVykonyDatumViewModel
    : ItemViewModelBase<string>
{
    public OsobnaAnamnezaChirurgickeVykonyDatumViewModel(string model)
        : base(model)
    {
    }

    public DateTime? ApproximateDateTime
    {
        get
        {
            DateTime retval;

            // Parsing uses the current culture. A null or unparseable string yields null.
            if (DateTime.TryParse(Model, out retval))
                return retval;
            return null;
        }
        set
        {
            if (value == null)
            {
                SetData(null);
            }
            else
            {
                // The "g" format writes the short date and short time in the current culture, so
                // seconds are dropped when the value is stored.
                SetData(value.HasValue
                    ? value.Value.ToString("g")
                    : null);
            }
            RaisePropertyChanged(nameof(ApproximateDateTime));
            RaisePropertyChanged(nameof(Model));
        }
    }

    private bool _isExactDateUnknown;
    /// <summary>
    /// Raises the change on every set, even when the value is unchanged.
    /// </summary>
    public bool IsExactDateUnknown
    {
        get => _isExactDateUnknown;
        set
        {
            _isExactDateUnknown = value;
            RaisePropertyChanged(nameof(IsExactDateUnknown));
        }
    }
}
}
