namespace nvGlobal
{
    /// <summary>
    /// Tipos de forma de pagamento (valores do tPag da SEFAZ, comparados com TipoFormaPagamento).
    /// VoucherDiverso = 90 ("sem pagamento"): um pagamento desse tipo não é pagamento de fato e
    /// marca a venda com &lt;nPgo&gt;, como os CFOP 5929/6929.
    /// </summary>
    public enum formaPgto
    {
        dinheiro = 1,
        VoucherDiverso = 90,
        outros = 99
    }
}
