// Stand-in for the platform (not in the repository): the blocks of the filter editor (a condition drawn as nested
// blocks the user fills in: a block per lexem, brackets, constants, empty slots), their result types, and the
// painting settings they share. A block lays its children out (UpdateBlockSize), paints them, tells its text and
// makes its lexem (LexemBlock.CreateLexem).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using PriteTra.Expression;
using static PriteTra.UI.Configuration;

namespace PriteTra.UI.FilterEditor.Blocks
{
    /// <summary>What a block gives: its value type.</summary>
    public class BlockResultType
    {
        public enum Types { UNKNOWN, STRING_TYPE, INT_TYPE, DECIMAL_TYPE, DATETIME_TYPE, BOOLEAN_TYPE, GUID_TYPE, OBJECT_TYPE }

        public BlockResultType(Types valueType)
        {
            ValueType = valueType;
        }

        public Types ValueType { get; }

        /// <summary>The result type of a constant value.</summary>
        public static Types TypeOf(object value)
        {
            switch (value)
            {
                case null: return Types.UNKNOWN;
                case string _: return Types.STRING_TYPE;
                case bool _: return Types.BOOLEAN_TYPE;
                case int _: case long _: case short _: return Types.INT_TYPE;
                case decimal _: case double _: case float _: return Types.DECIMAL_TYPE;
                case DateTime _: return Types.DATETIME_TYPE;
                case Guid _: return Types.GUID_TYPE;
                default: return Types.OBJECT_TYPE;
            }
        }
    }

    public enum BlockType { ACTION, OPERATOR, OPERAND, BRACKETS, EMPTY }

    /// <summary>A block of the filter editor: its place and size, its parent and children.</summary>
    [Serializable]
    public abstract class Block
    {
        protected Block(Block parent, object state)
        {
            Parent = parent;
            State = state;
        }

        protected Block(Block source)
        {
            Parent = source.Parent;
            State = source.State;
            Location = source.Location;
            BlockSize = source.BlockSize;
        }

        public Block Parent { get; set; }
        public object State { get; }
        public Point Location { get; set; }
        public Size BlockSize { get; set; }
        /// <summary>Why the block is not valid (null when it is).</summary>
        public string CurrentError { get; set; }
        public virtual string Category => "";
        public virtual BlockResultType ResultType => new BlockResultType(BlockResultType.Types.UNKNOWN);
        public virtual int SelectedPositionIndex => 0;
        public virtual int ChildrenCount => 0;
        public virtual bool IsContainer => false;
        public virtual BlockType BlockType => BlockType.OPERAND;

        public abstract Block Clone();

        /// <summary>The block and its children are filled in correctly.</summary>
        public virtual bool IsValid()
        {
            for (int i = 0; i < ChildrenCount; i++)
            {
                var child = GetChild(i);
                if (child != null && !child.IsValid())
                {
                    CurrentError = child.CurrentError;
                    return false;
                }
            }
            return true;
        }

        public virtual Block GetChild(int index) => null;
        public virtual bool CanChildBeAdded(Block block) => false;
        public virtual bool CanAcceptBlock(Block block) => block != null && block != this;
        public virtual bool CanBlockReplaceExistsChild(Block replacer, Block replacing) => CanAcceptBlock(replacer);

        public virtual void AddChild(Block child)
        {
            throw new InvalidOperationException("The block takes no children.");
        }

        public virtual void RemoveChild(Block child)
        {
        }

        public virtual void ReplaceExistsChild(Block replacer, Block replacing)
        {
        }

        public virtual void GetUIText(StringBuilder sb)
        {
        }

        public virtual Size GetMinimalSize(Graphics gr, Font font, PaintOptions po)
        {
            var sb = new StringBuilder();
            GetUIText(sb);
            return gr.MeasureString(sb.Length == 0 ? " " : sb.ToString(), font).ToSize();
        }

        public virtual void UpdateBlockSize(Graphics gr, Font font, PaintOptions po, Size wantedSize)
        {
            var min = GetMinimalSize(gr, font, po);
            BlockSize = new Size(Math.Max(min.Width, wantedSize.Width), Math.Max(min.Height, wantedSize.Height));
        }

        public virtual void Paint(Rectangle rect, Graphics gr, Font font, PaintOptions po)
        {
            var sb = new StringBuilder();
            GetUIText(sb);
            gr.DrawString(sb.ToString(), font, SystemBrushes.ControlText, Location);
            LexemBlockPaint.Current.PaintStandartEffects(this, rect, gr, font, po);
        }
    }

