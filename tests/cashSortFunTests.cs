using System.Data;

using Xunit;

namespace BIZ.Cash.DAT.Tests
{
    public class cashSortFunTests
    {
        private static void CreateCategories()
        {
            TestDb.Create();
            TestDb.Execute(@"INSERT INTO cashSort (csCode, csName) VALUES (@p0, @p1)", "01", "売上");
            TestDb.Execute(@"INSERT INTO cashSort (csCode, csName) VALUES (@p0, @p1)", "02", "経費");
            TestDb.Execute(@"INSERT INTO cashSort (csCode, csName) VALUES (@p0, @p1)", "03", "仮払");
            TestDb.Execute(@"INSERT INTO cashKindUser (cskKind, cskUser, csCode) VALUES (@p0, @p1, @p2)", "0", "tanaka", "02");
            TestDb.Execute(@"INSERT INTO cashKindUser (cskKind, cskUser, csCode) VALUES (@p0, @p1, @p2)", "1", "tanaka", "03");
            TestDb.Execute(@"INSERT INTO cashKindUser (cskKind, cskUser, csCode) VALUES (@p0, @p1, @p2)", "0", "sato", "01");
        }

        [Fact]
        public void GetSortForUser_GivesEveryCategoryOnlyForFlag1()
        {
            CreateCategories();

            DataTable all = cashSortFun.GetSortForUser("0", "tanaka", "1");
            DataTable own = cashSortFun.GetSortForUser("0", "tanaka", "0");

            Assert.Equal(3, all.Rows.Count);
            Assert.Single(own.Rows);
            Assert.Equal("02", own.Rows[0]["csCode"]);
            Assert.Equal("経費", own.Rows[0]["csName"]);
        }

        [Fact]
        public void GetSortForUser_GivesNullWithNoCategories()
        {
            TestDb.Create();

            Assert.Null(cashSortFun.GetSortForUser("0", "tanaka", "1"));
        }

        [Fact]
        public void GetSortForUser_ThrowsWhenTheUserQueryFails()
        {
            CreateCategories();
            TestDb.Execute(@"DROP TABLE cashKindUser");

            Assert.ThrowsAny<System.Exception>(() => cashSortFun.GetSortForUser("0", "tanaka", "0"));
        }
    }
}
