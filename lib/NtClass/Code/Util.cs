using System;
using System.Windows.Forms;

namespace NtClass.Code
{
    /// <summary>
    /// Text helpers in the style of Visual FoxPro, the clipboard, and opening an address or folder.
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// FoxPro CHRTRAN: each character of source found in chars is replaced by the character
        /// at the same index in replacement, or deleted when replacement is shorter. With "" as
        /// replacement every character of the set is removed. A null source gives "".
        /// </summary>
        public static string ChrTran(this string source, string chars, string replacement)
        {
            if (string.IsNullOrEmpty(source)) return "";
            if (string.IsNullOrEmpty(chars)) return source;
            if (replacement == null) replacement = "";

            var resultado = new System.Text.StringBuilder(source.Length);
            foreach (char c in source)
            {
                int i = chars.IndexOf(c);
                if (i < 0) resultado.Append(c);
                else if (i < replacement.Length) resultado.Append(replacement[i]);
            }
            return resultado.ToString();
        }

        /// <summary>
        /// FoxPro STREXTRACT: the text between the occurrence-th beginDelim and the next endDelim.
        /// Gives "" when either delimiter is not found or the source is null. With
        /// incluirDelimitadores the delimiters come back with the text.
        /// </summary>
        public static string StrExtract(string source, string beginDelim, string endDelim, int occurrence = 1, bool ignorarCaixa = false, bool incluirDelimitadores = false)
        {
            if (string.IsNullOrEmpty(source) || occurrence < 1) return "";
            beginDelim = beginDelim ?? "";
            endDelim = endDelim ?? "";
            var comparacao = ignorarCaixa ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;

            // An empty start delimiter means "from the start of the text".
            int inicio = 0;
            if (beginDelim.Length > 0)
            {
                inicio = -beginDelim.Length;
                for (int n = 0; n < occurrence; n++)
                {
                    inicio = source.IndexOf(beginDelim, inicio + beginDelim.Length, comparacao);
                    if (inicio < 0) return "";
                }
            }

            int inicioTexto = inicio + beginDelim.Length;
            int fim = endDelim.Length > 0 ? source.IndexOf(endDelim, inicioTexto, comparacao) : source.Length;
            if (fim < 0) return "";

            if (incluirDelimitadores)
                return source.Substring(inicio, fim + endDelim.Length - inicio);
            return source.Substring(inicioTexto, fim - inicioTexto);
        }

        /// <summary>
        /// Puts the text on the clipboard. Empty text is ignored.
        /// </summary>
        public static void CopyToClipboard(string text)
        {
            if (string.IsNullOrEmpty(text)) return;
            Clipboard.SetText(text);
        }

        /// <summary>
        /// Opens a web address, a folder or a file with the desktop's program, as
        /// Process.Start(alvo) does on Windows. Mono 6.8 as installed here throws "Cannot find the
        /// specified file" for an address or a folder instead of handing it to xdg-open, so
        /// elsewhere xdg-open is started directly.
        /// </summary>
        public static void Abrir(string alvo)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                System.Diagnostics.Process.Start(alvo);
            else
            {
                // A file or folder goes with its full path: xdg-open reads "C:/..." as an address.
                if (System.IO.File.Exists(alvo) || System.IO.Directory.Exists(alvo)) alvo = System.IO.Path.GetFullPath(alvo);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdg-open", "\"" + alvo + "\"") { UseShellExecute = false });
            }
        }
    }
}
