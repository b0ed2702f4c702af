/*
 * Abstraction for generic JSON serialization to and from strings.
 */
namespace SelroLor.WinRecepcia.Fx.Interfaces
{
  public interface IJsonSerializer
  {
    string Serialize<T>(T obj);
    T Deserialize<T>(string data);
  }
}
