using System.Collections.Generic;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Client
{
    /// <summary>
    /// The data form of ISZL.INSURED (the card of an insured person: the person's data, policies and contacts); the main window registers it for the entity.
    /// </summary>
    public class InsuredForm : ISZLEntityDataForm
    {
        protected override string FormCaption => "Карта застрахованного";

        protected override IEnumerable<StepString> Fields => new[]
        {
            INSURED.siaLastName,
            INSURED.siaFirstName,
            INSURED.siaPatronymic,
            INSURED.siaBirthday,
            INSURED.sipV005Sex,
            INSURED.siaSNILS,
            INSURED.siaENP,
            INSURED.siaDateDeath,
        };

        protected override IEnumerable<KeyValuePair<string, StepString>> ChildLists => new[]
        {
            Tab("Полисы", INSURED.sicInsuredPolicyRecords),
            Tab("Контакты", INSURED.sicInsuredContacts),
            Tab("Госпитализации", INSURED.sicHospitalizations),
        };
    }
}
