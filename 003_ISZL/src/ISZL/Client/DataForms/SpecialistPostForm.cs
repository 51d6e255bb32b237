using System.Collections.Generic;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Client
{
    /// <summary>
    /// The data form of ISZL.POST (the post of a specialist (worker, division, profile, speciality, period)); the main window registers it for the entity.
    /// </summary>
    public class SpecialistPostForm : ISZLEntityDataForm
    {
        protected override string FormCaption => "Должность специалиста";
    }
}
