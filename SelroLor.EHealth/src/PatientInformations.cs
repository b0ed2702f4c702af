/*
 * Holds the identifying data of one patient: a birth number, a JRÚZ identifier and two optional
 * strings, all read-only after construction. Four constructors take the birth number either as
 * text or as a ready BirthNumber, and the identifier either as text or as a JruzEntity. Text forms
 * are converted with the BirthNumber constructor and with JruzEntity.PrZs. Exceptions raised while
 * converting a textual birth number propagate unchanged, some after being logged.
 */
using NLog;
using SelroLor.EHealth.Api;

namespace SelroLor.EHealth
{
    public class PatientInformations
    {
        private static Logger Logger { get; } = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Initializes a new instance of the <see cref="PatientInformations" /> class.
        /// </summary>
        /// <param name="birthNumber">Rodné číslo pacienta.</param>
        /// <param name="jruzIdentifier">JRÚZ identifikátor pacienta.</param>
        /// <param name="computerNumber">Pacientov rodinný záznam. Nepovinný parameter.</param>
        /// <param name="meaninglessIdentifier">Bezvýznamový identifikátor pacienta. Nepovinný parameter.</param>
        /// <exception cref="EhException"></exception>
        public PatientInformations(string birthNumber, string jruzIdentifier, string computerNumber = null,
            string meaninglessIdentifier = null)
        {
            // An exception from the BirthNumber constructor leaves the object unbuilt. EhException
            // is rethrown without logging, and any other exception is logged first; throw; keeps
            // the original stack trace in both cases.
            try
            {
                BirthNumber = new BirthNumber(birthNumber);
            }
            catch (EhException)
            {
                throw;
            }
            catch (System.Exception e)
            {
                Logger?.Error(e);
                throw;
            }

            // Runs only after a birth number was built, so if that conversion fails, PrZs is never
            // called.
            Identifier = JruzEntity.PrZs(jruzIdentifier);
            ComputerNumber = computerNumber;
            MeaninglessIdentifier = meaninglessIdentifier;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PatientInformations" /> class.
        /// </summary>
        /// <param name="birthNumber">Rodné číslo pacienta.</param>
        /// <param name="jruzIdentifier">JRÚZ identifikátor pacienta.</param>
        /// <param name="computerNumber">Pacientov rodinný záznam. Nepovinný parameter.</param>
        /// <param name="meaninglessIdentifier">Bezvýznamový identifikátor pacienta. Nepovinný parameter.</param>
        public PatientInformations(
            BirthNumber birthNumber,
            string jruzIdentifier = null,
            string computerNumber = null,
            string meaninglessIdentifier = null)
        {
            // The BirthNumber is stored as given, with no conversion or logging, unlike the string
            // overloads.
            BirthNumber = birthNumber;
            Identifier = JruzEntity.PrZs(jruzIdentifier);
            ComputerNumber = computerNumber;
            MeaninglessIdentifier = meaninglessIdentifier;
        }

        public PatientInformations(
            string birthNumber,
            JruzEntity identifier,
            string computerNumber = null,
            string meaninglessIdentifier = null)
        {
            // Unlike the first constructor, this one logs EhException as well, so every exception
            // from the BirthNumber constructor is logged here before it is rethrown.
            try
            {
                BirthNumber = new BirthNumber(birthNumber);
            }
            catch (EhException e)
            {
                Logger?.Error(e);
                throw;
            }
            catch (System.Exception e)
            {
                Logger?.Error(e);
                throw;
            }

            Identifier = identifier;
            ComputerNumber = computerNumber;
            MeaninglessIdentifier = meaninglessIdentifier;
        }

        public PatientInformations(
            BirthNumber birthNumber,
            JruzEntity identifier,
            string computerNumber = null,
            string meaninglessIdentifier = null)
        {
            BirthNumber = birthNumber;
            Identifier = identifier;
            ComputerNumber = computerNumber;
            MeaninglessIdentifier = meaninglessIdentifier;
        }

        public BirthNumber BirthNumber { get; }

        public JruzEntity Identifier { get; }

        public string ComputerNumber { get; }

        public string MeaninglessIdentifier { get; }

        /// <summary>
        /// Null optional strings print as empty text, and BirthNumber and Identifier are wrapped in
        /// braces. With both optional values null, the result ends in "ComputerNumber: ,
        /// MeaninglessIdentifier: ".
        /// </summary>
        public override string ToString()
        {
            return $"{nameof(BirthNumber)}: {{{BirthNumber}}}," +
                   $" {nameof(Identifier)}: {{{Identifier}}}," +
                   $" {nameof(ComputerNumber)}: {ComputerNumber}," +
                   $" {nameof(MeaninglessIdentifier)}: {MeaninglessIdentifier}";
        }
    }
}
