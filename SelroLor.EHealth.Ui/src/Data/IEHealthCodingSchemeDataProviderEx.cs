/*
 * Extends the base coding-scheme provider with asynchronous lookups, and IEHealthDatabase inherits
 * all of them. Each Daj… method takes no arguments and returns a task yielding a list of
 * JruzCodingSchemeEntry items for one coding scheme. The extra method,
 * FindHealthProfessionalConversionRowAsync, is different: it takes a health professional and a
 * specialization entry and yields one CodingSchemeConversion row.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Database;

namespace SelroLor.EHealth.Ui.Data
{
    public interface IEHealthCodingSchemeDataProviderEx : IEHealthCodingSchemeDataProvider
    {
        /// <summary>
        /// Every lookup here has the same shape, so new schemes are added as another parameterless
        /// method returning Task&lt;IList&lt;JruzCodingSchemeEntry&gt;&gt;; how the list is filled
        /// or cached is up to the implementation.
        /// </summary>
        Task<IList<JruzCodingSchemeEntry>> DajKontaktyTypyKontaktovAsync();
        Task<IList<JruzCodingSchemeEntry>> DajKontaktyPohlavieAsync();
        Task<IList<JruzCodingSchemeEntry>> DajKrajeAsync();
        Task<IList<JruzCodingSchemeEntry>> DajKrajinyAsync();
        Task<IList<JruzCodingSchemeEntry>> DajObceAsync();
        Task<IList<JruzCodingSchemeEntry>> DajOkresyAsync();
        Task<IList<JruzCodingSchemeEntry>> DajPscAsync();
        Task<IList<JruzCodingSchemeEntry>> DajTypyAdresyAsync();
        Task<IList<JruzCodingSchemeEntry>> DajMeracieJednotkyAsync();
        Task<IList<JruzCodingSchemeEntry>> DajTypyChirurgickychVykonovAsync();
        Task<IList<JruzCodingSchemeEntry>> DajDovodyZruseniaOckovaniaAsync();
        Task<IList<JruzCodingSchemeEntry>> DajDruhyOckovaniAsync();
        Task<IList<JruzCodingSchemeEntry>> DajTypyOckovaniAsync();
        Task<IList<JruzCodingSchemeEntry>> DajKrvneSkupinyAsync();
        Task<IList<JruzCodingSchemeEntry>> DajKrvnyTlakMetodyMeraniaAsync();
        Task<IList<JruzCodingSchemeEntry>> DajKrvnyTlakMiestaMeraniaAsync();
        Task<IList<JruzCodingSchemeEntry>> DajKrvnyTlakOkolnostiMeraniaAsync();
        Task<IList<JruzCodingSchemeEntry>> DajLiekyJcsAsync();
        Task<IList<JruzCodingSchemeEntry>> DajPorodnickaAnamnezaSposobyUrceniaDatumuPoroduAsync();
        Task<IList<JruzCodingSchemeEntry>> DajSocialnaAnamnezaTypyAbuzAsync();
        Task<IList<JruzCodingSchemeEntry>> DajVarovaniaTypAlergieAsync();
        Task<IList<JruzCodingSchemeEntry>> DajVarovaniaAlergenLiecivaAsync();
        Task<IList<JruzCodingSchemeEntry>> DajVarovaniaAlergenLatkyAsync();
        Task<IList<JruzCodingSchemeEntry>> DajVarovaniaKodyDiagnozAsync();
        Task<IList<JruzCodingSchemeEntry>> DajVarovaniaTypReakcieAsync();
        Task<IList<JruzCodingSchemeEntry>> DajDruhyZdravotnickychPomocokAsync();
        Task<IList<JruzCodingSchemeEntry>> DajOdborneZameraniaVZariadeniAsync();
        Task<IList<JruzCodingSchemeEntry>> DajZdravotnickePomockyAsync();
        Task<IList<JruzCodingSchemeEntry>> DajZdravotnickeOdbornostiAsync();
        Task<IList<JruzCodingSchemeEntry>> DajObjednaniaDovodyUzatvoreniaAsync();
        Task<IList<JruzCodingSchemeEntry>> DajObjednaniaDruhyVysetreniaAsync();

        /// <summary>
        /// Both flags default to true, so a call passing only the professional and the
        /// specialization gets forceSpecialization and ignoreSpecializationVersion switched on;
        /// pass false explicitly to change either.
        /// </summary>
        Task<CodingSchemeConversion> FindHealthProfessionalConversionRowAsync(JruzEntity healthProfessional
            , JruzCodingSchemeEntry specialization, bool forceSpecialization = true, bool ignoreSpecializationVersion = true);
    }
}
