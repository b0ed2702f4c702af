/*
 * Read-only wrapper whose job is to obtain an ExamRestrictionEdit through the CSLA data portal
 * and, on most paths, to warm the coding-scheme cache the restriction needs. Each public static
 * method calls DataPortal Create or Fetch with its own argument set. CSLA then picks the private
 * [Create] or [Fetch] method whose parameters match. That method builds or loads the restriction
 * through ExamRestrictionEdit's factories and then loads three coding schemes with the client.
 * Callers receive only the Restriction property; the wrapper itself is discarded.
 */
using Csla;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Bl.ExamRestriction;
using SelroLor.EHealth.Dal.ExamRestriction;
using System;
using System.Threading.Tasks;

namespace SelroLor.EHealth.Bl.ExamRestriction
{
  [Serializable]
  public class ExamRestrictionEditGetter : ReadOnlyBase<ExamRestrictionEditGetter>
  {
    public static readonly PropertyInfo<ExamRestrictionEdit> RestrictionProperty = RegisterProperty<ExamRestrictionEdit>(nameof(Restriction));

    public ExamRestrictionEdit Restriction
    {
      get => GetProperty<ExamRestrictionEdit>(RestrictionProperty);
      private set => LoadProperty<ExamRestrictionEdit>(RestrictionProperty, value);
    }

    public static async Task<ExamRestrictionEdit> CreateNewForExamAsync(int examId, EHealthClient client)
    {
      var result = await DataPortal.CreateAsync<ExamRestrictionEditGetter>(examId, client);
      return result.Restriction;
    }

    public static async Task<ExamRestrictionEdit> CreateNewAsync(ExamRestrictionDisplay display, EHealthClient client)
    {
      var result = await DataPortal.CreateAsync<ExamRestrictionEditGetter>(display, client);
      return result.Restriction;
    }

    public static async Task<ExamRestrictionEdit> CreateNewAsync(ExamRestrictionDto dto, EHealthClient client)
    {
      var result = await DataPortal.CreateAsync<ExamRestrictionEditGetter>(dto, client);
      return result.Restriction;
    }

    public static async Task<ExamRestrictionEdit> CreateNewAsync(EHealthClient client)
    {
      var result = await DataPortal.CreateAsync<ExamRestrictionEditGetter>(client);
      return result.Restriction;
    }

    public static async Task<ExamRestrictionEdit> GetExistingAsync(int id, EHealthClient client)
    {
      var result = await DataPortal.FetchAsync<ExamRestrictionEditGetter>(id, client);
      return result.Restriction;
    }

    public static async Task<ExamRestrictionEdit> GetExistingAsync(ExamRestrictionDto dtoItem, EHealthClient client)
    {
      var result = await DataPortal.FetchAsync<ExamRestrictionEditGetter>(dtoItem, client);
      return result.Restriction;
    }

    public static async Task<ExamRestrictionEdit> GetExistingAsync(ExamRestrictionDisplay displayItem, EHealthClient client)
    {
      var result = await DataPortal.FetchAsync<ExamRestrictionEditGetter>(displayItem, client);
      return result.Restriction;
    }

    /// <summary>
    /// The only overload without a client; it reaches FetchAsync(int), so the coding schemes are
    /// not loaded on this path.
    /// </summary>
    public static async Task<ExamRestrictionEdit> GetExistingAsync(int id)
    {
      var result = await DataPortal.FetchAsync<ExamRestrictionEditGetter>(id);
      return result.Restriction;
    }

    [Create]
    private async Task CreateAsync(EHealthClient client)
    {
      Restriction = await ExamRestrictionEdit.CreateNewAsync();
      await LoadCodingSchemesAsync(client);
    }

    [Create]
    private async Task CreateAsync(int examId, EHealthClient client)
    {
      Restriction = await ExamRestrictionEdit.CreateNewForExamAsync(examId, client);
      await LoadCodingSchemesAsync(client);
    }

    [Create]
    private async Task CreateAsync(ExamRestrictionDisplay display, EHealthClient client)
    {
      Restriction = await ExamRestrictionEdit.CreateNewAsync(display, client);
      await LoadCodingSchemesAsync(client);
    }

    [Create]
    private async Task CreateAsync(ExamRestrictionDto dto, EHealthClient client)
    {
      Restriction = await ExamRestrictionEdit.CreateNewAsync(dto, client);
      await LoadCodingSchemesAsync(client);
    }

    [Fetch]
    private async Task FetchAsync(int id, EHealthClient client)
    {
      Restriction = await ExamRestrictionEdit.GetExistingAsync(id, client);
      await LoadCodingSchemesAsync(client);
    }

    [Fetch]
    private async Task FetchAsync(int id)
    {
      // LoadCodingSchemesAsync is not called here, and a null client would fail inside it for any
      // OID not yet cached.
      Restriction = await ExamRestrictionEdit.GetExistingAsync(id, null);
    }

    [Fetch]
    private async Task FetchAsync(ExamRestrictionDisplay display, EHealthClient client)
    {
      Restriction = await ExamRestrictionEdit.GetExistingAsync(display, client);
      await LoadCodingSchemesAsync(client);
    }

    [Fetch]
    private async Task FetchAsync(ExamRestrictionDto dto, EHealthClient client)
    {
      // The lifted comparison is false for a null dto. Example: Id 0 and ExamId 42 skip the first
      // branch and create a new restriction for exam 42, while Id 7 loads the stored record by dto
      // without a client. A null dto yields a blank restriction.
      if (dto?.Id > 0)
      {
        Restriction = await ExamRestrictionEdit.GetExistingAsync(dto);
      }
      else if (dto != null)
      {
        Restriction = await ExamRestrictionEdit.CreateNewForExamAsync(dto.ExamId, client);
      }
      else
      {
        Restriction = await ExamRestrictionEdit.CreateNewAsync();
      }
      await LoadCodingSchemesAsync(client);
    }

    /// <summary>
    /// The three collections are awaited one after another and their results are discarded; only
    /// the cache side effect matters. An OID already cached costs no provider call.
    /// </summary>
    private static async Task LoadCodingSchemesAsync(EHealthClient client)
    {
      await CodingSchemesCache.GetCachedCollectionAsync(client, "1.3.158.00165387.100.10.51");
      await CodingSchemesCache.GetCachedCollectionAsync(client, "1.3.158.00165387.100.10.265");
      await CodingSchemesCache.GetCachedCollectionAsync(client, "1.3.158.00165387.100.10.45");

      return;
    }
  }
}
