/*
 * Unit tests that fix the shared helpers' behaviour on known inputs: HTML-aware excerpts,
 * conversions and their fallbacks, the password digest, reader-to-object mapping, type names and
 * in-memory paging. Each test calls the helpers directly and only checks results.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Raltabex.Common;
using Raltabex.Common.Extension;
using Raltabex.Model;
using Raltabex.Web.Common;
using Xunit;

namespace Raltabex.Tests
{
    /// <summary>The rules the jobs rest on: conversions, mapping, excerpts, hashes, types and paging.</summary>
    public class RuleTests
    {
        [Fact]
        public void ExcerptCountsOnlyTextAndNeverCutsATag()
        {
            // Only text characters count toward the limit of 4 (a, b, c, d). Tags add nothing and
            // are kept whole, so the b and p tags stay open after the cut.
            Assert.Equal("<p>abc<b>d", Util.SubStringContainHtml("<p>abc<b>def</b></p>", 4));
            // Text shorter than the limit comes back whole with its closing tag, and null gives an
            // empty string rather than null.
            Assert.Equal("<p>ab</p>", Util.SubStringContainHtml("<p>ab</p>", 300));
            Assert.Equal("", Util.SubStringContainHtml(null, 300));
        }

        [Fact]
        public void ConversionsFallBackToZeroAndMinValue()
        {
            Assert.Equal(12, "12".TryInt());
            // One non-digit makes the whole parse fall back to 0, not to a partial 12.
            Assert.Equal(0, "12a".TryInt());
            Assert.Equal(0, ((string)null).TryInt());
            Assert.Equal(7, ((object)7UL).TryInt());
            Assert.Equal(0, ((object)null).TryInt());
            // A year and month alone parse to the first day of that month.
            Assert.Equal(new DateTime(2012, 7, 1), "2012-07".TryDateTime());
            Assert.Equal(DateTime.MinValue, "not a date".TryDateTime());
            Assert.True(Util.IsInteger("-3"));
            Assert.False(Util.IsInteger("1.5"));
        }

        [Fact]
        public void PasswordHashMatchesTheSeededAdministrator()
        {
            // The expected digest is uppercase hexadecimal, so a change of case or text encoding
            // in MD5Encrypt breaks the match.
            Assert.Equal("0192023A7BBD73250516F069DF18B500", Util.MD5Encrypt("admin123"));
        }

        [Fact]
        public void MapperFillsPropertiesByColumnNameAndClosesTheReader()
        {
            var table = new DataTable();
            table.Columns.Add("Menu_Id", typeof(long));
            // The column name differs in case from the Menu_Name property, so name matching must
            // ignore case.
            table.Columns.Add("menu_name", typeof(string));
            table.Columns.Add("Page_Url", typeof(string));
            table.Columns.Add("Other", typeof(string));
            // The first row's DBNull must map to a null Page_Url. The Other column has no matching
            // property and must be skipped without error.
            table.Rows.Add(3L, "首页", DBNull.Value, "x");
            table.Rows.Add(4L, "新闻", "News.aspx", "y");
            IDataReader reader = table.CreateDataReader();
            List<menu_info> list = Mapper.DataReaderToList<menu_info>(reader);
            // The mapper closes the reader itself, so callers cannot read from it afterwards.
            Assert.True(reader.IsClosed);
            Assert.Equal(new[] { 3, 4 }, list.Select(m => m.Menu_Id));
            Assert.Equal("首页", list[0].Menu_Name);
            Assert.Null(list[0].Page_Url);
            Assert.Equal(3, Mapper.DataReaderToObject<menu_info>(table.CreateDataReader()).Menu_Id);
            table.Clear();
            // With no rows, DataReaderToObject returns null rather than an empty object.
            Assert.Null(Mapper.DataReaderToObject<menu_info>(table.CreateDataReader()));
        }

        [Fact]
        public void EveryStoredProductTypeHasAName()
        {
            // The names are compared in order, so the enumeration order of the returned collection
            // is part of the rule.
            Assert.Equal(new object[] { "月饼", "粽子", "年货", "套装" }, AppEnum.GetProductType().Values.Cast<object>());
            Assert.Equal("UNKNOWN", AppEnum.GetProductType(9));
            Assert.Equal("外部报道", AppEnum.GetNewType(2));
        }

        [Fact]
        public void PagingTakesTheCurrentPageAndCountsAllRecords()
        {
            var pager = new Wuqi.Webdiyer.AspNetPager { PageSize = 2, CurrentPageIndex = 2 };
            // Pages are 1-based: page 2 of size 2 skips 2 items and takes 2, giving 3 and 4. The
            // call also sets RecordCount to the full count of 5.
            Assert.Equal(new[] { 3, 4 }, DataPaging<int>.GetDataSource(pager, new List<int> { 1, 2, 3, 4, 5 }));
            Assert.Equal(5, pager.RecordCount);
            pager.CurrentPageIndex = 3;
            // Page 3 skips 4 items and takes the 1 that remains.
            Assert.Equal(new[] { 5 }, DataPaging<int>.GetDataSource(pager, new List<int> { 1, 2, 3, 4, 5 }));
            // An empty list yields no items and resets RecordCount to 0, even though page 3 is
            // still selected.
            Assert.Empty(DataPaging<int>.GetDataSource(pager, new List<int>()));
            Assert.Equal(0, pager.RecordCount);
        }
    }
}
