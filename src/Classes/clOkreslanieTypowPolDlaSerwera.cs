/*
 * Translates a source column type name, with optional size and scale given as strings, into a
 * column definition for Firebird or for SQL Server. Each method parses size and scale to integers
 * and builds one list of accepted names per target type. It then tests the trimmed name against
 * those lists in a fixed if-else chain and returns the first match's text. Matching is exact and
 * case-sensitive, so "int" or "Varchar" match nothing and yield an empty string, which marks an
 * unmapped type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ImportExportXML.Classes
{
    public static class clOkreslanieTypowPolDlaSerwera
    {
        #region Metody
        /// <summary>
        /// Size and scale default to "0", so OkreslTypPolaDlaFirebird("CHAR") gives "CHAR(0)"; when
        /// no branch matches, the result is an empty string.
        /// </summary>
        public static string OkreslTypPolaDlaFirebird(string aTypPola, string aSize = "0", string aScale = "0")
        {
            // Stays empty unless a branch below matches, so unknown names return "".
            string TypPola = "";
            int Rozmiar;
            // An empty size counts as zero; any other text goes through Convert.ToInt32, which
            // throws FormatException on non-numeric input and returns 0 for null.
            if (aSize == "")
                Rozmiar = 0;
            else if (aTypPola == "NVARCHAR" && aSize == "-1")
                Rozmiar = -1;
            else
                Rozmiar = Convert.ToInt32(aSize);
            int Precyzja;
            // Scale follows the same rule as size and is used only by the DECIMAL and NUMERIC
            // branches.
            if (aScale == "")
                Precyzja = 0;
            else
                Precyzja = Convert.ToInt32(aScale);
            // Several source names can share one target; both BIGINT and INT64 become INT64.
            var Int64 = new List<string>() { "INT64", "BIGINT"};
            var Char = new List<string>() { "CHAR" };
            var TimeStamp = new List<string>() { "TIMESTAMP" };
            var Date = new List<string>() { "DATE" };
            var Time = new List<string>() { "TIME" };
            // DECIMAL and NUMERIC carry both numbers: ("DECIMAL", "18", "2") gives "DECIMAL(18,
            // 2)".
            var Decimal = new List<string>() { "DECIMAL" };
            var Float = new List<string>() { "FLOAT" };
            var Blob = new List<string>() { "BLOB" };
            var Integer = new List<string>() { "INTEGER", "INT" };
            var NChar = new List<string>() { };
            // TEXT maps to BLOB SUB_TYPE TEXT, the Firebird blob type for character data.
            var Text = new List<string>() { "TEXT" };
            var Numeric = new List<string>() { "NUMERIC" };
            // NVARCHAR output depends on size: ("NVARCHAR", "50") gives "VARCHAR(50) CHARACTER SET
            // UNICODE_FSS" and size -1 gives "BLOB SUB_TYPE TEXT". Size 0 matches no branch and
            // returns an empty string.
            var NVarChar = new List<string>() { "NVARCHAR" };
            var NumberPrec = new List<string>() { "DOUBLE" };
            var SmallInt = new List<string>() { "SMALLINT" };
            // VARCHAR with size -1 reaches the shared -1 branch before the plain VARCHAR branch,
            // so it also becomes BLOB SUB_TYPE TEXT; other sizes give e.g. "VARCHAR(100)".
            var VarChar = new List<string>() { "VARCHAR" };
            // Trim strips only surrounding spaces, and a null type name throws here. The first
            // matching branch wins, which matters where the NVARCHAR and VARCHAR branches overlap.
            if (Int64.Contains(aTypPola.Trim()))
                TypPola = "INT64";
            else if (Char.Contains(aTypPola.Trim()))
                TypPola = "CHAR(" + Rozmiar.ToString() + ")";
            else if (TimeStamp.Contains(aTypPola.Trim()))
                TypPola = "TIMESTAMP";
            else if (Date.Contains(aTypPola.Trim()))
                TypPola = "DATE";
            else if (Time.Contains(aTypPola.Trim()))
                TypPola = "TIME";
            else if (Decimal.Contains(aTypPola.Trim()))
                TypPola = "DECIMAL(" + Rozmiar.ToString() + ", " + Precyzja.ToString() + ")";
            else if (Float.Contains(aTypPola.Trim()))
                TypPola = "FLOAT";
            else if (Blob.Contains(aTypPola.Trim()))
                TypPola = "BLOB";
            else if (Integer.Contains(aTypPola.Trim()))
                TypPola = "INTEGER";
            else if (NChar.Contains(aTypPola.Trim()))
                TypPola = "CHAR(" + Rozmiar.ToString() + ") CHARACTER SET UNICODE_FSS";
            else if (Text.Contains(aTypPola.Trim()))
                TypPola = "BLOB SUB_TYPE TEXT";
            else if (Numeric.Contains(aTypPola.Trim()))
                TypPola = "NUMERIC(" + Rozmiar.ToString() + ", " + Precyzja.ToString() + ")";
            else if (NVarChar.Contains(aTypPola.Trim()) && Rozmiar > 0)
                TypPola = "VARCHAR(" + Rozmiar.ToString() + ") CHARACTER SET UNICODE_FSS";
            else if ((NVarChar.Contains(aTypPola.Trim()) || VarChar.Contains(aTypPola.Trim())) && Rozmiar == -1)
                TypPola = "BLOB SUB_TYPE TEXT";
            else if (NumberPrec.Contains(aTypPola.Trim()))
                TypPola = "DOUBLE";
            else if (SmallInt.Contains(aTypPola.Trim()))
                TypPola = "SMALLINT";
            else if (VarChar.Contains(aTypPola.Trim()))
                TypPola = "VARCHAR(" + Rozmiar.ToString() + ")";
            return TypPola;
        }

        /// <summary>
        /// Maps a type name to a SQL Server column definition with the same parsing and exact-match
        /// rules; unmatched names return an empty string. A VARCHAR or NVARCHAR size of -1 gives
        /// "(MAX)".
        /// </summary>
        public static string OkreslTypPolaDlaMsSql(string aTypPola, string aSize = "0", string aScale = "0")
        {
            string TypPola = "";
            int Rozmiar;
            // Unlike the Firebird method, -1 passes through the plain conversion for every type;
            // only the VARCHAR and NVARCHAR branches give it a special meaning.
            if (aSize == "")
                Rozmiar = 0;
            else
                Rozmiar = Convert.ToInt32(aSize);
            int Precyzja;
            if (aScale == "")
                Precyzja = 0;
            else
                Precyzja = Convert.ToInt32(aScale);
            // Firebird spellings are accepted alongside SQL Server ones, so INT64 becomes BIGINT
            // and INTEGER becomes INT.
            var BigInt = new List<string>() { "BIGINT", "INT64" };
            var Int = new List<string>() { "INT", "INTEGER" };
            var SmallInt = new List<string>() { "SMALLINT" };
            var TinyInt = new List<string>() { "TINYINT" };
            var Bit = new List<string>() { "BIT" };
            var Decimal = new List<string>() { "DECIMAL" };
            var Numeric = new List<string>() { "NUMERIC" };
            var Money = new List<string>() { "MONEY" };
            var SmallMoney = new List<string>() { "SMALLMONEY" };
            var Float = new List<string>() { "FLOAT" };
            var Real = new List<string>() { "REAL" };
            var Date = new List<string>() { "DATE" };
            var Time = new List<string>() { "TIME" };
            var DateTime = new List<string>() { "DATETIME" };
            var SmallDateTime = new List<string>() { "SMALLDATETIME" };
            var Char = new List<string>() { "CHAR" };
            var VarChar = new List<string>() { "VARCHAR" };
            // Both TEXT and BLOB become TEXT, so a Firebird BLOB maps to a character type here.
            var Text = new List<string>() { "TEXT", "BLOB" };
            var NChar = new List<string>() { "NCHAR" };
            var NVarChar = new List<string>() { "NVARCHAR" };
            var NText = new List<string>() { "NTEXT" };
            // BINARY and VARBINARY are returned bare, without a length, whatever size is passed.
            var Binary = new List<string>() { "BINARY" };
            var VarBinary = new List<string>() { "VARBINARY" };
            var Image = new List<string>() { "IMAGE" };
            var Timestamp = new List<string>() { "TIMESTAMP" };
            // Exact matching means DATE never catches DATETIME; each name sits in only one list,
            // so the branch order does not change the result.
            if (BigInt.Contains(aTypPola.Trim()))
                TypPola = "BIGINT";
            else if (Int.Contains(aTypPola.Trim()))
                TypPola = "INT";
            else if (SmallInt.Contains(aTypPola.Trim()))
                TypPola = "SMALLINT";
            else if (TinyInt.Contains(aTypPola.Trim()))
                TypPola = "TINYINT";
            else if (Bit.Contains(aTypPola.Trim()))
                TypPola = "BIT";
            else if (Decimal.Contains(aTypPola.Trim()))
                TypPola = "DECIMAL(" + Rozmiar.ToString() + ", " + Precyzja.ToString() + ")";
            else if (Numeric.Contains(aTypPola.Trim()))
                TypPola = "NUMERIC(" + Rozmiar.ToString() + ", " + Precyzja.ToString() + ")";
            else if (Money.Contains(aTypPola.Trim()))
                TypPola = "MONEY";
            else if (SmallMoney.Contains(aTypPola.Trim()))
                TypPola = "SMALLMONEY";
            else if (Float.Contains(aTypPola.Trim()))
                TypPola = "FLOAT";
            else if (Real.Contains(aTypPola.Trim()))
                TypPola = "REAL";
            else if (DateTime.Contains(aTypPola.Trim()))
                TypPola = "DATETIME";
            else if (SmallDateTime.Contains(aTypPola.Trim()))
                TypPola = "SMALLDATETIME";
            else if (Date.Contains(aTypPola.Trim()))
                TypPola = "DATE";
            else if (Time.Contains(aTypPola.Trim()))
                TypPola = "TIME";
            else if (Char.Contains(aTypPola.Trim())) 
                TypPola = "CHAR(" + Rozmiar.ToString() + ")";
            else if (VarChar.Contains(aTypPola.Trim()))
                TypPola = "VARCHAR(" + (Rozmiar == -1 ? "MAX" : Rozmiar.ToString()) + ")";
            else if (Text.Contains(aTypPola.Trim()))
                TypPola = "TEXT";
            else if (NChar.Contains(aTypPola.Trim()))
                TypPola = "NCHAR(" + Rozmiar.ToString() + ")";
            else if (NVarChar.Contains(aTypPola.Trim()))
                TypPola = "NVARCHAR(" + (Rozmiar == -1 ? "MAX" : Rozmiar.ToString()) + ")";
            else if (NText.Contains(aTypPola.Trim()))
                TypPola = "NTEXT";
            else if (Binary.Contains(aTypPola.Trim()))
                TypPola = "BINARY";
            else if (VarBinary.Contains(aTypPola.Trim()))
                TypPola = "VARBINARY";
            else if (Image.Contains(aTypPola.Trim()))
                TypPola = "IMAGE";
            else if (Timestamp.Contains(aTypPola.Trim()))
                TypPola = "TIMESTAMP";
            return TypPola;
        }
        #endregion
    }
}
