/*
 * Caches MKB_NAMED_RANGE records (name, lower and upper diagnosis code) in a dictionary and turns
 * all ranges of one name into a query condition on a diagnosis code. The base holder fills
 * innerHashtable using GetRequiredAttributes and GetHashKey with incremental refresh, and
 * GetCriteria reads it under the reader lock. Notify hooks the Save process of MKB_NAMED_RANGE, so
 * a saved range with an empty upper bound gets its lower bound copied into it.
 */
using System;
using System.Collections.Generic;
using PriteTra.Common;
using PriteTra.Common.Holders;
using PriteTra.Expression;
using VCLib.Processing;
using VCLib.Common;
namespace ISZL.Entities
{
  /// <summary>
  /// Холдер (кэш) именованных диагнозов (диапазонов диагнозов)
  /// </summary>
  public class MkbNamedRangeHolder : BaseObjectHolder<string, MKB_NAMED_RANGE>
  {
    /// <summary>
    /// Ключ для регистрации в процессе миграции
    /// </summary>
    public static readonly ComponentKey Key = new ComponentKey("ISZL", "MkbNamedRangeHolder");
    /// <summary>
    /// Points at the most recently constructed holder; the constructor assigns it.
    /// </summary>
    public static MkbNamedRangeHolder CurrentHolder;

    /// <summary>
    /// Возвращает список ключей процессов холдера.
    /// </summary>
    public override List<ProcessKey> GetProcessKeys()
    {
      List<ProcessKey> list = base.GetProcessKeys();
      return list;
    }

    /// <summary>
    /// .ctor
    /// </summary>
    public MkbNamedRangeHolder()
      : base()
    {
      Description = "Холдер именованных диапазонов диагнозов";

      CurrentHolder = this;
      storedEntity = MKB_NAMED_RANGE._Entity;
      refreshMode = RefreshMode.Incremental;
      innerHashtable = new Dictionary<string, MKB_NAMED_RANGE>();
    }

    /// <summary>
    /// GetRequiredAttributes
    /// </summary>
    protected override PathsCollection GetRequiredAttributes()
    {
      PathsCollection attr = new PathsCollection();
      attr.Add(MKB_NAMED_RANGE.siaName);
      attr.Add(MKB_NAMED_RANGE.siaMkbFrom);
      attr.Add(MKB_NAMED_RANGE.siaMkbTo);
      return attr;
    }

    /// <summary>
    /// GetHashKey
    /// </summary>
    protected override string GetHashKey(MKB_NAMED_RANGE bo)
    {
      // The key joins name, lower and upper code with spaces; name R with I10..I15 gives "R I10
      // I15". Records with identical triples therefore share one entry.
      return string.Format("{0} {1} {2}", bo.Name.Value, bo.MkbFrom.Value, bo.MkbTo.Value);
    }

    /// <summary>
    /// Возвращает условие для заданного диагноза и заданного именованного диапазона
    /// </summary>
    public Criteria GetCriteria(ILexem mkbLexem, string rangeName)
    {
      base.AcquireReaderLock();
      Criteria c = new Criteria(ConditionType.Or);
      try
      {
        if (innerHashtable != null){
          // Copies the values first, then keeps every range whose name matches exactly.
          List<MKB_NAMED_RANGE> list = new List<MKB_NAMED_RANGE>(innerHashtable.Values).FindAll(x => x.Name.Value == rangeName);
          foreach (MKB_NAMED_RANGE bo in list){
            // A single code becomes a prefix match: I10 gives LIKE 'I10%', covering I10 and its
            // subcodes.
            if (bo.MkbFrom.Value == bo.MkbTo.Value){
              c.Add(new Criterion(mkbLexem, new ConstOperand(bo.MkbTo.Value + "%"), CriterionOperator.Like));
            }else{
              // A span matches codes from MkbFrom inclusive to MkbTo exclusive by string
              // comparison, or codes starting with MkbTo. For I10..I15, I12.1 falls within the
              // bounds and I15.0 matches the prefix.
              Criteria intervalCriteria = new Criteria(ConditionType.Or);
              Criteria borders = new Criteria();
              borders.Add(new Criterion(mkbLexem, new ConstOperand(bo.MkbFrom.Value), CriterionOperator.GreaterEqual));
              borders.Add(new Criterion(mkbLexem, new ConstOperand(bo.MkbTo.Value), CriterionOperator.Less));
              intervalCriteria.Add(borders);
              intervalCriteria.Add(new Criterion(mkbLexem, new ConstOperand(bo.MkbTo.Value + "%"), CriterionOperator.Like));
              c.Add(intervalCriteria);
            }
          }
        }
      }
      finally {
        ReleaseReaderLock();
      }
      // Returns null rather than an empty OR when no cached range has that name.
      return c.Count == 0 ? null : c;
    }

    /// <summary>
    /// Возвращает список событий ядра, необходимых для работы холдера.
    /// Обязательно вызывается базовый метод.
    /// </summary>
    public override List<ProcessKey> GetNotifyKeys()
    {
      List<ProcessKey> list = base.GetNotifyKeys();
      // Subscribes to saves of MKB_NAMED_RANGE so that Notify below receives them.
      list.Add(new ProcessKey("Save", MKB_NAMED_RANGE._Entity));
      return list;
    }

    /// <summary>
    /// Оповещение
    /// </summary>
    public override void Notify(NotifyStage stage, Process process, ProcessOutput processOutput)
    {
      base.Notify(stage, process, processOutput);
      // Acts only before the save, so the filled-in MkbTo is stored together with the object.
      if (stage != NotifyStage.Before)
        return;
      switch (process.Name)
      {
        case "Save":
          MKB_NAMED_RANGE bo = process.Object as MKB_NAMED_RANGE;
          if (bo != null){
            if (bo.IsNew || bo.MkbTo.WasEdited){
              // An empty upper bound becomes a copy of the lower bound, which is fetched first
              // because it may not be loaded; this turns the record into a single-code range.
              if (bo.MkbTo.IsEmpty)
              {
                bo.FetchAttributes = new PathsCollection(MKB_NAMED_RANGE.siaMkbFrom);
                bo.Fetch();
                bo.MkbTo.Value = bo.MkbFrom.Value;
              }
            }
          }
          break;
      }
    }
  }
}
