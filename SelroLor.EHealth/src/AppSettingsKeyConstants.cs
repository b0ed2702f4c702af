namespace SelroLor.EHealth
{
    /// <summary>
    /// The strings are configuration keys, not values; changing one means existing configuration
    /// entries are no longer found.
    /// </summary>
    public static class AppSettingsKeyConstants
    {
        public const string Environment = "SelroLor.eHealth.Environment";
        public const string PodpisovanieNalezov = "SelroLor.eHealth.PodpisovanieNalezov";

        public static class SmartCardManager
        {
            /// <summary>
            /// Service Discovery - Automatické vyhľadanie / vypnutie / zapnutie zdravotníckej karty
            ///
            /// Možné hodnoty: true / false
            /// </summary>
            public const string ListenToReaderChanges = "SelroLor.eHealth.SmartCardManager.ListenToReaderChanges";

            /// <summary>
            /// Service Discovery - automatický handshake ak sa žiadny crypto controller nenájde
            ///
            /// Možné hodnoty: true / false
            /// </summary>
            /// <remarks>
            /// Parameter sa vzťahuje na EHealthSmartCardManager
            /// </remarks>
            public const string AutoStartServer = "SelroLor.eHealth.SmartCardManager.AutoStartServer";

            /// <summary>
            /// Nastavenie portu
            /// </summary>
            public const string CryptoControllerPort = "SelroLor.eHealth.SmartCardManager.CryptoControllerPort";

            /// <summary>
            /// Service Discovery - ukazovanie / skrývanie vizualizéra
            ///
            /// Možné hodnoty: true / false
            /// </summary>
            public const string ShowVisualizer = "SelroLor.eHealth.SmartCardManager.ShowVisualizer";
        }
    }
}
