/*
 * Checks, without any UI, that FillWinAmbFields carries the local database ids of a stored
 * vaccination over to one built from registry data, including the ids of its reactions.
 */
using System.Collections.Generic;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Ui.Model;
using Xunit;

namespace SelroLor.EHealth.Ui.Tests
{
    /// <summary>
    /// A vaccination read from the registry takes the local ids of the stored one (no UI).
    /// </summary>
    public class VaccinationRecordTests
    {
        [Fact]
        public void ReactionNotYetStoredKeepsNoLocalIds()
        {
            var stored = new Vaccination
            {
                Id = 3,
                Reactions = new List<VaccinationReaction>
                {
                    new VaccinationReaction { Id = 7, VaccinationId = 3, ExtId = JruzExtId.ReakciaNaOckovanie("R-1") }
                }
            };
            // Registry data carries no local ids, so every Id here starts at 0; only R-1 also
            // appears in the stored list.
            var fromRegistry = new Vaccination
            {
                Reactions = new List<VaccinationReaction>
                {
                    new VaccinationReaction { ExtId = JruzExtId.ReakciaNaOckovanie("R-1") },
                    new VaccinationReaction { ExtId = JruzExtId.ReakciaNaOckovanie("R-2") }
                }
            };

            fromRegistry.FillWinAmbFields(stored);

            Assert.Equal(3, fromRegistry.Id);
            Assert.Equal(7, fromRegistry.Reactions[0].Id);
            // R-2 has no stored counterpart, so its Id keeps the default 0.
            Assert.Equal(0, fromRegistry.Reactions[1].Id);
        }
    }
}
