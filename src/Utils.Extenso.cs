using Humanizer;

namespace JalveNor
{
    public static partial class Utils
    {
        // Brazilian words for an amount of money, e.g. "cento e vinte reais e cinco centavos".
        public static string EscreverValorPorExtenso(decimal valor)
        {
            long reais = (long)Math.Truncate(valor);
            int centavos = (int)Math.Round((valor - reais) * 100);
            var partes = new List<string>();
            if (reais > 0)
                partes.Add(reais.ToWords(Brasil) + (reais % 1000000 == 0 ? " de" : "") + (reais == 1 ? " real" : " reais"));
            if (centavos > 0)
                partes.Add(centavos.ToWords(Brasil) + (centavos == 1 ? " centavo" : " centavos"));
            return partes.Count == 0 ? "zero reais" : string.Join(" e ", partes);
        }
    }
}
