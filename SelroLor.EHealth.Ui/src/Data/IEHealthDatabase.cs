using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using SelroLor.EHealth.Ui.Model;
using SelroLor.Utils.Database;

namespace SelroLor.EHealth.Ui.Data
{
    /// <summary>
    /// Rozhranie DAL pre pomocnú databázu (e-health, prostredie).
    /// </summary>
    public interface IEHealthDatabase : IEHealthCodingSchemeDataProviderEx
    {
        /// <summary>
        /// Nainicializuje túto továrňu pripojení k databáze, ak je to potrebné.
        /// </summary>
        /// <param name="connectionString">Pripojovací reťazec. Obsahuje všetky potrebné údaje. Dialekt už nie je v reťaci.</param>
        /// <param name="dbDialect">Dialekt prepojovacieho reťazca, napr. <c>MySql</c>, <c>Sqlite</c>, <c>SqlServer</c>.</param>
        /// <remarks>Metóda je vo vzťahu k <see cref="DatabaseExtensions.Open(DbConnectionType, string)"/> iba pohodlnejšou alternatívou. </remarks>
        void InitializeIsPzsSharedDbFactory(string connectionString, DbConnectionType dbDialect);

        /// <summary>
        /// Odstráni položku z db.
        /// </summary>
        /// <returns>Úspech.</returns>
        Task<bool> DeleteAppointmentAsync(object item);

        /// <summary>
        /// Returns the appointments stored for the given JRUZ identifier.
        /// </summary>
        Task<IList<Appointment>> GetAppointmentsAsync(string oupzJruzId);

        /// <summary>
        /// Vráti položku (tam, kde <paramref name="where"/> platí).
        /// </summary>
        /// <param name="where">Filter.</param>
        /// <returns><c>null</c> ak neexistuje.</returns>
        Task<Appointment> GetAppointmentWhereAsync(Expression<System.Func<Appointment, bool>> where);


        /// <summary>
        /// Uloží položku do db.
        /// </summary>
        Task SaveAppointmentAsync(Appointment item);

        /// <summary>
        /// Aktualizuje polia <paramref name="fieldsToUpdate"/> objednaní, kde <paramref name="where"/> platí.
        /// </summary>
        Task<int> UpdateAppointmentAsync(object fieldsToUpdate, Expression<System.Func<Appointment, bool>> where);


        #region AppointmentsRegistration

        /// <summary>
        /// There is one registration record per identifier.
        /// </summary>
        Task<AppointmentsRegistration> GetAppointmentsRegistrationAsync(string oupzsJruzId);

        /// <summary>
        /// The result reports whether the save succeeded.
        /// </summary>
        Task<bool> SaveAppointmentsRegistrationAsync(AppointmentsRegistration item);

        #endregion
    }
}
