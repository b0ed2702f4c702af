/*
 * Implements the application's JSON serializer interface by passing both directions straight to
 * ServiceStack.Text's string-based JsonSerializer.
 */
using SelroLor.WinRecepcia.Fx.Interfaces;

namespace SelroLor.WinRecepcia.Fx
{
    public class DesktopJsonSerializer : IJsonSerializer
    {
        public string Serialize<T>(T obj) => ServiceStack.Text.JsonSerializer.SerializeToString(obj);

        public T Deserialize<T>(string data) => ServiceStack.Text.JsonSerializer.DeserializeFromString<T>(data);
    }
}
