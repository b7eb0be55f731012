/*
 * Cuts one pager page out of a full in-memory list, after telling the pager the total record
 * count.
 */
using System.Collections.Generic;
using System.Linq;

using Wuqi.Webdiyer;

namespace Raltabex.Web.Common
{
    public class DataPaging<T>
    {
        public static IList<T> GetDataSource(Wuqi.Webdiyer.AspNetPager pager, IList<T> olist)
        {
            pager.RecordCount = olist.Count;
            if (olist.Count == 0)
            {
                return olist;
            }
            // With a 1-based index, page 3 of size 10 skips 20 and returns items 21 to 30.
            var tbcount = (pager.CurrentPageIndex - 1)*pager.PageSize;
             
            var vv=olist.Skip(tbcount).Take(pager.PageSize);
            return vv.ToList();
            
        }
    }
}
