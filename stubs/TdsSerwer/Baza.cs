// The stand-in's database: tables in memory and the seven statements that ImportExportXML sends
// to SQL Server. Names are compared without regard to case; values are kept as text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace TdsSerwer
{
    class BladSql : Exception
    {
        public BladSql(string aKomunikat) : base(aKomunikat) { }
    }

    class Kolumna
    {
        public string Nazwa, Typ, Dlugosc;
        public bool Identity, KluczGlowny;
    }

    class Tablica
    {
        public string Nazwa;
        public List<Kolumna> Kolumny = new List<Kolumna>();
        /// <summary>
        /// Every value is kept as a string, with null for NULL, and is never checked against the
        /// column's type; SQL Server stores typed values and rejects, for example, text that does
        /// not convert for an int column.
        /// </summary>
        public List<string[]> Wiersze = new List<string[]>();
        public int Licznik;
    }

    class Wynik
    {
        public List<string> Kolumny;
        public List<string[]> Wiersze = new List<string[]>();
        public int Ile;
    }

    class Baza
    {
        const string ID = @"(?:\[(?:[^\]]|\]\])*\]|[\w$#]+)";
        const RegexOptions Opcje = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        static readonly Regex Tablice = new Regex(@"^SELECT\s+TABLE_NAME\s+FROM\s+INFORMATION_SCHEMA\.TABLES\s+WHERE\s+TABLE_TYPE\s*=\s*'BASE TABLE'$", Opcje);
        static readonly Regex Kolumny = new Regex(@"^SELECT\s+COLUMN_NAME\s*,\s*DATA_TYPE\s*,\s*CHARACTER_MAXIMUM_LENGTH\s+FROM\s+INFORMATION_SCHEMA\.COLUMNS\s+WHERE\s+TABLE_NAME\s*=\s*(@\w+)$", Opcje);
        static readonly Regex Dane = new Regex(@"^SELECT\s+(" + ID + @"(?:\s*,\s*" + ID + @")*)\s+FROM\s+(" + ID + ")$", Opcje);
        static readonly Regex IleTablic = new Regex(@"^SELECT\s+(@\w+)\s*=\s*count\(\s*TABLE_NAME\s*\)\s+FROM\s+INFORMATION_SCHEMA\.TABLES\s+WHERE\s+TABLE_NAME\s*=\s*(@\w+)$", Opcje);
        static readonly Regex Utworz = new Regex(@"^CREATE\s+TABLE\s+(" + ID + @")\s*\((.*)\)$", Opcje);
        static readonly Regex Definicja = new Regex(@"\G\s*(" + ID + @")\s+(\w+)(?:\s*\(\s*(\d+|max)(?:\s*,\s*\d+)?\s*\))?((?:\s+(?:IDENTITY(?:\s*\(\s*\d+\s*,\s*\d+\s*\))?|PRIMARY\s+KEY|NOT\s+NULL|NULL))*)\s*(,|$)", Opcje);
        static readonly Regex Identity = new Regex(@"^select\s+count\(\*\)\s+from\s+INFORMATION_SCHEMA\.TABLE_CONSTRAINTS\s+join\s+INFORMATION_SCHEMA\.CONSTRAINT_COLUMN_USAGE\s+on\s+INFORMATION_SCHEMA\.CONSTRAINT_COLUMN_USAGE\.CONSTRAINT_NAME\s*=\s*INFORMATION_SCHEMA\.TABLE_CONSTRAINTS\.CONSTRAINT_NAME\s+where\s+INFORMATION_SCHEMA\.TABLE_CONSTRAINTS\.CONSTRAINT_TYPE\s*=\s*'PRIMARY KEY'\s+and\s+COLUMNPROPERTY\(\s*object_id\(\s*(@\w+)\s*\)\s*,\s*(@\w+)\s*,\s*'IsIdentity'\s*\)\s*=\s*1$", Opcje);
        static readonly Regex Wstaw = new Regex(@"^INSERT\s+INTO\s+(" + ID + @")\s*\((" + ID + @"(?:\s*,\s*" + ID + @")*)\)\s*VALUES\s*\((.*)\)$", Opcje);
        static readonly Regex Wartosc = new Regex(@"\G\s*(?:(@\w+)|N?'((?:[^']|'')*)'|(NULL)|(-?\d+(?:\.\d+)?))\s*(,|$)", Opcje);
        static readonly Regex Nazwa = new Regex(ID);

        private readonly List<Tablica> FTablice = new List<Tablica>();

        /// <summary>Splits a start file into statements at semicolons outside quoted text.</summary>
        public static IEnumerable<string> Podziel(string aSkrypt)
        {
            return Regex.Matches(aSkrypt, @"(?:'(?:[^']|'')*'|[^;'])+").Cast<Match>().Select(m => m.Value.Trim()).Where(s => s != "");
        }

        /// <summary>Runs one statement; an output parameter's new value is written back to aParametry.</summary>
        public Wynik Wykonaj(string aSql, Dictionary<string, string> aParametry)
        {
            aParametry = aParametry ?? new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string sql = aSql.Trim();
            Match m;
            lock (FTablice)
            {
                if (Tablice.IsMatch(sql))
                    return Zestaw(new[] { "TABLE_NAME" }, FTablice.Select(t => new[] { t.Nazwa }));
                if ((m = Kolumny.Match(sql)).Success)
                {
                    Tablica t = FTablice.FirstOrDefault(x => Rowne(x.Nazwa, Parametr(aParametry, m.Groups[1].Value)));
                    return Zestaw(new[] { "COLUMN_NAME", "DATA_TYPE", "CHARACTER_MAXIMUM_LENGTH" },
                                  t == null ? new string[0][] : t.Kolumny.Select(k => new[] { k.Nazwa, k.Typ, k.Dlugosc }));
                }
                if ((m = Dane.Match(sql)).Success)
                {
                    Tablica t = Znajdz(m.Groups[2].Value);
                    int[] indeksy = Nazwy(m.Groups[1].Value).Select(n => Indeks(t, n)).ToArray();
                    return Zestaw(indeksy.Select(i => t.Kolumny[i].Nazwa), t.Wiersze.Select(w => indeksy.Select(i => w[i]).ToArray()));
                }
                if ((m = IleTablic.Match(sql)).Success)
                {
                    string nazwa = Parametr(aParametry, m.Groups[2].Value);
                    aParametry[m.Groups[1].Value] = FTablice.Count(t => Rowne(t.Nazwa, nazwa)).ToString();
                    return new Wynik { Ile = 1 };
                }
                if ((m = Utworz.Match(sql)).Success)
                    return Utworz_(m);
                if ((m = Identity.Match(sql)).Success)
                {
                    Tablica t = FTablice.FirstOrDefault(x => Rowne(x.Nazwa, Parametr(aParametry, m.Groups[1].Value)));
                    string kolumna = Parametr(aParametry, m.Groups[2].Value);
                    bool identity = t != null && t.Kolumny.Any(k => k.Identity && Rowne(k.Nazwa, kolumna));
                    int ile = identity ? FTablice.Sum(x => x.Kolumny.Count(k => k.KluczGlowny)) : 0;
                    return Zestaw(new[] { "" }, new[] { new[] { ile.ToString() } });
                }
                if ((m = Wstaw.Match(sql)).Success)
                    return Wstaw_(m, aParametry);
            }
            // Any statement outside the seven patterns above fails here, including an INSERT
            // without a column list or a SELECT with WHERE or ORDER BY, which SQL Server would
            // run.
            throw new BladSql("Nieobsługiwane polecenie: " + sql);
        }

        private Wynik Utworz_(Match m)
        {
            string nazwa = Identyfikator(m.Groups[1].Value);
            if (FTablice.Any(t => Rowne(t.Nazwa, nazwa)))
                throw new BladSql("There is already an object named '" + nazwa + "' in the database.");
            Tablica tablica = new Tablica { Nazwa = nazwa };
            string definicje = m.Groups[2].Value;
            int pozycja = 0;
            while (pozycja < definicje.Length)
            {
                Match d = Definicja.Match(definicje, pozycja);
                if (!d.Success || d.Length == 0)
                    throw new BladSql("Incorrect syntax near '" + definicje.Substring(pozycja).Trim() + "'.");
                // Any word is accepted as a type name here, while SQL Server rejects a type it
                // does not know.
                string typ = d.Groups[2].Value.ToLowerInvariant();
                string opcje = d.Groups[4].Value.ToUpperInvariant();
                // Only char, varchar, nchar and nvarchar get a length in this stub; SQL Server
                // also reports CHARACTER_MAXIMUM_LENGTH for types such as binary, varbinary, text
                // and ntext, where this stub gives null.
                bool znakowy = new[] { "char", "varchar", "nchar", "nvarchar" }.Contains(typ);
                string rozmiar = d.Groups[3].Value.ToLowerInvariant() == "max" ? "-1" : d.Groups[3].Success ? d.Groups[3].Value : "1";
                // NOT NULL and PRIMARY KEY are parsed but never enforced on insert, so NULLs and
                // duplicate keys are stored; SQL Server rejects both.
                tablica.Kolumny.Add(new Kolumna
                {
                    Nazwa = Identyfikator(d.Groups[1].Value),
                    Typ = typ,
                    Dlugosc = znakowy ? rozmiar : null,
                    Identity = opcje.Contains("IDENTITY"),
                    KluczGlowny = opcje.Contains("PRIMARY")
                });
                pozycja = d.Index + d.Length;
            }
            FTablice.Add(tablica);
            return new Wynik();
        }

        private Wynik Wstaw_(Match m, Dictionary<string, string> aParametry)
        {
            Tablica t = Znajdz(m.Groups[1].Value);
            int[] indeksy = Nazwy(m.Groups[2].Value).Select(n => Indeks(t, n)).ToArray();
            Kolumna identity = indeksy.Select(i => t.Kolumny[i]).FirstOrDefault(k => k.Identity);
            if (identity != null)
                throw new BladSql("Cannot insert explicit value for identity column in table '" + t.Nazwa + "' when IDENTITY_INSERT is set to OFF.");
            List<string> wartosci = new List<string>();
            string lista = m.Groups[3].Value;
            for (Match w = Wartosc.Match(lista); w.Success && w.Length > 0; w = Wartosc.Match(lista, w.Index + w.Length))
            {
                if (w.Groups[1].Success)
                    wartosci.Add(Parametr(aParametry, w.Groups[1].Value));
                else if (w.Groups[2].Success)
                    wartosci.Add(w.Groups[2].Value.Replace("''", "'"));
                else
                    wartosci.Add(w.Groups[3].Success ? null : w.Groups[4].Value);
                if (w.Groups[5].Value == "")
                    break;
            }
            if (wartosci.Count != indeksy.Length)
                throw new BladSql("There are fewer or more values than columns in the INSERT statement.");
            string[] wiersz = new string[t.Kolumny.Count];
            // Identity values here start at 1 and step by 1, whatever seed and increment the
            // IDENTITY clause gives; SQL Server uses them.
            for (int i = 0; i < t.Kolumny.Count; i++)
                if (t.Kolumny[i].Identity)
                    wiersz[i] = (++t.Licznik).ToString();
            for (int i = 0; i < indeksy.Length; i++)
                wiersz[indeksy[i]] = wartosci[i];
            t.Wiersze.Add(wiersz);
            return new Wynik { Ile = 1 };
        }

        private static Wynik Zestaw(IEnumerable<string> aKolumny, IEnumerable<string[]> aWiersze)
        {
            Wynik wynik = new Wynik { Kolumny = aKolumny.ToList(), Wiersze = aWiersze.ToList() };
            wynik.Ile = wynik.Wiersze.Count;
            return wynik;
        }

        private Tablica Znajdz(string aIdentyfikator)
        {
            string nazwa = Identyfikator(aIdentyfikator);
            Tablica t = FTablice.FirstOrDefault(x => Rowne(x.Nazwa, nazwa));
            if (t == null)
                throw new BladSql("Invalid object name '" + nazwa + "'.");
            return t;
        }

        private static int Indeks(Tablica aTablica, string aNazwa)
        {
            int i = aTablica.Kolumny.FindIndex(k => Rowne(k.Nazwa, aNazwa));
            if (i < 0)
                throw new BladSql("Invalid column name '" + aNazwa + "'.");
            return i;
        }

        private static IEnumerable<string> Nazwy(string aLista)
        {
            return Nazwa.Matches(aLista).Cast<Match>().Select(n => Identyfikator(n.Value));
        }

        private static string Parametr(Dictionary<string, string> aParametry, string aNazwa)
        {
            string wartosc;
            if (!aParametry.TryGetValue(aNazwa, out wartosc))
                throw new BladSql("Must declare the scalar variable \"" + aNazwa + "\".");
            return wartosc;
        }

        private static string Identyfikator(string aNazwa)
        {
            return aNazwa.StartsWith("[") ? aNazwa.Substring(1, aNazwa.Length - 2).Replace("]]", "]") : aNazwa;
        }

        private static bool Rowne(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}
