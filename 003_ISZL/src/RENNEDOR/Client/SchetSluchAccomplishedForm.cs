/*
 * Shows seven attributes of an accomplished register case. AddRow runs once per Add call, so the
 * rows appear in the order the calls are written.
 */
using ISZL.Entities;

namespace RENNEDOR.Client
{
    /// <summary>
    /// An accomplished case of an invoice register (SCHET_SLUCH_ACCOMPLISHED): its number, dates and referral.
    /// </summary>
    public class SchetSluchAccomplishedForm : SchetReestrFormBase
    {
        public SchetSluchAccomplishedForm()
        {
            Text = "Законченный случай";
        }

        protected override void CustomInitControls()
        {
            // IDCASE is a text row here, while SchetSluchForm binds its IDCASE as a number box.
            AddText("Номер записи случая", SCHET_SLUCH_ACCOMPLISHED.siaIDCASE);
            AddDate("Дата начала", SCHET_SLUCH_ACCOMPLISHED.siaDATE_Z_1);
            AddDate("Дата окончания", SCHET_SLUCH_ACCOMPLISHED.siaDATE_Z_2);
            AddText("Номер направления", SCHET_SLUCH_ACCOMPLISHED.siaNPR_N);
            AddDate("Дата направления", SCHET_SLUCH_ACCOMPLISHED.siaNPR_DATE);
            // P_OTK is shown as a yes/no box and P_DISP2 below as a number box.
            AddCheck("Отказ", SCHET_SLUCH_ACCOMPLISHED.siaP_OTK);
            AddNumber("Направлен на II этап", SCHET_SLUCH_ACCOMPLISHED.siaP_DISP2);
        }
    }
}
