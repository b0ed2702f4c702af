/*
 * Extends an eHealth referral with data about who sent it and when, plus local mappings of who
 * accepted it. The constructor copies the referral, then takes the sending time, the doctor, the
 * specialization and the provider from the exam's performer. Because it dereferences
 * ehExam.Performer, both must be present. The Sp properties prefer the coded display name and fall
 * back to the free text.
 */
using CommunityToolkit.Mvvm;
using CommunityToolkit.Mvvm.ComponentModel;
using ServiceStack;
using SelroLor.EHealth.Database;
using System;
using System.ComponentModel;
using SelroLor.EHealth.Api;

namespace SelroLor.EHealth.Ui.Model
{
  /// <summary>
  /// Extended OdporucanieNaVysetrenie class. Extensions: SpAcceptedByDoctor, SpAcceptedByDepartment, SpAcceptedBySpecialization.
  /// </summary>
  public class OdporucanieNaVysetrenieEx : OdporucanieNaVysetrenie
  {
    public OdporucanieNaVysetrenieEx(SelroLor.EHealth.Api.OdporucanieNaVysetrenie item, OdborneVysetrenie ehExam)
    {
      this.PopulateWith(item);
      // The sending time is the exam's time, and it overrides any value that PopulateWith copied.
      DatumACasOdoslania = ehExam.DatumACasVysetrenia;
      OdosielajuciLekar = ehExam.Performer.HealthProfessional;
      OdosielajuciLekarSpecializacia = ehExam.Performer.HealthProfessionalSpecialization;
      OdosielajuciPzs = ehExam.Performer.Department;
    }

    /// <summary>
    /// A blank coded display name falls back to the trimmed free text. For example, DisplayName ""
    /// with VysetrovanyOrgan " X " gives "X".
    /// </summary>
    public string SpExaminedBodyPart => string.IsNullOrWhiteSpace(this.VysetrovanyOrganCv.DisplayName) ? this.VysetrovanyOrgan?.Trim() : this.VysetrovanyOrganCv.DisplayName;

    public string SpModality => string.IsNullOrWhiteSpace(this.ModalitaZobrazovaciehoVysetreniaCv.DisplayName) ? this.ModalitaZobrazovaciehoVysetrenia?.Trim() : this.ModalitaZobrazovaciehoVysetreniaCv.DisplayName;

    public JruzEntity OdosielajuciLekar { get; set; }
    public JruzCodingSchemeEntry OdosielajuciLekarSpecializacia { get; set; }
    public JruzEntity OdosielajuciPzs { get; set; }
    public DateTime DatumACasOdoslania { get; set; }
    public CodingSchemeConversion SpAcceptedByDoctor { get; set; }
    public CodingSchemeConversion SpAcceptedByDepartment { get; set; }
    public JruzCodingSchemeEntry? SpAcceptedBySpecialization { get; set; }
  }
}
