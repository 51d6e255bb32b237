/*
 * Gives a link box MKB-specific behaviour. Searches go by MKB code, under a negated
 * child-existence filter on sicChildren. Typed text is upper-cased and converted to Latin
 * characters after every key release and before each search. The Cyrillic-to-Latin letterTable is
 * filled once by the static constructor.
 */
using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.Description;
using PriteTra.Client;
using ISZL.Entities;

using System;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PriteTra.UI
{
  public class MKBLinkBox : VCLibLinkBox
  {
    /// <summary>
    /// Maps each Cyrillic capital to a Latin character, e.g. 'Ф' to 'A' and 'Ю' to '.', so a code
    /// typed with a Cyrillic layout still matches.
    /// </summary>
    static MKBLinkBox()
    {
      letterTable.Add('Й', 'Q');
      letterTable.Add('Ц', 'W');
      letterTable.Add('У', 'E');
      letterTable.Add('К', 'R');
      letterTable.Add('Е', 'T');
      letterTable.Add('Н', 'Y');
      letterTable.Add('Г', 'U');
      letterTable.Add('Ш', 'I');
      letterTable.Add('Щ', 'O');
      letterTable.Add('З', 'P');
      letterTable.Add('Ф', 'A');
      letterTable.Add('Ы', 'S');
      letterTable.Add('В', 'D');
      letterTable.Add('А', 'F');
      letterTable.Add('П', 'G');
      letterTable.Add('Р', 'H');
      letterTable.Add('О', 'J');
      letterTable.Add('Л', 'K');
      letterTable.Add('Д', 'L');
      letterTable.Add('Я', 'Z');
      letterTable.Add('Ч', 'X');
      letterTable.Add('С', 'C');
      letterTable.Add('М', 'V');
      letterTable.Add('И', 'B');
      letterTable.Add('Т', 'N');
      letterTable.Add('Ь', 'M');
      letterTable.Add('Б', ',');
      letterTable.Add('Ю', '.');
    }

    public MKBLinkBox()
      : base()
    {
      // Because Not is set, records pass this hidden filter only when the child-existence check on
      // sicChildren fails.
      CriterionChildExists criterion = new CriterionChildExists();
      criterion.EntityName = "ISZL.MKB";
      criterion.Path = MKB.sicChildren;
      criterion.Not = true;
      this.HiddenFilter = criterion;
      this.SetSearchPath(new Path(MKB.siaMCBCode));
      this.textBox.KeyUp += new KeyEventHandler(tbText_KeyUp);
    }

    private void tbText_KeyUp(object sender, KeyEventArgs e)
    {
      try
      {
        if (this.EnteredText.Length > 0)
        {
          // Four characters without a trailing dot (in the Latin layout: "A01ю" is "A01.") get one
          // after the third, e.g. "A011" becomes "A01.1".
          if (this.EnteredText.Length == 4 && !ReplaceCyrilic(this.EnteredText).EndsWith("."))
          {
            this.EnteredText = EnteredText.Insert(3, ".");
          }
          // Conversion runs on every key release; assigning EnteredText moves the caret, so it is
          // put back at the end to keep typing in order.
          this.EnteredText = ReplaceCyrilic(this.EnteredText);
          this.textBox.SelectionStart = this.EnteredText.Length;
        }
      }
      catch (Exception ex)
      {
        ExceptionHandler.Catch(ex);
      }
    }

    protected override void SearchObject()
    {
      if (this.EnteredText.Length > 0)
      {
        // Converting again here covers text that arrived without a key release, such as a paste.
        this.EnteredText = ReplaceCyrilic(this.EnteredText);
      }

      base.SearchObject();
    }

    private static Dictionary<char, char> letterTable = new Dictionary<char, char>();
    private static string ReplaceCyrilic(string s)
    {
      StringBuilder sb = new StringBuilder(s.Length);
      // Upper-casing first lets lowercase Cyrillic match the table; characters not in it, such as
      // digits, pass unchanged, e.g. "ф01" becomes "A01".
      s = s.ToUpper();
      foreach (char ch in s)
      {
        if (letterTable.ContainsKey(ch))
        {
          sb.Append(letterTable[ch]);
        }
        else
        {
          sb.Append(ch);
        }
      }

      return sb.ToString();
    }
  }
}
