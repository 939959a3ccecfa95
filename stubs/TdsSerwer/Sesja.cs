// One client connection of the stand-in: reads TDS messages and answers them with the tokens
// that SqlClient expects (PRELOGIN, LOGIN7, SQL batch, RPC sp_executesql, attention).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace TdsSerwer
{
    class Sesja
    {
        static readonly byte[] Kolacja = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        private readonly Stream FStrumien;
        private readonly Baza FBaza;

        public Sesja(Stream aStrumien, Baza aBaza)
        {
            FStrumien = aStrumien;
            FBaza = aBaza;
        }

        public void Obsluz()
        {
            try
            {
                byte typ;
                byte[] dane;
                while ((dane = Czytaj(out typ)) != null)
                {
                    if (typ == 0x12)
                        Wyslij(new byte[] { 0x00, 0, 26, 0, 6, 0x01, 0, 32, 0, 1, 0x02, 0, 33, 0, 1, 0x03, 0, 34, 0, 0, 0x04, 0, 34, 0, 1, 0xFF,
                                            15, 0, 0x07, 0xD0, 0, 0, 0x02, 0x00, 0x00 });
                    else if (typ == 0x10)
                        Wyslij(Logowanie());
                    else if (typ == 0x01)
                        Wyslij(Wsad(dane));
                    else if (typ == 0x03)
                        Wyslij(Procedura(dane));
                    else if (typ == 0x06)
                        Wyslij(Koniec(0xFD, 0x20, 0));
                    else
                        return;
                }
            }
            catch (IOException) { }
            finally { FStrumien.Close(); }
        }

        private byte[] Czytaj(out byte aTyp)
        {
            MemoryStream komunikat = new MemoryStream();
            byte[] naglowek = new byte[8];
            aTyp = 0;
            do
            {
                if (!CzytajDokladnie(naglowek))
                    return null;
                aTyp = naglowek[0];
                byte[] tresc = new byte[(naglowek[2] << 8 | naglowek[3]) - 8];
                if (!CzytajDokladnie(tresc))
                    return null;
                komunikat.Write(tresc, 0, tresc.Length);
            } while ((naglowek[1] & 0x01) == 0);
            return komunikat.ToArray();
        }

        private bool CzytajDokladnie(byte[] aBufor)
        {
            for (int i = 0, n; i < aBufor.Length; i += n)
                if ((n = FStrumien.Read(aBufor, i, aBufor.Length - i)) == 0)
                    return false;
            return true;
        }

        private void Wyslij(byte[] aDane)
        {
            const int Tresc = 4088;
            byte numer = 1;
            for (int i = 0; i == 0 || i < aDane.Length; i += Tresc)
            {
                int dlugosc = Math.Min(Tresc, aDane.Length - i);
                bool ostatni = i + Tresc >= aDane.Length;
                byte[] pakiet = new byte[8 + dlugosc];
                pakiet[0] = 0x04;
                pakiet[1] = (byte)(ostatni ? 0x01 : 0x00);
                pakiet[2] = (byte)(pakiet.Length >> 8);
                pakiet[3] = (byte)pakiet.Length;
                pakiet[6] = numer++;
                Array.Copy(aDane, i, pakiet, 8, dlugosc);
                FStrumien.Write(pakiet, 0, pakiet.Length);
            }
            FStrumien.Flush();
        }

        /// <summary>
        /// Any login is answered with success without looking at the user name or password, unlike
        /// SQL Server, which refuses a wrong password.
        /// </summary>
        private static byte[] Logowanie()
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            w.Write(new byte[] { 0xE3, 8, 0, 7, 5 });
            w.Write(Kolacja);
            w.Write((byte)0);
            byte[] nazwa = Encoding.Unicode.GetBytes("TdsSerwer");
            w.Write((byte)0xAD);
            w.Write((ushort)(10 + nazwa.Length));
            w.Write(new byte[] { 1, 0x74, 0x00, 0x00, 0x04, (byte)(nazwa.Length / 2) });
            w.Write(nazwa);
            w.Write(new byte[] { 1, 0, 0, 0 });
            w.Write(Koniec(0xFD, 0, 0));
            return ms.ToArray();
        }

        private byte[] Wsad(byte[] aDane)
        {
            int naglowki = BitConverter.ToInt32(aDane, 0);
            // The whole batch text is handed to Baza as a single statement and is not split into
            // separate statements as SQL Server would split it.
            string sql = Encoding.Unicode.GetString(aDane, naglowki, aDane.Length - naglowki);
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            Wykonaj(w, sql, null, 0xFD);
            return ms.ToArray();
        }

        /// <summary>
        /// sp_executesql: the statement, its parameter declarations, then the parameters, of which
        /// the output ones are sent back in RETURNVALUE tokens.
        /// </summary>
        private byte[] Procedura(byte[] aDane)
        {
            int p = BitConverter.ToInt32(aDane, 0);
            int nazwaProcedury = BitConverter.ToUInt16(aDane, p);
            // The procedure's name or number is skipped, and every RPC call is run as
            // sp_executesql, whatever procedure the client names.
            p += 2 + (nazwaProcedury == 0xFFFF ? 2 : nazwaProcedury * 2) + 2;
            List<string> nazwy = new List<string>();
            List<string> wartosci = new List<string>();
            List<bool> wyjsciowe = new List<bool>();
            while (p < aDane.Length)
            {
                int dlugoscNazwy = aDane[p++];
                nazwy.Add(Encoding.Unicode.GetString(aDane, p, dlugoscNazwy * 2));
                p += dlugoscNazwy * 2;
                wyjsciowe.Add((aDane[p++] & 0x01) != 0);
                wartosci.Add(Wartosc(aDane, ref p));
            }
            Dictionary<string, string> parametry = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 2; i < nazwy.Count; i++)
                parametry[nazwy[i]] = wartosci[i];
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            if (Wykonaj(w, wartosci[0], parametry, 0xFF))
            {
                w.Write((byte)0x79);
                w.Write(0);
                for (int i = 2; i < nazwy.Count; i++)
                    if (wyjsciowe[i])
                    {
                        // Output parameters always go back as 4-byte integers, and int.Parse
                        // throws for a value that is not a whole number; SQL Server returns each
                        // in its declared type.
                        w.Write((byte)0xAC);
                        w.Write((ushort)i);
                        w.Write((byte)nazwy[i].Length);
                        w.Write(Encoding.Unicode.GetBytes(nazwy[i]));
                        w.Write(new byte[] { 1, 0, 0, 0, 0, 0, 0, 0x26, 4 });
                        string wartosc = parametry[nazwy[i]];
                        w.Write((byte)(wartosc == null ? 0 : 4));
                        if (wartosc != null)
                            w.Write(int.Parse(wartosc));
                    }
                w.Write(Koniec(0xFE, 0, 0));
            }
            return ms.ToArray();
        }

        /// <summary>
        /// Only three parameter types are read; any other raises IOException, which ends the
        /// session, whereas SQL Server accepts every TDS type.
        /// </summary>
        private static string Wartosc(byte[] aDane, ref int p)
        {
            byte typ = aDane[p++];
            int dlugosc;
            if (typ == 0xE7)
            {
                p += 2 + 5;
                dlugosc = BitConverter.ToUInt16(aDane, p);
                p += 2;
                if (dlugosc == 0xFFFF)
                    return null;
            }
            else if (typ == 0x63)
            {
                p += 4 + 5;
                dlugosc = BitConverter.ToInt32(aDane, p);
                p += 4;
                if (dlugosc < 0)
                    return null;
            }
            else if (typ == 0x26)
            {
                p++;
                dlugosc = aDane[p++];
                p += dlugosc;
                return dlugosc == 0 ? null : BitConverter.ToInt32(aDane, p - 4).ToString();
            }
            else
                throw new IOException("Nieobsługiwany typ parametru 0x" + typ.ToString("X2"));
            p += dlugosc;
            return Encoding.Unicode.GetString(aDane, p - dlugosc, dlugosc);
        }

        /// <summary>Writes the result set or the error of one statement; false after an error.</summary>
        private bool Wykonaj(BinaryWriter w, string aSql, Dictionary<string, string> aParametry, byte aKoniec)
        {
            Wynik wynik;
            try
            {
                wynik = FBaza.Wykonaj(aSql, aParametry);
            }
            catch (BladSql blad)
            {
                MemoryStream ms = new MemoryStream();
                BinaryWriter b = new BinaryWriter(ms);
                // Every error goes out with the same fixed number, state and severity, unlike SQL
                // Server, which gives each kind of error its own number.
                b.Write(50000);
                b.Write(new byte[] { 1, 16 });
                b.Write((ushort)blad.Message.Length);
                b.Write(Encoding.Unicode.GetBytes(blad.Message));
                b.Write((byte)0);
                b.Write((byte)0);
                b.Write(1);
                w.Write((byte)0xAA);
                w.Write((ushort)ms.Length);
                w.Write(ms.ToArray());
                w.Write(Koniec(aKoniec == 0xFF ? (byte)0xFE : aKoniec, 0x02, 0));
                return false;
            }
            if (wynik.Kolumny != null)
            {
                w.Write((byte)0x81);
                w.Write((ushort)wynik.Kolumny.Count);
                foreach (string kolumna in wynik.Kolumny)
                {
                    // Every column is described the same way whatever its declared type, and every
                    // value is sent as Unicode text, whereas SQL Server sends each column in its
                    // own type.
                    w.Write(new byte[] { 0, 0, 0, 0, 0x09, 0x00, 0xE7, 0x40, 0x1F });
                    w.Write(Kolacja);
                    w.Write((byte)kolumna.Length);
                    w.Write(Encoding.Unicode.GetBytes(kolumna));
                }
                foreach (string[] wiersz in wynik.Wiersze)
                {
                    w.Write((byte)0xD1);
                    foreach (string wartosc in wiersz)
                    {
                        byte[] bajty = wartosc == null ? null : Encoding.Unicode.GetBytes(wartosc);
                        w.Write((ushort)(bajty == null ? 0xFFFF : bajty.Length));
                        if (bajty != null)
                            w.Write(bajty);
                    }
                }
            }
            w.Write(Koniec(aKoniec, 0x10, wynik.Ile));
            return true;
        }

        private static byte[] Koniec(byte aToken, ushort aStatus, long aIle)
        {
            byte[] token = new byte[13];
            token[0] = aToken;
            BitConverter.GetBytes(aStatus).CopyTo(token, 1);
            BitConverter.GetBytes(aIle).CopyTo(token, 5);
            return token;
        }
    }
}
