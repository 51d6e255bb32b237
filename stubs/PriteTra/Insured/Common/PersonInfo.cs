// Stand-in for the platform (not in the repository): what objects about a person and their insurance
// provide to each other.
using System;
using PriteTra;

namespace Insured.Common
{
    public enum Gender
    {
        Male = 1,
        Female = 2
    }

    public interface IProvidePersonInfo
    {
        string LastName { get; }
        string FirstName { get; }
        string Patronymic { get; }
        DateTime? Birthday { get; }
        Gender? Gender { get; }
    }

    public interface IProvideOmsInfo : IProvidePersonInfo
    {
        string PolicySeries { get; }
        string PolicyNumber { get; }
        int? PolicyType { get; }
        string SmoCode { get; }
    }

    /// <summary>The context in which an object lists the attributes its IProvideOmsInfo members read.</summary>
    public class OmsInfoContext : RequiredAttributeContext
    {
    }
}
