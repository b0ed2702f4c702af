/*
 * Wraps a drug-anamnesis record for display, adding the health professional, the department and
 * the specialization. The constructor copies the source item, then normalizes its nested drug and
 * diagnosis so that blank text becomes null and missing objects become empty instances. As a
 * result, Liek and Diagnoza are never null after construction.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm;
using ServiceStack;

using SelroLor.EHealth.Database;
using System;
using SelroLor.EHealth.Api;

namespace SelroLor.EHealth.Ui.Model
{
  /// <summary>
  /// Extended LiekovaAnamneza class. Extension: SpHealthPro, SpDepartment, SpHealthProSpecialization.
  /// </summary>
  public class LiekovaAnamnezaEx : LiekovaAnamneza
  {
    public LiekovaAnamnezaEx(LiekovaAnamneza item)
    {
      // ServiceStack's PopulateWith copies matching property values from item onto this instance
      // before normalization.
      this.PopulateWith(item);
      if (this.Liek != null)
      {
        // Whitespace-only names, additions and codes become null, so later code tests only for
        // null.
        if (string.IsNullOrWhiteSpace(this.Liek.DoplnokNazvu?.Trim()))
          this.Liek.DoplnokNazvu = null;
        if (string.IsNullOrWhiteSpace(this.Liek.Nazov?.Trim()))
          this.Liek.Nazov = null;
        if (string.IsNullOrWhiteSpace(this.Liek.SuklKod?.Trim()))
          this.Liek.SuklKod = null;
      }
      else
      {
        // An absent drug becomes an empty RegistrovanyLiek, so bindings can read its members
        // without a null check.
        this.Liek = new RegistrovanyLiek();
      }
      if (this.Diagnoza != null)
      {
        if (string.IsNullOrWhiteSpace(this.Diagnoza.Upresnenie?.Trim()))
          this.Diagnoza.Upresnenie = null;
        // When the diagnosis code has no usable display name, the whole code is replaced by an
        // entry that keeps only a fixed scheme identifier and empty remaining parts.
        if (string.IsNullOrWhiteSpace(this.Diagnoza.Kod.DisplayName?.Trim()))
          this.Diagnoza.Kod = new JruzCodingSchemeEntry("1.3.158.00165387.100.10.25", null, null, 0, null, null, null);
      }
      else
      {
        this.Diagnoza = new Diagnoza();
      }
      // Null stays null here; other values lose their surrounding whitespace.
      this.PopisMedikacie = item.PopisMedikacie?.Trim();
      this.Povod = item.Povod?.Trim();
    }
    public CodingSchemeConversion SpHealthPro { get; set; }
    public CodingSchemeConversion SpDepartment { get; set; }
    public JruzCodingSchemeEntry? SpHealthProSpecialization { get; set; }
  }
}
