/*
 * Declares contracts for objects that initialize from OMS data, that supply insured data together
 * with OMS and person data, and that expose an MCOD code.
 */
using PriteTra.Common;
using PriteTra.Common.Exceptions;
using PriteTra.Common.Holders;
using PriteTra.Expression;
using PriteTra.Common.ObjectProcessing;
using VCLib.Common.ObjectProcessing;
using STAPInterface.Components;
using STAPInterface.Entities;
using Insured.Common;
using VCLib.Entities;
using VCLib.ExpressionHandlers;
using Insured.Common.ExpressionHandlers;

namespace ISZL.Entities
{
    public interface IInitializeFromOmsInfo
    {
        void InitializeFromOms(IProvideOmsInfo poi);
    }

    public interface IProvideInsuredInfo : IProvideOmsInfo, IProvidePersonInfo
    {
        INSURED Insured { get; set; }
    }

    public interface IProvideMoInfo
    {
        string MCOD { get; }
    }

}
