namespace SelroLor.EHealth.Api
{
    public class IdPacientskehoSumaru
    {        
        // ekvivalentne IdAppointmentu pre pacientsky sumar - definovane interne
        public long? InternyIdentifikator { get; set; }

        // identifikuje záznam tak ako aj pri vkladaní do ePZS, treba vo formáte JRUZ <OID>/<GUID>
        public JruzExtId? IdentifikatorZaznamu { get; set; }
    }
}
