/*
 * Pairs a used medical aid record from eHealth with an optional JRUZ entry that is matched to its
 * trade name text.
 */
using CommunityToolkit.Mvvm;
using CommunityToolkit.Mvvm.ComponentModel;
using SelroLor.EHealth.Api;
using ServiceStack;


namespace SelroLor.EHealth.Ui.Model
{
  public class PouzivanaZdravotnickaPomockaEx
  {
    /// <summary>
    /// The entry may be null when no match exists. Original is fixed at construction.
    /// </summary>
    public PouzivanaZdravotnickaPomockaEx(PouzivanaZdravotnickaPomocka original, JruzCodingSchemeEntry? medicalAidCse)
    {
      this.ObchodnyNazovCsEntry = medicalAidCse;
      this.Original = original;
    }

    public PouzivanaZdravotnickaPomocka Original { get; private set; }

    /// <summary>
    /// The ObchodnyNazov text, mapped to some JRUZ entry.
    /// </summary>
    public JruzCodingSchemeEntry? ObchodnyNazovCsEntry { get; set; }
  }
}
