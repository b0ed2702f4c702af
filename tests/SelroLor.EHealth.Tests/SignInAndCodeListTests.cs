/*
 * Tests client setup, sign-in and code-list lookups, on SQLite files or MySQL databases. The main
 * theory builds the code lists and the store and switches on mocked responses. It then follows
 * AuthenticationState through each setup step in order: professional informations lead to
 * MissingOrInvalidCard, the card manager to MissingOrInvalidSamlToken, and the token to
 * Authenticated. Other tests check the error codes for an unknown department, a token requested
 * without a card and a missing code-list file, and the version rules of the lookups.
 * ClientCollection turns off parallel runs for every class in the "client" collection, because
 * they change the static GlobalConfiguration.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SelroLor.EHealth.Api;
using SelroLor.Utils;
using SelroLor.Utils.Database;
using Xunit;

namespace SelroLor.EHealth.Tests
{
    /// <summary>Jobs 1 and 14: setting the client up and signing in; code-list lookups (SQLite and MariaDB).</summary>
    [Collection("client")]
    public class SignInAndCodeListTests
    {
        [Theory]
        [InlineData(DbConnectionType.Sqlite)]
        [InlineData(DbConnectionType.MySql)]
        public async Task ClientSignsInFromCodeListsCardAndStandInToken(DbConnectionType type)
        {
            var directory = Env.NewTempDirectory();
            string codeLists, store;
            // SQLite providers take the directory and find their files by the environment's names,
            // so both files are created there first. Only the code-list file is filled.
            if (type == DbConnectionType.Sqlite)
            {
                codeLists = directory;
                store = directory;
                Env.CreateCodeLists(type, Env.SqliteFile(directory, EHealthClient.EnvironmentConfiguration.EHealthCilsenikySqliteName[EHealthClient.EnvironmentConfiguration.Environment]));
                Env.SqliteFile(directory, EHealthClient.EnvironmentConfiguration.EHealthSqliteName[EHealthClient.EnvironmentConfiguration.Environment]);
            }
            else
            {
                // MySQL uses two separate new databases; only the code-list one is filled here,
                // and the store is left to the client's scripts.
                codeLists = Env.NewMySqlDatabase();
                store = Env.NewMySqlDatabase();
                Env.CreateCodeLists(type, codeLists);
            }

            // GlobalConfiguration is static and is set before the client is constructed; it stays
            // set for the later tests in the collection.
            EHealthClient.GlobalConfiguration.ShouldMockResponses = true;
            EHealthClient.GlobalConfiguration.ProgramRootDirectory = directory;
            var client = new EHealthClient();
            var states = new List<AuthenticationState>();
            client.AuthenticationStateChanged += (sender, e) => states.Add(e.NewValue);
            var upgraded = new List<string>();
            // The names of the upgrade scripts are collected to check below which script set built
            // the store.
            client.EHealthDbUpdateStarted += (sender, scripts) => upgraded.AddRange(scripts.Select(s => s.Name));

            client.InitializeCodingSchemeDataProvider(codeLists, type);
            client.InitializeDataProvider(store, type);
            await client.InitializeHealthProfessionalInformationsAsync(Env.HealthProfessionalCode, Env.DepartmentCode);
            // With professional informations loaded but no card manager, the state stops at
            // MissingOrInvalidCard.
            Assert.Equal(AuthenticationState.MissingOrInvalidCard, client.AuthenticationState);

            await client.InitializeSmartCardManagerAsync(new DoctorCardInReader(Env.Doctor));
            Assert.Equal(AuthenticationState.MissingOrInvalidSamlToken, client.AuthenticationState);
            // The token is only accepted once the card manager holds a doctor's card; see
            // WithoutCardTheTokenIsRefused.
            client.InitializeSamlToken();

            Assert.Equal(AuthenticationState.Authenticated, client.AuthenticationState);
            Assert.Equal(AuthenticationState.Authenticated, states.Last());
            Assert.Equal(Env.Doctor, client.HealthProfessionalInformations.HealthProfessional);
            Assert.Equal(Env.Department, client.HealthProfessionalInformations.Department);
            // The latest version of the specialisation list is taken.
            Assert.Equal(2, client.HealthProfessionalInformations.HealthProfessionalSpecialization.Version);
            Assert.True(client.SamlToken.ValidTo > DateTime.UtcNow);
            // DbUp created the local store from the scripts of this database kind.
            Assert.Contains(upgraded, name => name.StartsWith(type == DbConnectionType.Sqlite ? "SelroLor.EHealth.Data.Scripts.Sqlite" : "SelroLor.EHealth.Data.Scripts.MySql"));
            // A round trip through the store's cache: the OUPZS entity P1 is saved with id X1 and
            // read back.
            Assert.True(await client.DataProvider.SetJruzEntityToCacheAsync(JruzEntity.Oupzs("P1"), "X1"));
            Assert.Equal("X1", await client.DataProvider.GetIsPzsIdFromCacheAsync(JruzEntity.Oupzs("P1")));
        }

        [Fact]
        public async Task SignInStopsAtAnUnknownDepartment()
        {
            var client = await Env.SignedInClientAsync();
            // This department code is not in the code lists, so sign-in throws EHC-10404 instead
            // of continuing.
            var error = await Assert.ThrowsAsync<EhException>(() => client.InitializeHealthProfessionalInformationsAsync(Env.HealthProfessionalCode, "P99999001SP0001"));
            Assert.Equal("EHC-10404", error.EhError.Code);
        }

        [Fact]
        public async Task WithoutCardTheTokenIsRefused()
        {
            var client = new EHealthClient();
            // A new client has no card manager; InitializeSamlToken throws EHC-10601 straight
            // away. The await below only keeps the method asynchronous.
            var error = Assert.Throws<EhException>(() => client.InitializeSamlToken());
            Assert.Equal("EHC-10601", error.EhError.Code);
            await Task.CompletedTask;
        }

        [Theory]
        [InlineData(DbConnectionType.Sqlite)]
        [InlineData(DbConnectionType.MySql)]
        public async Task CodeListLookupsTakeTheLatestVersionUnlessOneIsGiven(DbConnectionType type)
        {
            var directory = Env.NewTempDirectory();
            // The SQLite file is created under the environment's code-list name; on MySQL the same
            // connection string both fills and reads the lists.
            var connection = type == DbConnectionType.Sqlite
                ? Env.SqliteFile(directory, EHealthClient.EnvironmentConfiguration.EHealthCilsenikySqliteName[EHealthClient.EnvironmentConfiguration.Environment])
                : Env.NewMySqlDatabase();
            Env.CreateCodeLists(type, connection);
            var client = new EHealthClient();
            client.InitializeCodingSchemeDataProvider(type == DbConnectionType.Sqlite ? directory : connection, type);
            IEHealthCodingSchemeDataProvider codeLists = client.CodingSchemeDataProvider;

            // With no version given, the highest version is used (2). An unknown OID gives 0
            // rather than an error.
            Assert.Equal(2, await codeLists.GetMaxCodingSchemeVersionAsync(JruzType.ZdravotnickaOdbornost));
            Assert.Equal(0, await codeLists.GetMaxCodingSchemeVersionAsync("1.2.3.unknown"));
            Assert.Equal("všeobecné lekárstvo", (await codeLists.GetJruzCodingSchemeEntryAsync(JruzType.ZdravotnickaOdbornost, "001")).Value.DisplayName);
            // Asking for version 1 returns the older entry, whose display name differs from the
            // version 2 one.
            Assert.Equal("všeobecné lekárstvo (v1)", (await codeLists.GetJruzCodingSchemeEntryAsync(JruzType.ZdravotnickaOdbornost, "001", 1)).Value.DisplayName);
            Assert.Null(await codeLists.GetJruzCodingSchemeEntryAsync(JruzType.ZdravotnickaOdbornost, "999"));
            Assert.Equal(Env.Department, await codeLists.GetOupzsJruzEntityAsync(Env.DepartmentCode));
            Assert.Equal(Env.Doctor, await codeLists.GetZPrJruzEntityAsync(Env.HealthProfessionalCode));
            // Code 001 exists in versions 1 and 2, yet the list returns one entry, so only a
            // single version is listed.
            Assert.Single(await codeLists.GetJruzCodingSchemeAsync(JruzType.ZdravotnickaOdbornost));
            // DajLiekyAsync filters with the predicate; 12345 matches exactly one entry.
            Assert.Equal("PARALEN 500", (await codeLists.DajLiekyAsync(liek => liek.JruzSuklKod == "12345")).Single().JruzNazov);

            // The conversion row the sign-in uses to match the doctor's code.
            var row = await client.FindHealthProfessionalConversionRowAsync(Env.Doctor, Env.Specialization);
            Assert.Equal(Env.HealthProfessionalCode, row.IsPzsId);
        }

        [Fact]
        public void AMissingCodeListFileIsReported()
        {
            var client = new EHealthClient();
            // An empty directory has no code-list file, so the provider throws EHC-60101 when it
            // is initialised.
            var error = Assert.Throws<EhException>(() => client.InitializeCodingSchemeDataProvider(Env.NewTempDirectory(), DbConnectionType.Sqlite));
            Assert.Equal("EHC-60101", error.EhError.Code);
        }
    }

    /// <summary>
    /// DisableParallelization keeps the classes in this collection from running at the same time as
    /// each other.
    /// </summary>
    [CollectionDefinition("client", DisableParallelization = true)]
    public class ClientCollection
    {
    }
}
