/*
 * Four InfoDataBase variants tag vaccination and vaccination-reaction send and cancel requests
 * with a fixed type key and a Slovak display name, alongside the shared patient and error fields.
 */
namespace SelroLor.EHealth.Bl.Vaccination
{
    public class SendVaccinationInfoData : InfoDataBase
    {
        /// <summary>
        /// These are get-only expression bodies, so every instance reports the same value and none
        /// can be assigned.
        /// </summary>
        public string Type => "sendVaccination";
        public string TypeDisplayName => "zápis očkovania";
    }

    public class CancelVaccinationInfoData : InfoDataBase
    {
        public string Type => "cancelVaccination";
        public string TypeDisplayName => "storno očkovania";
    }


    public class SendVaccinationReactionInfoData : InfoDataBase
    {
        public string Type => "sendVaccinationReaction";
        public string TypeDisplayName => "zápis reakcie na očkovanie";
    }

    public class CancelVaccinationReactionInfoData : InfoDataBase
    {
        public string Type => "cancelVaccinationReaction";
        public string TypeDisplayName => "storno reakcie na očkovanie";
    }
}
