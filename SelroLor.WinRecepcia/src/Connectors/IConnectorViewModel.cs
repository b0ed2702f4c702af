/*
 * Connector view model contract: Deinit for teardown, plus account summary text.
 */
namespace SelroLor.WinRecepcia.Connectors
{
    public interface IConnectorViewModel
    {
        void Deinit();

        string GetUserAccountInfoSummary();
    }
}
