namespace ntClass.Code
{
    /// <summary>
    /// Check digits by modulus.
    /// </summary>
    public static class DigitoModulos
    {
        /// <summary>
        /// Modulo-11 check digit as used by the NF-e access key: weights 2 to 9 from the right,
        /// repeating; the digit is 11 minus the remainder, and 0 when the remainder is 0 or 1.
        /// Characters that are not digits are skipped.
        /// </summary>
        public static string Modulo11(string numero)
        {
            int soma = 0;
            int peso = 2;
            for (int i = (numero ?? "").Length - 1; i >= 0; i--)
            {
                char c = numero[i];
                if (c < '0' || c > '9') continue;
                soma += (c - '0') * peso;
                peso = peso == 9 ? 2 : peso + 1;
            }
            int resto = soma % 11;
            return (resto < 2 ? 0 : 11 - resto).ToString();
        }
    }
}
