/*
 * Tests EHealthDatabase's storage of appointments and appointment registration on a shared SQLite
 * or MySQL database, and its fixed code-list getters. The theory first sets up the shared database
 * with a wrong password, which must not throw, and then with a working one. It then saves, reads,
 * updates and deletes an appointment, and saves and reads a registration, each step checking the
 * result of the one before. The fact checks the region and district lists on a signed-in client.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using SelroLor.EHealth.Ui.Data;
using SelroLor.EHealth.Ui.Model;
using SelroLor.Utils.Database;
using Xunit;

namespace SelroLor.EHealth.Ui.Tests
{
    /// <summary>
    /// Job 11: the appointment database and the code lists as the reception's Database uses them
    /// through IEHealthDatabase (no UI).
    /// </summary>
    [Collection("client")]
    public class AppointmentDatabaseTests
    {
        [Theory]
        [InlineData(DbConnectionType.Sqlite)]
        [InlineData(DbConnectionType.MySql)]
        public async Task Job11_AppointmentsAndRegistrationAreKeptInTheSharedDatabase(DbConnectionType type)
        {
            // No client is given; the appointment and registration calls below work with the
            // shared database alone.
            var database = new EHealthDatabase(null);
            // A database that refuses the login is logged, not thrown back to the host's relink.
            database.InitializeIsPzsSharedDbFactory(Env.MySqlConnectionString() + ";Pwd=wrong", DbConnectionType.MySql);
            // The working database set up here is the one the calls below use.
            database.InitializeIsPzsSharedDbFactory(Env.NewSharedDatabase(type), type);

            var appointment = new Appointment
            {
                ExtId = "OBJ-1",
                OupzsJruzId = Env.Oupzs,
                TermDate = new DateTime(2021, 3, 5, 10, 30, 0),
                CalloutCode = "K0"
            };
            await database.SaveAppointmentAsync(appointment);
            // Saving fills in the generated Id of the new row.
            Assert.True(appointment.Id > 0);

            var saved = Assert.Single(await database.GetAppointmentsAsync(Env.Oupzs));
            Assert.Equal(appointment.TermDate, saved.TermDate);
            // Reads are filtered by OUPZS, so another code gives an empty list.
            Assert.Empty(await database.GetAppointmentsAsync("P00000000"));

            // The anonymous object holds the columns to set and the predicate picks the rows; the
            // result is the number of rows changed, here 1.
            Assert.Equal(1, await database.UpdateAppointmentAsync(new { CalloutCode = "K1" }, x => x.ExtId == "OBJ-1"));
            var changed = await database.GetAppointmentWhereAsync(x => x.ExtId == "OBJ-1");
            Assert.Equal("K1", changed.CalloutCode);

            Assert.True(await database.DeleteAppointmentAsync(changed));
            Assert.Empty(await database.GetAppointmentsAsync(Env.Oupzs));

            // No registration is stored before the save, so the read returns null rather than an
            // empty record.
            Assert.Null(await database.GetAppointmentsRegistrationAsync(Env.Oupzs));
            Assert.True(await database.SaveAppointmentsRegistrationAsync(new AppointmentsRegistration { OupzsJruzId = Env.Oupzs, IsooId = 42, OupzsEmail = "ambulancia@example.sk" }));
            var registration = await database.GetAppointmentsRegistrationAsync(Env.Oupzs);
            // The saved registration reads back as registered, with the e-mail kept.
            Assert.True(registration.IsRegistered);
            Assert.Equal("ambulancia@example.sk", registration.OupzsEmail);
        }

        [Fact]
        public async Task CodeListGettersReadTheirFixedList()
        {
            // Unlike the appointment test, the code-list getters are given a signed-in client.
            var database = new EHealthDatabase(await Env.SignedInClientAsync());

            var regions = await database.DajKrajeAsync();

            // Sorted before comparing, so the test does not depend on the order the regions are
            // returned in.
            Assert.Equal(new[] { "SK010", "SK020" }, regions.Select(x => x.Value).OrderBy(x => x));
            Assert.Empty(await database.DajOkresyAsync());
        }
    }
}
