/*
 * Declares a settable connection string and one query that returns booking counts, keyed by column
 * name, for a given date.
 */
using SelroLor.WinRecepcia.UiControls.InsurerLimitsWatcher.Model;
using System;
using System.Collections.Generic;

namespace SelroLor.WinRecepcia.UiControls.InsurerLimitsWatcher.DataServices
{
    public interface IDataService
    {
        string ConnectionString { get; set; }
        IDictionary<string, object> GetBookingsPerInsurer(IList<Insurer> insurers, DateTime currentDate);
    }
}
