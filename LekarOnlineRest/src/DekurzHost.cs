/*
 * DekurzHost carries dekurz text, two message texts, a Vykon1 value and two flags, all as plain
 * settable properties.
 */
namespace LekarOnlineRest
{
    public class DekurzHost
    {
        public string DekurzNalez { get; set; }
        public string DekurzSpravyPacient { get; set; }
        public string DekurzSpravyLekar { get; set; }
        public bool Naboduj { get; set; }
        public bool UlozDoDekurzu { get; set; }
        public string Vykon1 { get; set; }
        /// <summary>
        /// The parameters spravyPacient and spravyLekar come in the opposite order to the
        /// properties. ulozDoDekurzu defaults to true, while the parameterless constructor leaves
        /// both flags false and all strings null.
        /// </summary>
        public DekurzHost(string dekurzNalez, bool naboduj, string spravyPacient, string spravyLekar, string vykon1, bool ulozDoDekurzu = true)
        {
            DekurzNalez = dekurzNalez;
            Naboduj = naboduj;
            DekurzSpravyLekar = spravyLekar;
            DekurzSpravyPacient = spravyPacient;
            UlozDoDekurzu = ulozDoDekurzu;
            Vykon1 = vykon1;
        }
        public DekurzHost()
        {
        }
    }
}
