using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using PriteTra.Common;
using PriteTra.Description;
using PriteTra.Expression;
using PriteTra.UI;
using PriteTra.Client;

namespace ISZL.Client;

/// <summary>
/// TextBox, привязанный к полю, с автоподстановкой значений из кэша. Кэш заполняется значениями этого поля из БД,
/// при потере фокуса введенное значение приводится к найденному элементу кэша либо добавляется в кэш.
/// </summary>
public class CachedDbcTextBox : DbcTextBox
{
    // Кэш значений
    // Ключ: сущность + поле для заполнения строк в кэше
    // Значение: сами строки в кэше, которые используются для автоподстановки
    private static Dictionary<string, List<string>> cache = new Dictionary<string, List<string>>();

    private bool Locked = false;

    // Объект, к которому привязан контрол
    private BaseObject _DataObject;

    // Данные (кэш) для заполнения AutoCompleteCustomSource, для заполнения должен вызываться отдельный метод FillCustomSource
    private static List<string> GetCache(Path path, BaseObject dataObject, ILexem queryValueCondition)
    {
        List<string> customCacheData;
        // The key is the entity name followed by the path, with no separator. QueryValueCondition
        // is not part of the key, so the first load for an entity and path decides the cached
        // values.
        string cachePath = dataObject.DataName + path.ToString();

        if (!cache.TryGetValue(cachePath, out customCacheData))
        {
            customCacheData = new List<string>();

            QueryValue qv = new QueryValue();
            qv.EntityName = dataObject.DataName;

            if (queryValueCondition != null)
            {
                qv.Condition = queryValueCondition;
            }

            // Grouping and ordering by the field gives distinct values, sorted.
            qv.AddLexemToGroupBy(path);
            qv.AddLexemToOrderBy(path);

            qv.Value = path;
            QueryValueResult qvResult = qv.Run();

            foreach (object[] obj in qvResult)
            {
                // The field's values must be strings; a null value is added as is.
                string str = (String)obj[0];

                customCacheData.Add(str);
            }

            cache[cachePath] = customCacheData;
        }

        return customCacheData;
    }

    /// <summary>
    /// Условие, которое может быть указано в запросе в GetCache при формировании кэша
    /// </summary>
    public ILexem QueryValueCondition { get; set; }

    private System.ComponentModel.IContainer components = null;

    public CachedDbcTextBox()
    {            
        InitializeComponent();
    }

    /// <summary>
    /// Инициализация компонента
    /// </summary>
    /// <param name="od">Описание объекта, в котором расположен динамический контрол</param>
    public override void InitControls(IObjectDescription od)
    {
        base.InitControls(od);

        AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        AutoCompleteSource = AutoCompleteSource.CustomSource;
        _DataObject = ParentControl.DataObject;

        // A background thread waits for the handle, then marshals the fill to the UI thread. The
        // query therefore never blocks InitControls.
        Thread thread = new Thread(FillCustomSource);
        thread.Name = nameof(CachedDbcTextBox) + " FillCustomSourceThread";
        thread.IsBackground = true;
        thread.Start();

        Leave += new EventHandler(CachedDbcTextBox_Leave);
    }

    /// <summary>
    /// Set once the handle exists; FillCustomSource waits on it.
    /// </summary>
    private AutoResetEvent HandleCreatedEvent = new AutoResetEvent(false);
    protected override void OnHandleCreated(EventArgs e)
    {
        base.OnHandleCreated(e);
        HandleCreatedEvent.Set();
    }

    /// <summary>
    /// Заполняет кэш (AutoCompleteCustomSource), как только будет создан хэндл
    /// </summary>
    private void FillCustomSource()
    {
        try
        {
            // Polls every 200 ms instead of blocking on the event.
            while (!IsDisposed && !HandleCreatedEvent.WaitOne(0, false))
            {
                Thread.Sleep(200);
            }
            // The handle can be gone again by now, and Invoke needs one.
            if (IsHandleCreated)
            {
                Invoke(new MethodInvoker(SafeFillCustomSource));
            }
        }
        catch (Exception ex)
        {
            ExceptionHandler.Catch(ex);
        }
        finally
        {
            Locked = false;
        }
    }

    /// <summary>
    /// Метод, содержащий код для безопасного заполнения AutoCompleteCustomSource
    /// </summary>
    private void SafeFillCustomSource()
    {
        // Stays true while the source is being filled, so Leave does not match against a partial
        // list.
        Locked = true;
        try
        {
            AutoCompleteCustomSource.AddRange(CachedDbcTextBox.GetCache(DataPath, _DataObject, QueryValueCondition).ToArray());
        }
        finally
        {
            Locked = false;
        }
    }

    /// <summary>
    /// Обработка события потеря фокуса, действия:
    /// 1) Если Text равен какому-то элементу из кэша, то завершает ввод
    /// 2) Если Text недопустимый элемент и не похож ни на один элемент из кэша, то добавляет значение в кэш и завершает ввод
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void CachedDbcTextBox_Leave(object sender, EventArgs e)
    {
        // Защита от сбоя
        if (Locked)
            return;

        // Matching ignores case, and the matched entry replaces Text. As a result, the cached
        // spelling and casing win.
        string ic = Text.ToUpper();
        string cacheElement = null;
        foreach (string str in AutoCompleteCustomSource)
        {
            if (str.ToUpper() == ic)
            {
                cacheElement = str;
                break;
            }
        }
        // 1
        if (cacheElement != null)
        {
            Text = cacheElement;
        }
        else // 2
        {
            // 2
            List<string> customCacheData = GetCache(base.DataPath, base.ParentControl.DataObject, QueryValueCondition);

            // Если подобной строки не было в кэше, то добавляем
            if (customCacheData.Contains(Text) == false)
            {
                customCacheData.Add(Text);
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
    }
}
