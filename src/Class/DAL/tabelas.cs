/*
 * Converts a two-letter federative unit abbreviation into a fixed numeric code through one static
 * lookup. Matching ignores case, and any unknown abbreviation returns -1.
 */
using System;

namespace FennoTra.Class.DAL
{
    /// <summary>
    /// Holds only static members, so callers use it without creating an instance.
    /// </summary>
    public class tabelas
    {
        /// <summary>
        /// [ufCons] Unidade da Federação do Requerente da Consulta
        /// </summary>
        /// <param name="UF"></param>
        /// <returns></returns>
        public static int CódigoUF(string UF)
        {
            // Each branch upper-cases the input before comparing, so "sp" and "Sp" both reach the
            // "SP" branch and return 35. Surrounding spaces are not trimmed, so " SP" and an empty
            // string fall through to -1. A null argument throws NullReferenceException at this
            // first ToUpper call. The codes are not contiguous (35 follows 33, and 50 follows 43),
            // so callers cannot derive them by arithmetic.
            if (UF.ToUpper() == "RO")
                return 11;
            else if (UF.ToUpper() == "AC")
                return 12;
            else if (UF.ToUpper() == "AM")
                return 13;
            else if (UF.ToUpper() == "RR")
                return 14;
            else if (UF.ToUpper() == "PA")
                return 15;
            else if (UF.ToUpper() == "AP")
                return 16;
            else if (UF.ToUpper() == "TO")
                return 17;
            else if (UF.ToUpper() == "MA")
                return 21;
            else if (UF.ToUpper() == "PI")
                return 22;
            else if (UF.ToUpper() == "CE")
                return 23;
            else if (UF.ToUpper() == "RN")
                return 24;
            else if (UF.ToUpper() == "PB")
                return 25;
            else if (UF.ToUpper() == "PE")
                return 26;
            else if (UF.ToUpper() == "AL")
                return 27;
            else if (UF.ToUpper() == "SE")
                return 28;
            else if (UF.ToUpper() == "BA")
                return 29;
            else if (UF.ToUpper() == "MG")
                return 31;
            else if (UF.ToUpper() == "ES")
                return 32;
            else if (UF.ToUpper() == "RJ")
                return 33;
            else if (UF.ToUpper() == "SP")
                return 35;
            else if (UF.ToUpper() == "PR")
                return 41;
            else if (UF.ToUpper() == "SC")
                return 42;
            else if (UF.ToUpper() == "RS")
                return 43;
            else if (UF.ToUpper() == "MS")
                return 50;
            else if (UF.ToUpper() == "MT")
                return 51;
            else if (UF.ToUpper() == "GO")
                return 52;
            else if (UF.ToUpper() == "DF")
                return 53;
            else
                return -1;
        }
    }
}
