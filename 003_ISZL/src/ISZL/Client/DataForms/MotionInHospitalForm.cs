using System.Collections.Generic;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Client
{
    /// <summary>
    /// The data form of ISZL.MOTION_IN_HOSPITAL (a movement of a hospitalised patient between divisions); the client modules open it for the entity.
    /// </summary>
    public class MotionInHospitalForm : ISZLEntityDataForm
    {
        protected override string FormCaption => "Движение в стационаре";
    }
}
