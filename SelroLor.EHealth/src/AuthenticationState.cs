namespace SelroLor.EHealth
{
    /// <summary>
    /// Stav autentifikácie
    /// </summary>
    public enum AuthenticationState
    {
        NotAuthenticated = 0, // nie je prihlásený
        MissingOrInvalidCard = 1, // chýba platná zdravotnícka karta
        MissingLogin = 2, // chýba ESET login
        LoginAndCardDoNotMatch = 3, // ESET login sa nezhoduje s vloženou kartou
        MissingOrInvalidSamlToken = 4, // chýba platný SAML token (neexistuje alebo je expirovaný)
        /// <summary>
        /// Authenticated is the only state that means every check passed; every other value names
        /// the first missing piece.
        /// </summary>
        Authenticated = 5, // autentifikácia prebehla bez problémov
        LoggedOut = 6 // lekár nie je prihlásený, ale karta ePZP je vložená
    }
}
