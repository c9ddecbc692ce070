namespace JetLojaDAL.Orcamento
{
    // placeholder, completed by the quote work
    public class BaseOrcamento
    {
    }
}
