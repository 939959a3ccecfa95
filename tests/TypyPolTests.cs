/*
 * Table-driven checks of clOkreslanieTypowPolDlaSerwera's two mappers, each turning a type name,
 * size and scale into a column declaration for one server. Names it does not know, including
 * lower-case ones, give an empty string. A size or scale that is not a number throws
 * FormatException.
 */
using System;
using ImportExportXML.Classes;
using Xunit;

namespace ImportExportXML.Tests
{
    public class TypyPolTests
    {
        /// <summary>
        /// The input is trimmed (" BIGINT ") but matched by case ("int" gives ""). Size -1 and TEXT
        /// map to a text blob whatever their size. CHAR with no size becomes CHAR(0).
        /// </summary>
        [Theory]
        [InlineData("INT", "", "", "INTEGER")]
        [InlineData(" BIGINT ", "8", "0", "INT64")]
        [InlineData("CHAR", "", "", "CHAR(0)")]
        [InlineData("VARCHAR", "50", "", "VARCHAR(50)")]
        [InlineData("DECIMAL", "10", "2", "DECIMAL(10, 2)")]
        [InlineData("NVARCHAR", "40", "", "VARCHAR(40) CHARACTER SET UNICODE_FSS")]
        [InlineData("NVARCHAR", "-1", "", "BLOB SUB_TYPE TEXT")]
        [InlineData("VARCHAR", "-1", "", "BLOB SUB_TYPE TEXT")]
        [InlineData("TEXT", "10", "0", "BLOB SUB_TYPE TEXT")]
        [InlineData("int", "", "", "")]
        [InlineData("VARYING", "20", "0", "")]
        public void FirebirdMapujeNazwyTypow(string aTyp, string aRozmiar, string aSkala, string aOczekiwany)
        {
            Assert.Equal(aOczekiwany, clOkreslanieTypowPolDlaSerwera.OkreslTypPolaDlaFirebird(aTyp, aRozmiar, aSkala));
        }

        /// <summary>
        /// A Firebird BLOB becomes TEXT whatever its size, and -1 becomes the MAX length.
        /// </summary>
        [Theory]
        [InlineData("INT64", "", "", "BIGINT")]
        [InlineData("INTEGER", "", "", "INT")]
        [InlineData("NUMERIC", "12", "3", "NUMERIC(12, 3)")]
        [InlineData("DATETIME", "", "", "DATETIME")]
        [InlineData("NVARCHAR", "-1", "", "NVARCHAR(MAX)")]
        [InlineData("VARCHAR", "-1", "", "VARCHAR(MAX)")]
        [InlineData("BLOB", "8", "0", "TEXT")]
        [InlineData("nvarchar", "50", "", "")]
        public void MsSqlMapujeNazwyTypow(string aTyp, string aRozmiar, string aSkala, string aOczekiwany)
        {
            Assert.Equal(aOczekiwany, clOkreslanieTypowPolDlaSerwera.OkreslTypPolaDlaMsSql(aTyp, aRozmiar, aSkala));
        }

        [Fact]
        public void RozmiarNieBedacyLiczbaRzucaWyjatek()
        {
            // The shorter calls rely on the size and scale parameters being optional.
            Assert.Throws<FormatException>(() => clOkreslanieTypowPolDlaSerwera.OkreslTypPolaDlaFirebird("VARCHAR", "abc"));
            Assert.Throws<FormatException>(() => clOkreslanieTypowPolDlaSerwera.OkreslTypPolaDlaMsSql("INT", "0", "x"));
        }
    }
}
