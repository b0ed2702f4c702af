/*
 * Holds the identity and settings common to every content provider; a subclass fills them either
 * from a positional settings array through the abstract Initialize or by copying another provider.
 */
using System.Collections.Generic;
using SelroLor.WinRecepcia.Fx.Data.Interfaces;

namespace SelroLor.WinRecepcia.Fx.Data.Providers
{
  public abstract class ContentProviderBase : IContentProvider
  {
    public long Id { get; set; }

    public string Abbreviation { get; set; }

    public string Description { get; set; }

    public bool IsActive { get; set; }

    public bool IsPrimary { get; set; }

    public string Name { get; set; }

    public Dictionary<string, string> Parameters { get; set; }

    public string ProviderClass { get; set; }

    public abstract void Initialize(string[] settings, long id);

    public virtual void Initialize(IContentProvider provider)
    {
      Abbreviation = provider.Abbreviation;
      Description = provider.Description;
      Id = provider.Id;
      IsActive = provider.IsActive;
      IsPrimary = provider.IsPrimary;
      Name = provider.Name;
      // Only the reference is copied, so this provider and the source share one Parameters
      // dictionary.
      Parameters = provider.Parameters;
      ProviderClass = provider.ProviderClass;
    }
  }
}