    /// <summary>A block that makes a lexem.</summary>
    [Serializable]
    public abstract class LexemBlock : Block
    {
        protected LexemBlock(Block parent, object state) : base(parent, state)
        {
        }

        protected LexemBlock(LexemBlock source) : base(source)
        {
        }

        /// <summary>Fills the block from the lexem.</summary>
        public virtual void InitializeByLexem(Lexem lexem)
        {
        }

        /// <summary>The lexem of the block (it must be filled in).</summary>
        public abstract Lexem CreateLexem();
    }

    /// <summary>The children of a block (each made a child of the owner when added).</summary>
    [Serializable]
    public class BlockList : List<Block>
    {
        public BlockList(Block owner)
        {
            Owner = owner;
        }

        public Block Owner { get; }

        public new void Add(Block block)
        {
            if (block != null)
                block.Parent = Owner;
            base.Add(block);
        }

        public new Block this[int index]
        {
            get { return base[index]; }
            set
            {
                if (value != null)
                    value.Parent = Owner;
                base[index] = value;
            }
        }

        /// <summary>Copies of the blocks, children of the new owner.</summary>
        public BlockList Clone(Block newOwner)
        {
            var list = new BlockList(newOwner);
            foreach (var block in this)
                list.Add(block?.Clone());
            return list;
        }
    }

    /// <summary>A slot not filled in yet.</summary>
    [Serializable]
    public class EmptyBlock : Block
    {
        public EmptyBlock(Block parent) : base(parent, null)
        {
        }

        public override BlockType BlockType => BlockType.EMPTY;
        public override Block Clone() => new EmptyBlock(Parent);
        public override bool IsValid() => true;
        public override void GetUIText(StringBuilder sb) => sb.Append(" ... ");
    }

    /// <summary>A constant value.</summary>
    [Serializable]
    public class ConstLexemBlock : LexemBlock
    {
        private readonly BlockResultType.Types type;

        public ConstLexemBlock(Block parent, BlockResultType.Types type) : base(parent, null)
        {
            this.type = type;
        }

        public object Value { get; set; }
        public override BlockResultType ResultType => new BlockResultType(Value == null ? type : BlockResultType.TypeOf(Value));
        public override Block Clone() => new ConstLexemBlock(Parent, type) { Value = Value, Location = Location, BlockSize = BlockSize };
        public override void InitializeByLexem(Lexem lexem) => Value = (lexem as ConstOperand)?.Value;
        public override Lexem CreateLexem() => new ConstOperand(Value);
        public override void GetUIText(StringBuilder sb) => sb.Append(Value is string s ? "'" + s + "'" : Convert.ToString(Value ?? "null"));
    }

    /// <summary>Brackets around one block (its lexem is the inner block's).</summary>
    [Serializable]
    public class BracketsLexemBlock : LexemBlock
    {
        protected Block inner;

        public BracketsLexemBlock(Block parent) : base(parent, null)
        {
            inner = new EmptyBlock(this);
        }

        protected BracketsLexemBlock(BracketsLexemBlock source) : base(source)
        {
            inner = source.inner.Clone();
            inner.Parent = this;
        }

        public override int ChildrenCount => 1;
        public override bool IsContainer => true;
        public override BlockType BlockType => BlockType.BRACKETS;
        public override BlockResultType ResultType => inner.ResultType;
        public override Block GetChild(int index) => index == 0 ? inner : null;
        public override bool CanChildBeAdded(Block block) => inner is EmptyBlock;

        public override void AddChild(Block child)
        {
            inner = child ?? new EmptyBlock(this);
            inner.Parent = this;
        }

        public override void RemoveChild(Block child)
        {
            if (child == inner)
                inner = new EmptyBlock(this);
        }

        public override void ReplaceExistsChild(Block replacer, Block replacing)
        {
            if (replacing == inner)
                AddChild(replacer);
        }

        public override Block Clone() => new BracketsLexemBlock(this);
        public override Lexem CreateLexem() => ((LexemBlock)inner).CreateLexem();

        public override void GetUIText(StringBuilder sb)
        {
            sb.Append("(");
            inner.GetUIText(sb);
            sb.Append(")");
        }
    }

    /// <summary>An operator (and, or, comparison) between blocks.</summary>
    [Serializable]
    public abstract class OperatorBlock : LexemBlock
    {
        protected OperatorBlock(Block parent, object state) : base(parent, state)
        {
        }

