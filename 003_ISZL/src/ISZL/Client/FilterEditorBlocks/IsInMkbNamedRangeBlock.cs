using System;
using System.Drawing;
using System.Text;
using PriteTra.Expression;
using static PriteTra.UI.Configuration;
using PriteTra.UI.FilterEditor.Blocks;
using ISZL.Expression;
using VCLib.Client.FilterEditorBlocks;

namespace ISZL.Client.FilterEditorBlocks;

/// <summary>
/// Блок проверки вхождения диагноза в именованный диапазон МКБ.
/// </summary>
[Serializable()]
public class IsInMkbNamedRangeBlock : LexemBlock
{
  /// <summary>
  /// Filter-editor block for "diagnosis in named range". It has two fixed arguments: a string
  /// expression in brackets for the diagnosis, and a string constant holding the range name.
  /// </summary>
  public const string TEXT = "Диагноз в диапазоне";
  const string SEP = " в диапазоне:";

  BlockList arguments;

  public override string Category => "Logical";

  BlockList InitArguments()
  {
    return new BlockList(this)
    {
      new ParamBracketsLexemBlock(this, BlockResultType.Types.STRING_TYPE),
      new ConstLexemBlock(this, BlockResultType.Types.STRING_TYPE)
    };
  }

  string Text => "Диагноз";

  //-------------------------------------------------
  //  Конструктор
  //-------------------------------------------------
  public IsInMkbNamedRangeBlock(Block parent, object state)
    : base(parent, state)
  {
    // Both constructors and InitializeByLexem must leave exactly two argument slots; the indexers
    // below rely on slots 0 and 1.
    arguments = arguments = InitArguments();
  }

  /// <summary>
  /// Конструктор копирования
  /// </summary>
  /// <param name="source">Источник</param>
  protected IsInMkbNamedRangeBlock(IsInMkbNamedRangeBlock source)
    : base(source)
  {
    arguments = source.arguments.Clone(this);
  }

  //------------------------------------------------
  //  Метод инициализации объекта по выражению
  //------------------------------------------------
  /// <summary>
  /// Инициализирует объект по выражению
  /// </summary>
  public override void InitializeByLexem(Lexem lexem)
  {
    // Rebuilds fresh argument slots before filling them, so earlier contents are dropped.
    var boe = (IsInMkbNamedRange)lexem;

    arguments = arguments = InitArguments();

    arguments[0].AddChild(BlockCommonRoutines.ParseLexem(boe.MkbLexem, this));
    ((ConstLexemBlock)arguments[1]).Value = boe.RangeName;
  }

  //------------------------------------------------
  //  Метод, возвращающий объект-копию
  //------------------------------------------------
  /// <summary>
  /// Метод, возвращающий объект-копию
  /// </summary>
  public override Block Clone()
  {
    return new IsInMkbNamedRangeBlock(this);
  }

  //-----------------------------------------------
  //  Свойства
  //-----------------------------------------------
  public override BlockResultType ResultType => new BlockResultType(BlockResultType.Types.BOOLEAN_TYPE);

  //------------------------------------------------
  //  Функция проверки корректности блока и всех подблоков
  //------------------------------------------------
  /// <summary>
  /// Функция проверки корректности блока и всех подблоков
  /// </summary>
  public override bool IsValid()
  {
    CurrentError = null;
    if (!base.IsValid())
      return false;

    // Если что-то 'не задано' - лучше выходим.
    if (arguments[0] is EmptyBlock || arguments[1] is EmptyBlock)
      return true;

    if (arguments[0].ResultType.ValueType != BlockResultType.Types.STRING_TYPE)
    {
      CurrentError = "Диагноз должен быть текстовым полем.";
      return false;
    }

    // The range name must be a literal constant, because InitializeByLexem and the lexem store it
    // as a fixed name.
    if (arguments[1].ResultType.ValueType != BlockResultType.Types.STRING_TYPE || !(arguments[1] is ConstLexemBlock))
    {
      CurrentError = "Наименование диапазона должно быть текстовой константой";
      return false;
    }

    return true;
  }

  //-----------------------------------------------
  //  Можно ли добавить блок в дочерние
  //------------------------------------------------
  /// <summary>
  /// Можно ли добавить блок в дочерние
  /// </summary>
  public override bool CanChildBeAdded(Block block)
  {
    // Children are never added directly; arguments change only through replacement.
    return false;
  }

