/*
 * Business object that writes the eHealth send and record states of the restriction belonging to
 * an exam. The static UpdateAsync creates an instance through the data portal with the given
 * values and then passes it to DataPortal.UpdateAsync. That call reaches the [Update] method,
 * where the DAL is injected. The create step marks the object as existing and changed, so the save
 * is routed as an update of a stored row rather than an insert.
 */
using Csla;
using NLog;
using SelroLor.EHealth.Dal;
using SelroLor.EHealth.Dal.ExamRestriction;
using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace SelroLor.EHealth.Bl.ExamRestriction
{
  [Serializable]
  public class ExamRestrictionEHealthStateUpdate : BusinessBase<ExamRestrictionEHealthStateUpdate>
  {
    /// <summary>
    /// Nullable, although the create path always fills it from a non-nullable argument.
    /// </summary>
    public static readonly PropertyInfo<EHealthRecordState?> EHealthRecordStateProperty = RegisterProperty<EHealthRecordState?>(nameof(EHealthRecordState));

    public static readonly PropertyInfo<EHealthSendState> EHealthSendStateProperty = RegisterProperty<EHealthSendState>(nameof(EHealthSendState));

    public static readonly PropertyInfo<string> ExtIdValueProperty = RegisterProperty<string>(nameof(ExtIdValue));

    public static readonly PropertyInfo<int> ExamIdProperty = RegisterProperty<int>(nameof(ExamId));

    public static readonly PropertyInfo<bool> MustExistProperty = RegisterProperty<bool>(nameof(MustExist));

    private static Logger Logger { get; set; } = CreateLogger();

    public EHealthRecordState? EHealthRecordState
    {
      get => GetProperty<EHealthRecordState?>(EHealthRecordStateProperty);
      set => SetProperty<EHealthRecordState?>(EHealthRecordStateProperty, value);
    }

    public EHealthSendState EHealthSendState
    {
      get => GetProperty<EHealthSendState>(EHealthSendStateProperty);
      set => SetProperty<EHealthSendState>(EHealthSendStateProperty, value);
    }

    public string ExtIdValue
    {
      get => GetProperty<string>(ExtIdValueProperty);
      set => SetProperty<string>(ExtIdValueProperty, value);
    }

    public int ExamId
    {
      get => GetProperty<int>(ExamIdProperty);
      set => SetProperty<int>(ExamIdProperty, value);
    }

    public bool MustExist
    {
      get => GetProperty<bool>(MustExistProperty);
      set => SetProperty<bool>(MustExistProperty, value);
    }

    public static async Task UpdateAsync(int examId, string extIdValue, EHealthSendState sendState, EHealthRecordState recordState, bool mustExist)
    {
      // The create and update steps run in this order; the object returned by the update is stored
      // in a local and not used.
      var update = await DataPortal.CreateAsync<ExamRestrictionEHealthStateUpdate>(examId, extIdValue, sendState, recordState, mustExist);
      var result = await DataPortal.UpdateAsync(update);
    }

    [Create]
    private async Task CreateAsync(int examId, string extIdValue, EHealthSendState sendState, EHealthRecordState recordState, bool mustExist)
    {
      // BypassPropertyChecks lets SetProperty store the values without running business rules or
      // authorization checks.
      using (BypassPropertyChecks)
      {
        ExamId = examId;
        ExtIdValue = extIdValue;
        EHealthSendState = sendState;
        EHealthRecordState = recordState;
        MustExist = mustExist;
      }

      // MarkOld clears IsNew so the data portal sends this object to the [Update] method below
      // rather than to an insert operation; MarkDirty then flags it as changed.
      MarkOld();
      MarkDirty();

      await Task.CompletedTask;
      return;
    }

    [Update]
    private async Task UpdateAsync([Inject] IExamRestrictionDal dal)
    {
      // The DAL updates by the restriction's own id; the caller knows the exam, so the
      // restriction of that exam is looked up first (0 when there is none).
      var restriction = await dal.FetchByExamIdAsync(ExamId);
      await dal.UpdateEHealthStatesAsync(restriction?.Id ?? 0, ExtIdValue, EHealthSendState, EHealthRecordState, MustExist);

      return;
    }

    /// <summary>
    /// Returns null when the logging library throws while creating the logger, writing a debug line
    /// instead, so any use of Logger must allow for null.
    /// </summary>
    private static Logger CreateLogger()
    {
      Logger logger;
      try
      {
        logger = LogManager.GetCurrentClassLogger();
        return logger;
      }
      catch (Exception)
      {
        Debug.WriteLine($"{nameof(ExamRestrictionEHealthStateUpdate)}.{nameof(CreateLogger)}(): Chyba pri vytvarani loggera.");
        return null;
      }
    }
  }
}
