using System.Collections.Generic;

namespace CRM.Tools.ODataQueryDesigner.Helpers
{
    public static class ODataBuilder
    {
        /// <summary>
        /// Writes the query options that follow the "?": $select, $orderby, $filter and $expand,
        /// joined by "&amp;", each only when its list has items. Filter items already end with
        /// their join word, so they are written one after another.
        /// </summary>
        public static string BuildQuery(List<string> Select, List<string> OrderBy, List<string> Filter, List<string> Expand)
        {
            List<string> options = new List<string>();
            if (Select.Count > 0) options.Add("$select=" + string.Join(",", Select));
            if (OrderBy.Count > 0) options.Add("$orderby=" + string.Join(",", OrderBy));
            if (Filter.Count > 0) options.Add("$filter=" + string.Concat(Filter));
            if (Expand.Count > 0) options.Add("$expand=" + string.Join(",", Expand));
            return string.Join("&", options);
        }
    }
}
