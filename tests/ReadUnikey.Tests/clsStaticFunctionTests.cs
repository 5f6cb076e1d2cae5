/*
 * Checks the extension helpers for strings, DataTables, property copying and enum names, using
 * small nested classes as data. The copy tests match properties by name, with a name map for
 * properties whose names differ.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Utilities;
using Xunit;

namespace ReadUnikey.Tests
{
    public class clsStaticFunctionTests
    {
        public class clsItem
        {
            public string Name { get; set; }
            public int Count { get; set; }
        }

        /// <summary>
        /// Total has no same-named property in clsItem, so only the name map can fill it.
        /// </summary>
        public class clsTotal
        {
            public string Name { get; set; }
            public int Total { get; set; }
        }

        public class clsCounted
        {
            public int Count { get; set; }
            /// <summary>
            /// Read-only, so a copy must carry Count and let Twice follow from it.
            /// </summary>
            public int Twice { get { return this.Count * 2; } }
        }

        public enum EnSlash
        {
            non,
            /// <summary>
            /// A member whose name holds é, to check that name correction still finds it.
            /// </summary>
            AéB
        }

        [Fact]
        public void ReverseString_And_FindNumberFromEnd()
        {
            Assert.Equal("cba", "abc".ReverseString());
            // Digits are taken from the end up to the first non-digit, so a1b23 gives 23.
            Assert.Equal("23", "a1b23".FindNumberFromEnd());
            Assert.Equal("12", "ش12".FindNumberFromEnd());
        }

        [Fact]
        public void ToDataTable_ThenToList_GivesTheSameRows()
        {
            List<clsItem> items = new List<clsItem> { new clsItem { Name = "a", Count = 1 }, new clsItem { Name = "b", Count = 2 } };

            DataTable table = items.ToDataTable("items");
            IList<clsItem> back = clsStaticFunction.ToList<clsItem>(table);

            // Columns follow the order in which the properties are declared.
            Assert.Equal(new[] { "Name", "Count" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new[] { "a:1", "b:2" }, back.Select(i => i.Name + ":" + i.Count));
        }

        [Fact]
        public void CopyIfExist_CopiesSameNamesAndFollowsTheFieldNames()
        {
            clsItem src = new clsItem { Name = "a", Count = 3 };
            clsTotal dst = new clsTotal();

            // The map's names are lower case, yet Count still reaches Total, so the match ignores
            // case; Name is copied by its own name.
            clsStaticFunction.CopyIfExist(src, dst, new Dictionary<string, string> { { "count", "total" } });

            Assert.Equal("a", dst.Name);
            Assert.Equal(3, dst.Total);
        }

        [Fact]
        public void Copy_LeavesReadOnlyPropertiesOut()
        {
            clsCounted copy = clsStaticFunction.Copy(new clsCounted { Count = 2 });

            Assert.Equal(4, copy.Twice);
        }

        [Fact]
        public void ArrayToString_SkipsEmptyItems()
        {
            // Empty and null items are skipped and the rest joined with commas.
            Assert.Equal("a,b", new object[] { "a", "", null, "b" }.ArrayToString());
        }

        [Fact]
        public void GetEnumFromName_ReadsTheCorrectedNames()
        {
            string name = clsMath.GetNameESetrr(clsLockValues.EnV18.بدون_محدودیت);

            // GetNameESetrr shows the underscore as a space. GetEnumFromName finds the member from
            // that form and from the corrected underscore form.
            Assert.Equal("بدون محدودیت", name);
            Assert.Equal(clsLockValues.EnV18.بدون_محدودیت, name.GetEnumFromName<clsLockValues.EnV18>());
            Assert.Equal(clsLockValues.EnV18.بدون_محدودیت, "بدون_محدودیت".GetCorrectedPropName().GetEnumFromName<clsLockValues.EnV18>());
            Assert.Equal(EnSlash.AéB, "AéB".GetCorrectedPropName().GetEnumFromName<EnSlash>());
        }
    }
}
