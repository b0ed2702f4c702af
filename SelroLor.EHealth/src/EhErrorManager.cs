/*
 * Maps the error code strings from EhErrorCodes to user-facing Slovak messages and wraps them in
 * EhError objects. The static constructor fills one dictionary once, before the class is first
 * used; after that, GetErrorMessage only reads it, and GetErrorFromCode builds on GetErrorMessage.
 * A caller passes a code and optional format arguments. The template is looked up, the arguments
 * are substituted with string.Format, and the result is returned as text or as an EhError titled
 * for the eHealth module. Unknown codes do not throw: they are logged at Debug level and replaced
 * by a fixed default text.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using NLog;

namespace SelroLor.EHealth
{
    /// <summary>
    /// Zobrazí chybu pre používateľa.
    /// </summary>
    public static class EhErrorManager
    {
        /// <summary>
        /// NLog logger named after this class; it is used only to record lookups of codes that have
        /// no registered message.
        /// </summary>
        private static Logger Logger { get; } = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Slovník chybových hlášok, kde kľúčom je chybový kód. Chybové hlášky sa dajú formátovať. Formátovacie parametre musia byť odoberané v špecifickom poradí, nie sekvenčne!!!.
        /// </summary>
        private static readonly IDictionary<string, string> ErrorMessages;

        /// <summary>
        /// Returned for every code absent from ErrorMessages. It is never passed to string.Format,
        /// so any format arguments supplied with an unknown code are dropped.
        /// </summary>
        private const string DefaultMessage = "Neznáma chyba.";

        /// <summary>
        /// Inicializuje nový objekt typu <see cref="EhErrorManager"/>.
        /// </summary>
        static EhErrorManager()
        {
            // The field is typed as IDictionary, so the Add calls below use ConcurrentDictionary's
            // interface Add, which throws ArgumentException for a key already present. A code
            // registered twice would make the type initializer fail, and every later use of
            // EhErrorManager would then throw TypeInitializationException. Outside this
            // constructor the class only reads the dictionary.
            ErrorMessages = new ConcurrentDictionary<string, string>();

            #region Modul klient

            // Texts without placeholders are returned unchanged whatever arguments come with them,
            // because string.Format ignores surplus arguments. For example,
            // GetErrorMessage(SP10101, new object[] { "x" }) returns this text as it stands.
            ErrorMessages.Add(EhErrorCodes.SP10101, "Nastala chyba pri odstraňovaní medzier z rodného čísla. Ak rodné číslo obsahuje medzery, odstráňte ich prosím manuálne.");
            ErrorMessages.Add(EhErrorCodes.SP10102, "Nastala chyba pri validácii rodného čísla. Skúste to prosím znovu, prípadne reštartujte program.");
            ErrorMessages.Add(EhErrorCodes.SP10103, "Nastala chyba pri validácii rodného čísla. Rodné číslo nemá požadovaný formát podľa zákona č. 301/1995 o rodnom čísle, paragraf 2. Zadajte rodné číslo v jednom z formátov RRMMDD/PPP, RRMMDD/PPPK, RRMMDDPPP alebo RRMMDDPPPK.");
            // Has two placeholders, so callers must pass at least two arguments. With ("5", "3")
            // the text ends in "číslica 5, mala by byť 3.". With one argument string.Format throws
            // FormatException, and with none the literal {0} and {1} stay in the returned text.
            ErrorMessages.Add(EhErrorCodes.SP10104, "Nastala chyba pri validácii rodného čísla. Neplatná kontrolná číslica {0}, mala by byť {1}.");
            ErrorMessages.Add(EhErrorCodes.SP10105, "Nastala chyba pri validácii rodného čísla. Prvé šesťčíslie rodného čísla nezodpovedá reálnemu dátumu.");
            ErrorMessages.Add(EhErrorCodes.SP10106, "Nastala neznáma chyba pri validácii rodného čísla.");
            
            ErrorMessages.Add(EhErrorCodes.SP10201, "Zadávanie PIN pre ePZP kartu bolo zrušené, alebo bola karta vytiahnutá počas pokusu o autentifikáciu.");
            ErrorMessages.Add(EhErrorCodes.SP10202, "Vypršal čas na zadanie PIN pre ePZP kartu. Skúste to znovu rýchlejšie.");
            ErrorMessages.Add(EhErrorCodes.SP10203, "Nie je možné identifikovať ePZP kartu zdravotníckeho pracovníka. Skontrolujte, či je vložená práve jedna ePZP karta a nie viac.");
            ErrorMessages.Add(EhErrorCodes.SP10204, "Nenašiel sa certifikát zdravotníckeho pracovníka. Je možné že karta ePZP nie je správne zasunutá, prípadne ju skúste vysunúť a po chvíli znovu zasunúť a zopakovať požadovanú akciu.");
            ErrorMessages.Add(EhErrorCodes.SP10205, "Nebola nájdená žiadna karta ePZP. Skontrolujte či je karta správne vložená.");
            ErrorMessages.Add(EhErrorCodes.SP10206, "Nebola nájdená žiadna čítačka kariet. Skontrolujte či su správne zapojili do USB, prípadne ju skúste vybrať a znovu zasunúť a reštartovať program.");
            ErrorMessages.Add(EhErrorCodes.SP10207, "Nepodarilo sa vytvoriť zabezpečené spojenie so serverom NCZI. Skúste to prosím neskôr. Ak používate služby eZdravie prvý krát a problém pretrváva, požiadajte svojho technika aby skontroloval, či sú správne nainštalované všetky bezpečnostné certifikáty.");
            // The single placeholder is filled from the first format argument. Calling
            // GetErrorFromCode(SP10208) with no arguments returns this text with a literal {0} at
            // the end.
            ErrorMessages.Add(EhErrorCodes.SP10208, "Nastala neznáma chyba pri získavaní identifikátora lekára z ePZP karty. Podrobnosti: {0}");
            ErrorMessages.Add(EhErrorCodes.SP10209, "Zlyhala komunikácia s vloženou ePZP kartou. Skúste to znova, prípadne reštartujte program alebo celý počítač.");
            ErrorMessages.Add(EhErrorCodes.SP10210, "Nebolo možné získať osobné certifikáty z ePZP karty. Je karta správne vložená a funkčná?");
            ErrorMessages.Add(EhErrorCodes.SP10211, "Na ePZP karte sa nenašiel potrebný bezpečnostný certifikát NCZI alebo certifikát už nie je platný. Je karta správne vložená a funkčná a je stále platná?");
            ErrorMessages.Add(EhErrorCodes.SP10212, "Nepodarilo sa vytvoriť zašifrovaný identifikátor SDSEnvelope pomocou vloženej ePZP karty. Je karta správne vložená a funkčná a je stále platná?");
            ErrorMessages.Add(EhErrorCodes.SP10213, "Nepodarilo sa dešifrovať JRÚZ identifikátor pacienta pomocou vloženej ePZP karty. Je karta správne vložená a funkčná a je stále platná?");
            ErrorMessages.Add(EhErrorCodes.SP10214, "Nepodarilo sa dešifrovať rodné číslo pacienta pomocou vloženej ePZP karty. Je karta správne vložená a funkčná a je stále platná?");
            ErrorMessages.Add(EhErrorCodes.SP10215, "Nastala neznáma chyba pri získavaní bezpečnostného tokenu pre vloženú ePZP kartu. Je karta správne vložená a funkčná a je stále platná? ");
            ErrorMessages.Add(EhErrorCodes.SP10216, "Nepodarilo sa zašifrovať alebo dešifrovať údaje s vloženou ePZP kartou. Táto chyba môže nastať z dôvodu poškodeného nainštalovaného ovládača k čipovej karte. Skúste preinštalovať podporu čipových kariet z inštalačného balíčku eZdravie (položka \"Podpora čipových kariet 'Gemalto' aj 'SafeNet eToken'\").");
            ErrorMessages.Add(EhErrorCodes.SP10217, "Nepodarilo sa vytvoriť šifrovaný identifikátor pacienta pomocou vloženej ePZP karty. Je karta správne vložená a funkčná a je stále platná? ");

            ErrorMessages.Add(EhErrorCodes.SP10301, "Chyba pri komunikácii s aplikáciou PPP (potvrdenie prítomnosti pacienta). Skontrolujte či je spustená.");
            ErrorMessages.Add(EhErrorCodes.SP10302, "Chyba pri komunikácii s občianskym preukazom (OP). Zrejme vypršal čas na zadanie PIN pre OP, je zapojených viac ako jeden OP alebo zlyhala komunikácia so serverom ministerstva vnútra. Skontrolujte, či je OP správne vložený, prípadne reštartujte aplikáciu PPP (potvrdenie prítomnosti pacienta).");
            // Codes 10303, 10304, 10306 and 10307 each end in one {0} detail slot. If that
            // placeholder is removed while editing, the detail a caller supplies is silently
            // dropped.
            ErrorMessages.Add(EhErrorCodes.SP10303, "Nastala neznáma chyba pri načítavaní informácií o pacientovi. Skúste to prosím znovu, prípadne reštartujte program a aplikáciu PPP (potvrdenie prítomnosti pacienta). Podrobnosti: {0}");
            ErrorMessages.Add(EhErrorCodes.SP10304, "Nastala neznáma chyba pri spracovaní odpovede s informáciami o pacientovi. Skúste to prosím znovu, prípadne reštartujte program a aplikáciu PPP (potvrdenie prítomnosti pacienta). Podrobnosti: {0}");
            ErrorMessages.Add(EhErrorCodes.SP10305, "Zo servera NCZI sa vrátili nekompletné informácie o pacientovi. Skúste to prosím znovu, prípadne reštartujte program a aplikáciu PPP (potvrdenie prítomnosti pacienta).");
            ErrorMessages.Add(EhErrorCodes.SP10306, "Nastala neznáma chyba pri načítavaní potvrdenia prítomnosti pacienta. Skúste to prosím znovu, prípadne reštartujte program a  aplikáciu PPP (potvrdenie prítomnosti pacienta). Podrobnosti: {0}");
            ErrorMessages.Add(EhErrorCodes.SP10307, "Nastala neznáma chyba pri spracovaní odpovede s potvrdením prítomnosti pacienta. Skúste to prosím znovu, prípadne reštartujte program a aplikáciu PPP (potvrdenie prítomnosti pacienta). Podrobnosti: {0}");
            ErrorMessages.Add(EhErrorCodes.SP10308, "Zo servera NCZI sa nevrátilo potvrdenie o prítomnosti pacienta. Skúste to prosím znovu, prípadne reštartujte program a aplikáciu PPP (potvrdenie prítomnosti pacienta).");
            ErrorMessages.Add(EhErrorCodes.SP10309, "Nepodarilo sa vytvoriť XML štruktúru potvrdenia prítomnosti pacienta. Skúste to prosím znovu, prípadne reštartujte program a aplikáciu PPP (potvrdenie prítomnosti pacienta).");
            ErrorMessages.Add(EhErrorCodes.SP10310, "Vytvorená XML štruktúra potvrdenia prítomnosti pacienta je prázdna. Skúste to prosím znovu, prípadne reštartujte program a aplikáciu PPP (potvrdenie prítomnosti pacienta).");
            ErrorMessages.Add(EhErrorCodes.SP10311, "Nepodarilo sa spracovať čas potvrdenia prítomnosti pacienta. Hodnota je prázdna.");
            ErrorMessages.Add(EhErrorCodes.SP10312, "Nepodarilo sa spracovať čas potvrdenia prítomnosti pacienta. Hodnota má chybný formát.");
            ErrorMessages.Add(EhErrorCodes.SP10313, "Zlyhala komunikácia s vloženým občianskym preukazom. Skúste to znova, prípadne reštartujte program alebo celý počítač.");

            ErrorMessages.Add(EhErrorCodes.SP10401, "Nepodarilo sa nájsť OID pre typ JRÚZ identifikátora {0}.");
            ErrorMessages.Add(EhErrorCodes.SP10402, "Nepodarilo sa nájsť typ JRÚZ identifikátora pre OID {0}.");
            // Placeholder indexes, not their positions in the text, choose the argument. If the
            // sentence is reworded to put {1} first, that slot still takes the second argument.
            ErrorMessages.Add(EhErrorCodes.SP10403, "Nepodarilo sa nájsť JRÚZ identifikátor pre {0} s hodnotou {1}.");
            ErrorMessages.Add(EhErrorCodes.SP10404, "Nepodarilo sa nájsť JRÚZ identifikátor pre OÚPZS s hodnotou {0}.");
            ErrorMessages.Add(EhErrorCodes.SP10405, "Nepodarilo sa nájsť JRÚZ identifikátor pre zdravotnícku odbornosť s hodnotou {0}.");
            ErrorMessages.Add(EhErrorCodes.SP10406, "Nepodarilo sa nájsť JRÚZ identifikátor pre zdravotníckeho pracovníka s hodnotou {0}.");
            
            ErrorMessages.Add(EhErrorCodes.SP10501, "Nepodarilo sa vytvoriť SmartCard manažéra.");
            ErrorMessages.Add(EhErrorCodes.SP10502, "Nepodarilo sa získať zoznam pripojených čítačiek kariet. Skúste to prosím znovu, prípadne reštartujte program.");
            // 10504 and 10505 both insert the reader name as {0}; they differ only in the
            // explanation that follows it.
            ErrorMessages.Add(EhErrorCodes.SP10504, "Nepodarilo sa prečítať SmartCard z čítačky {0}. SmartCard objekt je NULL.");
            ErrorMessages.Add(EhErrorCodes.SP10505, "Nepodarilo sa prečítať SmartCard z čítačky {0}. Viď InnerException pre detaily.");
            ErrorMessages.Add(EhErrorCodes.SP10506, "Nepodarilo sa načítať JRÚZ identifikátor položky číselníka {0} pre hodnotu {1}.");

            ErrorMessages.Add(EhErrorCodes.SP10601, "Inicializácia SAML tokenu nie je možná, nedá sa prečítať JRÚZ identifikátor zdravotníckeho pracovníka z vloženej karty. Ak je karta vložená, skúste ju vytiahnúť a znovu vložiť.");
            ErrorMessages.Add(EhErrorCodes.SP10602, "Nastala chyba pri prihlasovaní zdravotníckeho pracovníka. Nie je vyplnený kód ZPr alebo má kód nesprávny tvar.");
            ErrorMessages.Add(EhErrorCodes.SP10603, "Nastala chyba pri prihlasovaní zdravotníckeho pracovníka. Nie je vyplnený kód OÚPZS alebo má kód nesprávny tvar.");
            ErrorMessages.Add(EhErrorCodes.SP10604, "Nastala chyba pri prihlasovaní zdravotníckeho pracovníka. Nie je vyplnený JRÚZ identifikátor zdravotníckeho pracovníka.");

            ErrorMessages.Add(EhErrorCodes.SP10701, "V konfigurácii nie je nastavený koreňový adresár programu, alebo nastala chyba pri jeho čítaní.");

            #endregion

            #region Modul server

            // Codes 30101 to 30104 all open with {0} in the same sentence, so each needs one
            // argument. 30105 has a single slot for the missing attribute, and 30106 to 30109 take
            // none.
            ErrorMessages.Add(EhErrorCodes.SP30101, "Chyba pri vytváraní requestu {0}. Je požadované potvrdenie prítomnost pacienta, ale potvrdenie ešte nebolo vypýtané.");
            ErrorMessages.Add(EhErrorCodes.SP30102, "Chyba pri vytváraní requestu {0}. Je požadované potvrdenie prítomnost pacienta, ale získané potvrdenie už nie je platné.");
            ErrorMessages.Add(EhErrorCodes.SP30103, "Chyba pri vytváraní requestu {0}. Nepodarilo sa vytvoriť XML objekt z potvrdenia prítomnosti pacienta. ");
            ErrorMessages.Add(EhErrorCodes.SP30104, "Chyba pri vytváraní requestu {0}. Nepodarilo sa vytvoriť XML objekt zo šablóny.");
            ErrorMessages.Add(EhErrorCodes.SP30105, "Chyba pri vytváraní requestu. Nie je vyplnený povinný atribút {0}.");
            ErrorMessages.Add(EhErrorCodes.SP30106, "Chyba pri vytváraní requestu. Nie je vyplnený pacient pre ktorého sa má záznam zapísať.");
            ErrorMessages.Add(EhErrorCodes.SP30107, "Chyba pri vytváraní requestu. Stornovaný záznam musí byť typu Odborné vyšetrenie, Zobrazovacie vyšetrenie alebo Lekárska prepúšťacia správa.");
            ErrorMessages.Add(EhErrorCodes.SP30108, "Chyba pri vytváraní požiadavky. Nepodarilo sa zaradiť správu na spracovanie. Skúste správu odoslať znovu.");
            ErrorMessages.Add(EhErrorCodes.SP30109, "Chyba pri vytváraní požiadavky. Odborné zameranie prihláseného lekára nemôže vytvárať potvrdenia pre príspevok pri narodení dieťaťa.");

            ErrorMessages.Add(EhErrorCodes.SP30201, "Chyba pri vytváraní ChannelFactory pre VPN. Hodnota Credentials je NULL.");
            ErrorMessages.Add(EhErrorCodes.SP30202, "Chyba pri vytváraní ChannelFactory pre VPN. Nepodarilo sa prečítať súbor s certifikátom {0}.");
            ErrorMessages.Add(EhErrorCodes.SP30203, "Chyba pri vytváraní ChannelFactory pre SSL. Hodnota Credentials je NULL.");
            ErrorMessages.Add(EhErrorCodes.SP30204, "Chyba pri vytváraní ChannelFactory pre SSL. Nepodarilo sa prečítať súbor s certifikátom {0}.");
            // The two literals are joined into one message; the split only affects the source
            // layout.
            ErrorMessages.Add(EhErrorCodes.SP30205, "Chyba pri príprave volania služby. Používateľ nie je autentifikovaný v systéme eZdravie. " +
                                                    "Skontrolujte, či ste prihlásený správnymi kódmi lekára a OÚPZS a či máte vloženú kartu ePZP patriacu k týmto kódom.");
            // 30206 and 30207 both report that the service is offline, and their texts differ on
            // whether the request is kept for later. Nothing in this class queues anything, so the
            // code a caller chooses decides only what the user is told.
            ErrorMessages.Add(EhErrorCodes.SP30206, "Systém eZdravie je offline. Požiadavka bude uložená do fronty a odoslaná automaticky neskôr.");
            ErrorMessages.Add(EhErrorCodes.SP30207, "Systém eZdravie je offline. Požiadavka nebola odoslaná, skúste požadovanú akciu vykonať neskôr.");
            ErrorMessages.Add(EhErrorCodes.SP30208, "Potvrdenie prítomnosti pacienta nie je možné, pretože nie sú priložené potrebné parametre. Kontaktujte dodávateľa svojho IS PZS so žiadosťou o opravu.");
            ErrorMessages.Add(EhErrorCodes.SP30209, "Chyba pri príprave volania služby. Používateľ nie je autentifikovaný v systéme eZdravie. Skontrolujte, či ste prihlásený správnymi kódmi lekára a OÚPZS.");

            ErrorMessages.Add(EhErrorCodes.SP30301, "Nepodarilo sa kontaktovať server NCZI. Skontrolujte, či máte funkčné pripojenie na internet, prípadne skúste vykonať požadovanú akciu o niečo neskôr (server môže byť momentálne preťažený). Skúste taktiež skontrolovať stránku eZdravie (https://www.ezdravotnictvo.sk) pre oficiálne hlásenia a informácie ohľadom výpadkov služieb.");
            ErrorMessages.Add(EhErrorCodes.SP30302, "Odpoveď zo servera NCZI sa nevrátila v požadovanom čase. Skúste požadovanú akciu vykonať o niečo neskôr (server môže byť momentálne preťažený).");
            ErrorMessages.Add(EhErrorCodes.SP30303, "Volanie služby {0} bolo zrušené používateľom.");
            ErrorMessages.Add(EhErrorCodes.SP30304, "Lekár nemá pridelený súhlas pacienta. Pre udelenie súhlasu, musí byť spustená aplikácia PPP (potvrdenie prítomnosti pacienta) a pacient musí mať v čítačke kariet svoj eID (občiansky preukaz s čipom).");
            ErrorMessages.Add(EhErrorCodes.SP30305, "Pre potvrdenie prítomnosti pacienta je potrebné, aby pacient zadal na čítačke BOK pre svoj eID.");
            // 30399 and 39999 are both generic fallbacks, but only 30399 takes an argument.
            ErrorMessages.Add(EhErrorCodes.SP30399, "Nastala neznáma chyba pri volaní služby {0}. Skúste zavolať službu neskôr.");
            ErrorMessages.Add(EhErrorCodes.SP39999, "Nastala neznáma chyba pri odosielaní správy na server NCZI.");
            ErrorMessages.Add(EhErrorCodes.SP30401, "Nepodarilo sa spracovať odpoveď zo servera NCZI. Odpoveď sa vrátila prázdna.");
            ErrorMessages.Add(EhErrorCodes.SP30402, "Nepodarilo sa spracovať odpoveď zo servera NCZI. Nastala chyba pri vytváraní XML z odpovede.");
            // Needs two arguments, in the order code then details, to fill {0} and {1}.
            ErrorMessages.Add(EhErrorCodes.SP30403, "Odpoveď zo servera NCZI sa vrátila s chybou s kódom {0}. Podrobnosti: {1}");
            ErrorMessages.Add(EhErrorCodes.SP40201, "Odpoveď zo servera NCZI sa vrátila s chybou: {0}");
            ErrorMessages.Add(EhErrorCodes.SP40202, "Nepodarilo sa overiť oprávnenie na prístup k službe {0}. Kontaktujte dodávateľa svojho IS PZS.");
            ErrorMessages.Add(EhErrorCodes.SP40203, "Nepodarilo sa overiť oprávnenie na prístup k službe {0}. Kontaktujte call centrum NCZI na telefónnom čísle 02/32 35 30 30.");
            ErrorMessages.Add(EhErrorCodes.SP40299, "Nastala neznáma chyba pri volaní služby {0}.");

            #endregion

            #region Modul číselníkov

            // The escaped quotes make the inserted value appear in double quotes, for example
            // "\"x.db\"" for the argument x.db.
            ErrorMessages.Add(EhErrorCodes.SP60101, "Nepodarilo sa vytvoriť pripojenie na databázu \"{0}\". Skontrolujte, či databáza existuje, nie je poškodená a či má používateľ dostatočné oprávnenia.");
            ErrorMessages.Add(EhErrorCodes.SP60102, "Nie je inicializovaný data provider pre databázu číselníkov.");

            #endregion

            #region Chyby eHealth Client

            // This region covers the 999xx codes; neither message has placeholders.
            ErrorMessages.Add(EhErrorCodes.SP99994, "Nastala neznáma chyba pri príprave správy pre eHealth servis.");
            ErrorMessages.Add(EhErrorCodes.SP99995, "Nastala neznáma chyba pri zasielaní požiadavky. Skúste tento záznam odoslať znovu.");

            #endregion

        }

        /// <summary>
        /// Pre chybový kód <paramref name="errorCode"/> vráti chybovú hlášku.
        /// </summary>
        /// <param name="errorCode">Chybový kód, pre ktorý sa má vrátiť chybová hláška.</param>
        /// <param name="formatParams">Parametre, ktoré sa formátujú do chybovej hlášky v sekvenčnom poradí.</param>
        public static string GetErrorMessage(string errorCode, object[] formatParams = null)
        {
            // Keys are compared as exact, case-sensitive strings. The lookup needs the value, such
            // as "EHC-10101", not the field name "SP10101". ConcurrentDictionary throws
            // ArgumentNullException for a null key, so a null errorCode fails here rather than
            // falling back to the default text.
            if (ErrorMessages.TryGetValue(errorCode, out var message))
            {
                // A null or empty array returns the template untouched. Otherwise the array binds
                // to the params overload of string.Format, so element 0 fills {0}, element 1 fills
                // {1}, and so on.
                return formatParams == null || formatParams.Length == 0 ? message : string.Format(message, formatParams);
            }

            // The failed lookup reaches the caller only as the default text; the requested code is
            // recorded only in this Debug log entry.
            Logger?.Debug("Nepodarilo sa nájsť chybovú hlášku pre kód chyby " + errorCode);
            return DefaultMessage;
        }

        /// <summary>
        /// Pre chybový kód <paramref name="errorCode"/> vytvorí a vráti objekt typu <see cref="EhError"/>.
        /// </summary>
        /// <param name="errorCode">Chybový kód, pre ktorý sa má vytvoriť objekt.</param>
        /// <param name="formatParams">Parametre, ktoré sa formátujú do chybovej hlášky v sekvenčnom poradí.</param>
        public static EhError GetErrorFromCode(string errorCode, params object[] formatParams)
        {
            // Because of params, GetErrorFromCode(code) passes an empty array and
            // GetErrorFromCode(code, null) passes a null array. GetErrorMessage treats both alike
            // and returns the template unformatted.
            string message = GetErrorMessage(errorCode, formatParams);
            // Every error gets the same Title. The EhError receives the requested code even when
            // that code was unknown, so the code stays visible next to the default message.
            var ehError = new EhError(errorCode, message) { Title = "Chyba v module eZdravie" };

            return ehError;
        }
    }
}
