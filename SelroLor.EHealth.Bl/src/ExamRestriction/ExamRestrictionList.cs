/*
 * Read-only list of ExamRestrictionDisplay children, filled either from the local DAL or from
 * eHealth API restriction records, each converted by a child fetch. Children are added inside
 * LoadListMode, which allows adding to the otherwise read-only list. RemoveChild lifts the
 * read-only flag briefly to take one item out.
 */
using Csla;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Dal.ExamRestriction;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelroLor.EHealth.Bl.ExamRestriction
{
  [Serializable]
  public class ExamRestrictionList : ReadOnlyListBase<ExamRestrictionList, ExamRestrictionDisplay>
  {
    /// <summary>
    /// Removes only the first item with the given id; an unknown id leaves the list unchanged. The
    /// finally block restores the flag even if Remove throws.
    /// </summary>
    public void RemoveChild(int id)
    {
      var saveIsReadOnly = IsReadOnly;
      IsReadOnly = false;

      try
      {
        var r = this.FirstOrDefault(item => item.Id == id);

        if (!(r is null))
        {
          var index = IndexOf(r);
          Remove(r);
        }
      }
      finally
      {
        // reset the read only flag.
        IsReadOnly = saveIsReadOnly;
      }
    }

    public static async Task<ExamRestrictionList> CreateListAsync()
    {
      return await DataPortal.CreateAsync<ExamRestrictionList>();
    }

    public static async Task<ExamRestrictionList> GetExamRestrictionListAsync()
    {
      return await DataPortal.FetchAsync<ExamRestrictionList>();
    }

    public static async Task<ExamRestrictionList> GetExamRestrictionListAsync(IList<RestrikcnyZaznam> list, EHealthClient client)
    {
      return await DataPortal.FetchAsync<ExamRestrictionList>(list, client);
    }

    [Create]
    private async Task CreateAsync()
    {
      await Task.CompletedTask;
      return;
    }

    [Fetch]
    private async Task FetchAsync([Inject] IExamRestrictionDal dal)
    {
      var dtoList = await dal.FetchAsync();

      using (LoadListMode)
      {
        foreach (var dto in dtoList)
        {
          var r = await DataPortal.FetchChildAsync<ExamRestrictionDisplay>(dto);
          Add(r);
        }
      }
    }

    /// <summary>
    /// RunLocal keeps this fetch on the calling side's data portal, so the API records and client
    /// are used where they were created.
    /// </summary>
    [Fetch, RunLocal]
    private async Task FetchAsync(IList<RestrikcnyZaznam> ehList, EHealthClient client)
    {
      using (LoadListMode)
      {
        foreach (var item in ehList)
        {
          var r = await DataPortal.FetchChildAsync<ExamRestrictionDisplay>(item, client);
          Add(r);
        }
      }
    }
  }
}
