namespace SelroLor.EHealth.Api {
    /// <summary>
    /// Identifier the service gives a recorded declined medication.
    /// </summary>
    public class IdOdmietnutejMedikacie {
        public IdOdmietnutejMedikacie(JruzExtId id) {
            Id = id;
        }

        public JruzExtId Id { get; }
    }
}
