// Stand-in for the platform (not in the repository): the filters a web API request gives in its body to pick
// objects, e.g. {"Filters":[{"Attribute":"Way.Name","Operator":"Equal","Value":"phone"}]}.
using System.Collections.Generic;
using PriteTra.Expression;

namespace VCLib.WebApi.API.Models
{
    public class FilterRequest
    {
        public List<Filter> Filters { get; set; } = new List<Filter>();

        /// <summary>One condition: the attribute path compared with the value (Equal when no operator is given).</summary>
        public class Filter
        {
            public string Attribute { get; set; }
            public CriterionOperator Operator { get; set; } = CriterionOperator.Equal;
            public object Value { get; set; }
        }
    }
}