  //-----------------------------------------------
  //  Можно ли заменить блок replacing блоком replacer
  //-----------------------------------------------
  /// <summary>
  /// Можно ли заменить блок replacing блоком replacer
  /// </summary>
  /// <param name="replacer">Замещающий блок</param>
  /// <param name="replacing">Замещаемый блок</param>
  public override bool CanBlockReplaceExistsChild(Block replacer, Block replacing)
  {
    // Проверим на "совместимость"
    if (!CanAcceptBlock(replacer))
      return false;

    return true;
  }

  //---------------------------------------------
  //  Дочерний блок по индексу
  //---------------------------------------------
  /// <summary>
  /// Дочерний блок по индексу
  /// </summary>
  /// <param name="index">Индекс</param>
  public override Block GetChild(int index)
  {
    // Indexes beyond the two arguments return null instead of throwing.
    return index < this.ChildrenCount ? this.arguments[index] : null;
  }

  //------------------------------------------------
  //  Удаление дочернего блока
  //------------------------------------------------
  /// <summary>
  /// Удаление дочернего блока
  /// </summary>
  /// <param name="child">Дочерний блок</param>
  public override void RemoveChild(Block child)
  {
    int index = this.arguments.IndexOf(child);
    if (index >= 0)
      this.arguments[index] = new EmptyBlock(this);
  }

  //------------------------------------------------
  //  Замещение дочернего блока
  //------------------------------------------------
  /// <summary>
  /// Замещение дочернего блока
  /// </summary>
  /// <param name="replacer">Дочерний блок, добавляемый в блок</param>
  /// <param name="replacing">Дочерний блок, заменяемый в блоке</param>
  public override void ReplaceExistsChild(Block replacer, Block replacing)
  {
    // Detaches the replacer from its current slot first, so moving a block within this block does
    // not leave it in two places.
    RemoveChild(replacer);
    Block bl = replacer;
    // Operator blocks are wrapped in brackets, so their expression stays grouped as one argument.
    if (replacer is OperatorBlock)
    {
      bl = new ParamBracketsLexemBlock(this);
      bl.AddChild(replacer);
    }

    var index = this.arguments.IndexOf(replacing);
    if (index >= 0)
      this.arguments[index] = bl;
  }

  //------------------------------------------------
  //  Свойства
  //------------------------------------------------
  /// <summary>
  /// Рекомендованный индекс позиции при выборе блоков из списка
  /// </summary>
  public override int SelectedPositionIndex => 1;

  /// <summary>
  /// Количество дочерних блоков
  /// </summary>
  /// <remarks>для внутренней работы</remarks>
  public override int ChildrenCount => this.arguments.Count;

  /// <summary>
  /// Является ли блок контейнером
  /// </summary>
  public override bool IsContainer => true;

  /// <summary>
  /// Тип блока
  /// </summary>
  public override BlockType BlockType => BlockType.ACTION;

  //------------------------------------------------
  //  Функция, возвращающая объект, если тот целиком заполнен корректными данными
  //------------------------------------------------
  /// <summary>
  /// Функция, возвращающая объект, если тот целиком заполнен корректными данными;
  /// </summary>
  public override Lexem CreateLexem()
  {
    // Casting to LexemBlock throws if a slot still holds an EmptyBlock; call this only on a block
    // where both arguments are filled in.
    var lexem = new IsInMkbNamedRange(
      new LexemList(new[]
      {
        ((LexemBlock)arguments[0]).CreateLexem(),
        ((LexemBlock)arguments[1]).CreateLexem()
      }));
    return lexem;
  }

  //------------------------------------
  //  Получение текстового описания блока для UI
  //------------------------------------
  /// <summary>
  /// Получение текстового описания блока для UI
  /// </summary>
  public override void GetUIText(StringBuilder sb)
  {
    sb.Append(Text);
    arguments[0].GetUIText(sb);
    sb.Append(SEP);
    arguments[1].GetUIText(sb);
  }

