/*
 * Read-only CSLA child object for one access-log entry of an exam restriction, built from an
 * eHealth API LogPristupu item. Its FetchChild method copies the access date and reason directly,
 * then resolves the two ids into conversion rows through the client's coding-scheme provider,
 * awaiting one call after the other. Private setters use LoadProperty, so values are stored
 * without business rules or authorization and callers can only read them.
 */
using Csla;
using SelroLor.EHealth.Api;
using System;
using System.Threading.Tasks;

namespace SelroLor.EHealth.Bl.ExamRestriction
{
  [Serializable]
  public class ExamRestrictionAccessLogDisplay : ReadOnlyBase<ExamRestrictionAccessLogDisplay>
  {
    public static readonly PropertyInfo<DateTime> DatumPristupuProperty = RegisterProperty<DateTime>(nameof(DatumPristupu));

    public static readonly PropertyInfo<JruzCodingSchemeEntry> DovodProperty = RegisterProperty<JruzCodingSchemeEntry>(nameof(Dovod));

    public static readonly PropertyInfo<Database.CodingSchemeConversion> OupzsProperty = RegisterProperty<Database.CodingSchemeConversion>(nameof(Oupzs));

    public static readonly PropertyInfo<Database.CodingSchemeConversion> ZPrProperty = RegisterProperty<Database.CodingSchemeConversion>(nameof(ZPr));

    public DateTime DatumPristupu
    {
      get => GetProperty<DateTime>(DatumPristupuProperty);
      private set => LoadProperty<DateTime>(DatumPristupuProperty, value);
    }

    public JruzCodingSchemeEntry Dovod
    {
      get => GetProperty<JruzCodingSchemeEntry>(DovodProperty);
      private set => LoadProperty<JruzCodingSchemeEntry>(DovodProperty, value);
    }

    public Database.CodingSchemeConversion Oupzs
    {
      get => GetProperty<Database.CodingSchemeConversion>(OupzsProperty);
      private set => LoadProperty<Database.CodingSchemeConversion>(OupzsProperty, value);
    }

    public Database.CodingSchemeConversion ZPr
    {
      get => GetProperty<Database.CodingSchemeConversion>(ZPrProperty);
      private set => LoadProperty<Database.CodingSchemeConversion>(ZPrProperty, value);
    }

    [FetchChild]
    private async Task FetchChildAsync(LogPristupu ehApiItem, EHealthClient client)
    {
      // A null item leaves every property at its default, DateTime.MinValue for the date and null
      // for the rest, instead of failing.
      if (ehApiItem is null)
      {
        return;
      }

      DatumPristupu = ehApiItem.DatumPristupu;
      Dovod = ehApiItem.Dovod;
      // From here on the client is used, so it must be non-null whenever the item is non-null.
      Oupzs = await client.CodingSchemeDataProvider.GetConversionRowAsync(ehApiItem.IdOupzs);
      ZPr = await client.CodingSchemeDataProvider.GetConversionRowAsync(ehApiItem.IdZPr);
    }
  }
}
