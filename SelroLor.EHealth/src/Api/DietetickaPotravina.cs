/*
 * LiecebnyProstriedok subclass with Nazov, DoplnokNazvu, a JruzEntity identifier and a SuklKod.
 */
namespace SelroLor.EHealth.Api {
    public class DietetickaPotravina : LiecebnyProstriedok {
        public string DoplnokNazvu { get; set; }
        public JruzEntity Identifikator { get; set; }
        public string Nazov { get; set; }
        public string SuklKod { get; set; }
    }
}