        public override BlockType BlockType => BlockType.OPERATOR;
    }

    /// <summary>Turns a lexem into its block (the blocks registered for its kind; a constant, or brackets).</summary>
    public static class BlockCommonRoutines
    {
        public static Block ParseLexem(ILexem lexem, Block parent)
        {
            if (lexem == null)
                return new EmptyBlock(parent);
            if (lexem is ConstOperand c)
                return new ConstLexemBlock(parent, BlockResultType.TypeOf(c.Value)) { Value = c.Value };
            return new LexemHolderBlock(parent, lexem);
        }

        /// <summary>A lexem with no block of its own, shown as its text.</summary>
        [Serializable]
        private sealed class LexemHolderBlock : LexemBlock
        {
            private readonly ILexem lexem;

            public LexemHolderBlock(Block parent, ILexem lexem) : base(parent, null)
            {
                this.lexem = lexem;
            }

            public override Block Clone() => new LexemHolderBlock(Parent, lexem);
            public override Lexem CreateLexem() => lexem as Lexem ?? new LexemList(lexem);
            public override void GetUIText(StringBuilder sb) => sb.Append(lexem);
            public override BlockResultType ResultType => new BlockResultType(BlockResultType.Types.STRING_TYPE);
        }
    }
}

namespace VCLib.Client.FilterEditorBlocks
{
    using PriteTra.UI.FilterEditor.Blocks;

    /// <summary>Brackets around a parameter of a function block (an empty slot of the given type at first).</summary>
    [Serializable]
    public class ParamBracketsLexemBlock : BracketsLexemBlock
    {
        private readonly BlockResultType.Types type;

        public ParamBracketsLexemBlock(Block parent) : this(parent, BlockResultType.Types.UNKNOWN)
        {
        }

        public ParamBracketsLexemBlock(Block parent, BlockResultType.Types type) : base(parent)
        {
            this.type = type;
        }

        private ParamBracketsLexemBlock(ParamBracketsLexemBlock source) : base(source)
        {
            type = source.type;
        }

        public override BlockResultType ResultType => inner is EmptyBlock ? new BlockResultType(type) : inner.ResultType;
        public override Block Clone() => new ParamBracketsLexemBlock(this);
    }
}

namespace PriteTra.UI
{
    using PriteTra.UI.FilterEditor.Blocks;

    /// <summary>The settings of the client's lists and filter editor, and the types they use.</summary>
    public static partial class Configuration
    {
        /// <summary>How the editor paints (the selected block is drawn framed).</summary>
        public class PaintOptions
        {
            public Block SelectedBlock { get; set; }
        }

        /// <summary>The borders around the children of bracketed blocks.</summary>
        public static class BracketedBlocksVisualParams
        {
            public static readonly BorderSizes ChildrenBorder = new BorderSizes(2, 2, 4, 4);

            public class BorderSizes
            {
                public BorderSizes(int up, int down, int left, int right)
                {
                    Up = up;
                    Down = down;
                    Left = left;
                    Right = right;
                }

                public int Up { get; }
                public int Down { get; }
                public int Left { get; }
                public int Right { get; }
            }
        }

        /// <summary>The painting of the blocks (fonts and brushes of brackets, the selection frame).</summary>
        public class LexemBlockPaint
        {
            public static LexemBlockPaint Current { get; set; } = new LexemBlockPaint();

            public class BracketsAttributes
            {
                public Font HeaderFont { get; set; }
                public Brush BackgroundBrush { get; set; }

                public void DisposeInternalObjects()
                {
                    HeaderFont?.Dispose();
                    BackgroundBrush?.Dispose();
                }
            }

            public virtual BracketsAttributes GetBracketsAttributes(Graphics gr, Font font)
            {
                return new BracketsAttributes { HeaderFont = new Font(font, FontStyle.Bold), BackgroundBrush = new SolidBrush(Color.FromArgb(240, 240, 255)) };
            }

            public virtual void DrawBracketsBackground(Graphics gr, Rectangle area, bool drawBackground)
            {
                if (!drawBackground)
                    return;
                using (var brush = new SolidBrush(Color.FromArgb(240, 240, 255)))
                    gr.FillRectangle(brush, area);
            }

            public virtual void PaintStandartEffects(Block block, Rectangle rect, Graphics gr, Font font, PaintOptions po)
            {
                if (po != null && po.SelectedBlock == block)
                    gr.DrawRectangle(SystemPens.Highlight, new Rectangle(block.Location, block.BlockSize));
            }
        }
    }
}
