/*
 * One insurance exception, identified by an insurance-number entity.
 */
namespace SelroLor.EHealth.Api
{
    public class VynimkaZPoistenia
    {
        public JruzEntity CisloPoistenia { get; set; }
    }
}
