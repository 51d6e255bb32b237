// Stand-in for the platform (not in the repository): the filter editor's block of a lexem it has no own block for
// (a variable, a function...): it keeps the lexem and shows its text; and the container a block is dragged in
// between the editor's lexem panels; the filter panel of a list.
using System;
using System.Text;
using PriteTra.Expression;
using PriteTra.UI.FilterEditor.Blocks;

namespace PriteTra.UI.FilterEditor.Blocks
{
    /// <summary>A block that holds any lexem as it is.</summary>
    [Serializable]
    public class UnknownBlock : LexemBlock
    {
        public UnknownBlock(Block parent, object state) : base(parent, state)
        {
        }

        /// <summary>The lexem the block holds.</summary>
        public Lexem Lexem { get; private set; }

        public override Block Clone() => new UnknownBlock(Parent, State) { Lexem = Lexem, Location = Location, BlockSize = BlockSize };
        public override void InitializeByLexem(Lexem lexem) => Lexem = lexem;
        public override Lexem CreateLexem() => Lexem;
        public override bool IsValid() => Lexem != null;
        public override void GetUIText(StringBuilder sb) => sb.Append(Convert.ToString(Lexem));
    }
}

namespace PriteTra.UI.FilterEditor
{
    /// <summary>The filter editor's panel of lexem blocks.</summary>
    public class LexemPanel : System.Windows.Forms.Panel
    {
        /// <summary>What is dragged between lexem panels: a block.</summary>
        [Serializable]
        public class BlockContainer
        {
            public BlockContainer(Block block)
            {
                Block = block;
            }

            public Block Block { get; }
        }
    }
}

namespace PriteTra.UI.FilterEditor
{
    /// <summary>The filter panel of a list: the condition the user built on it.</summary>
    public class FilterEditor : System.Windows.Forms.Control
    {
        public PriteTra.Expression.ILexem Filter { get; set; }

        /// <summary>Whether the panel's condition is complete (filter: the condition).</summary>
        public bool GetValidFilter(out PriteTra.Expression.ILexem filter)
        {
            filter = Filter;
            return true;
        }
    }
}
