/*
 * Abstract base for output warnings, which share only a description text.
 */
namespace SelroLor.EHealth.Api
{
    public abstract class VystupneVarovanie
    {
        public string Popis { get; set; }
    }
}
