namespace SelroLor.EHealth.Api
{
    // 5.7.1 Medikačné varovanie, 5.7.3 Upozornenie
    public class MedikacneVarovanie : VystupneVarovanie
    {
    }
}
