// Stand-in for CSLA .NET's message resources (Csla.Properties.Resources), written for this project.
namespace Csla.Properties
{
    /// <summary>
    /// Messages of the data portal and business objects.
    /// </summary>
    public static class Resources
    {
        public static string NoSaveChildException => "Can not directly save a child object";
        public static string NoSaveEditingException => "Object is still being edited and can not be saved";
        public static string NoSaveInvalidException => "Object is not valid and can not be saved";
        public static string BusyObjectsMayNotBeSaved => "Objects that are marked busy may not be saved";
        public static string BusyObjectsMayNotBeMarkedBusy => "Objects that are already marked busy may not be marked busy again";
        public static string InsertInvalidException => "Insert is invalid";
        public static string StringRequiredRule => "{0} required";
    }
}
