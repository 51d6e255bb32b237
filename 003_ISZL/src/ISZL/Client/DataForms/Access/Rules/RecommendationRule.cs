/*
 * Access rule for RECOMMENDATION entities on RecommendationForm. It requests only the base's empty
 * attribute set and always denies access.
 */
using PriteTra.Common;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Client.DataForms.Access.Rules
{
    public class RecommendationRule : BaseRule<RECOMMENDATION, RecommendationForm>
    {
        public RecommendationRule(RecommendationForm form) : base(form)
        {
        }

        public override PathsCollection GetRequiredAttributes()
        {
            PathsCollection paths = base.GetRequiredAttributes();
            return paths;
        }

        public override bool AcceptAccess() => false;

        /// <summary>
        /// Implements the abstract Form, which gives the base constructor somewhere to store the
        /// form.
        /// </summary>
        public override RecommendationForm Form { get; set; }
    }
}
