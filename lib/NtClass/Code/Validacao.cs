namespace NtClass.Code
{
    /// <summary>
    /// Check-digit validation of CPF and CNPJ. Both take the document without punctuation and
    /// with its full length (11 and 14 characters); shorter input is not padded here.
    /// </summary>
    public static class Validacao
    {
        public static bool IsCpf(string cpf)
        {
            return SoDigitos(cpf, 11) && cpf[9] == DigitoCpfCnpj(cpf, 9, 10) && cpf[10] == DigitoCpfCnpj(cpf, 10, 11);
        }

        public static bool IsCnpj(string cnpj)
        {
            return SoDigitos(cnpj, 14) && cnpj[12] == DigitoCpfCnpj(cnpj, 12, 9) && cnpj[13] == DigitoCpfCnpj(cnpj, 13, 9);
        }

        /// <summary>
        /// Only digits, in the given length, and not all the same: repeated digits (000.000.000-00,
        /// 111...) pass the arithmetic but are not valid documents.
        /// </summary>
        private static bool SoDigitos(string documento, int tamanho)
        {
            if (documento == null || documento.Length != tamanho) return false;
            foreach (char c in documento)
                if (c < '0' || c > '9') return false;
            return documento.Trim(documento[0]).Length > 0;
        }

        /// <summary>
        /// Modulo-11 digit of the first n characters. The weights run 2, 3, ... from the right
        /// up to pesoMaximo and then start again at 2 (CPF: up to 10 and 11, no restart; CNPJ:
        /// up to 9). A remainder below 2 gives '0'.
        /// </summary>
        private static char DigitoCpfCnpj(string documento, int n, int pesoMaximo)
        {
            int soma = 0;
            int peso = 2;
            for (int i = n - 1; i >= 0; i--)
            {
                soma += (documento[i] - '0') * peso;
                peso = peso == pesoMaximo ? 2 : peso + 1;
            }
            int resto = soma % 11;
            return resto < 2 ? '0' : (char)('0' + 11 - resto);
        }
    }
}