  //-------------------------------------------
  //  Минимальный размер блока
  //-------------------------------------------
  public override Size GetMinimalSize(Graphics gr, Font font, PaintOptions po)
  {
    var attrs = LexemBlockPaint.Current.GetBracketsAttributes(gr, font);

    // Width is the header text, then argument 0, then the separator, then argument 1, plus left
    // and right borders. Height is the tallest part plus the top and bottom borders.
    var headerSize = gr.MeasureString(Text, attrs.HeaderFont).ToSize();

    var width = headerSize.Width;
    var height = headerSize.Height;

    var argSize = arguments[0].GetMinimalSize(gr, font, po);
    width += argSize.Width;

    if (argSize.Height > height)
      height = argSize.Height;

    width += (int)gr.MeasureString(SEP, attrs.HeaderFont).Width;

    argSize = arguments[1].GetMinimalSize(gr, font, po);
    width += argSize.Width;

    if (argSize.Height > height)
      height = argSize.Height;

    // Releases the fonts and brushes created by GetBracketsAttributes.
    attrs.DisposeInternalObjects();

    height += BracketedBlocksVisualParams.ChildrenBorder.Up;
    height += BracketedBlocksVisualParams.ChildrenBorder.Down;

    width += BracketedBlocksVisualParams.ChildrenBorder.Left;

    return new Size(
      width + BracketedBlocksVisualParams.ChildrenBorder.Right,
      height);
  }

  //--------------------------------------
  //  Процедура рисования блока
  //---------------------------------------
  public override void Paint(Rectangle rect, Graphics gr, Font font, PaintOptions po)
  {
    var attrs = LexemBlockPaint.Current.GetBracketsAttributes(gr, font);

    var area = new Rectangle(Location, this.BlockSize);

    var b = this.Parent as BracketsLexemBlock;
    // The bracket background is drawn only when the parent is not a BracketsLexemBlock.
    LexemBlockPaint.Current.DrawBracketsBackground(gr, area, b == null);

    gr.DrawString(
      Text,
      attrs.HeaderFont,
      SystemBrushes.ControlText,
      new Point(base.Location.X, base.Location.Y));

    arguments[0].Paint(rect, gr, font, po);

    // The separator is placed right after argument 0, so UpdateBlockSize must have laid out
    // argument 0 first.
    gr.DrawString(
       SEP,
      attrs.HeaderFont,
      SystemBrushes.ControlText,
      new Point(arguments[0].Location.X + arguments[0].BlockSize.Width, base.Location.Y));

    arguments[1].Paint(rect, gr, font, po);

    LexemBlockPaint.Current.PaintStandartEffects(
      this, rect, gr, font, po
    );

    attrs.DisposeInternalObjects();
  }

  //-----------------------------------------------
  //  Обновление размера блока по заданному размеру
  //-----------------------------------------------
  public override void UpdateBlockSize(
    Graphics gr,
    Font font,
    PaintOptions po,
    Size wantedSize)
  {
    // The size asked for is stored first, so the final width can never be smaller than it. For
    // example, a layout 80 wide with 120 asked for gives 120.
    this.BlockSize = wantedSize;

    var attrs = LexemBlockPaint.Current.GetBracketsAttributes(gr, font);

    int width = BracketedBlocksVisualParams.ChildrenBorder.Left;
    var headerSize = gr.MeasureString(Text, attrs.HeaderFont).ToSize();
    width += headerSize.Width;

    var height = headerSize.Height;

    // Arguments are positioned left to right after the header; each one is sized to its minimum,
    // given as 0,0.
    arguments[0].Location = new Point(base.Location.X + width, base.Location.Y);
    arguments[0].UpdateBlockSize(gr, font, po, new Size(0, 0));

    width += arguments[0].BlockSize.Width;

    if (arguments[0].BlockSize.Height > height)
      height = arguments[0].BlockSize.Height;

    width += (int)gr.MeasureString(SEP, attrs.HeaderFont).Width;
    arguments[1].Location = new Point(base.Location.X + width, base.Location.Y);
    arguments[1].UpdateBlockSize(gr, font, po, new Size(0, 0));

    width += arguments[1].BlockSize.Width;

    if (arguments[1].BlockSize.Height > height)
      height = arguments[1].BlockSize.Height;

    this.BlockSize = new Size(
      Math.Max(width, this.BlockSize.Width),
      height);

    attrs.DisposeInternalObjects();
  }
}
