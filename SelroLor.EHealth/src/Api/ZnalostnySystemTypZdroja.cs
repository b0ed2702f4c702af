namespace SelroLor.EHealth.Api
{
    /// <summary>
    /// Zdroj výskytu v odpovedi znalostného systému medikácií.
    /// </summary>
    public enum ZnalostnySystemTypZdroja
    {
        Predpisany,
        Uzivany,
        Vstup
    }
}
