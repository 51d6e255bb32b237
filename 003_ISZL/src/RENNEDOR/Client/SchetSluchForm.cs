/*
 * Shows eleven attributes of a register case. Rows appear in call order; text rows fill the second
 * column, and number and date boxes are 150 pixels wide.
 */
using ISZL.Entities;

namespace RENNEDOR.Client
{
    /// <summary>
    /// A case of an invoice register (SCHET_SLUCH): its ids, history number, dates, diagnoses and codes.
    /// </summary>
    public class SchetSluchForm : SchetReestrFormBase
    {
        public SchetSluchForm()
        {
            // Text sets the window title; the rows are added later, when CustomInitControls runs.
            Text = "Случай";
        }

        protected override void CustomInitControls()
        {
            // IDCASE uses a number box here, unlike the text row for IDCASE on the
            // accomplished-case form.
            AddNumber("Номер записи случая", SCHET_SLUCH.siaIDCASE);
            AddText("Идентификатор случая", SCHET_SLUCH.siaSL_ID);
            AddText("Номер истории болезни", SCHET_SLUCH.siaNHISTORY);
            AddDate("Дата начала", SCHET_SLUCH.siaDATE_1);
            AddDate("Дата окончания", SCHET_SLUCH.siaDATE_2);
            // Diagnoses are plain text boxes bound to their paths, with no lookup of codes.
            AddText("Основной диагноз", SCHET_SLUCH.siaDS1);
            AddText("Сопутствующий диагноз", SCHET_SLUCH.siaDS2);
            AddText("Подразделение МО", SCHET_SLUCH.siaLPU);
            AddText("Код МЭС", SCHET_SLUCH.siaCODE_MES1);
            AddText("Код МЭС сопутствующего заболевания", SCHET_SLUCH.siaCODE_MES2);
            AddText("Код врача", SCHET_SLUCH.siaIDDOKT);
        }
    }
}
