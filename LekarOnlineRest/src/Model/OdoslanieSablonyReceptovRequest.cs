namespace LekarOnlineRest.Model
{
    /// <summary>
    /// Požiadavka na odoslanie šablóny pozosatvajúcej z nevystavených e-receptov lekár - pacient v asynchrónnej komunikácii
    /// </summary>
    public class OdoslanieSablonyReceptovRequest
    {
        public SablonaReceptov sablona { get; set; }

        /// <summary>
        /// Keeps the passed template by reference, so later changes to it show up in this request.
        /// </summary>
        public OdoslanieSablonyReceptovRequest(SablonaReceptov sablonaReceptov)
        {
            sablona = sablonaReceptov;
        }
    }
}
