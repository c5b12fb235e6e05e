/*
 * Builds the PDF documents of receivables: a receipt for one received account and a payment
 * booklet ("carnê") for the installments of one sale. Both read an HTML template from S3 under a
 * key kept in the Metadata settings, fill its bracketed placeholders, render it to a PDF in the
 * temp folder and wrap the file's bytes in an Anexo stamped with the logged-in user and the
 * current time. Only the booklet is uploaded to S3 here; the receipt is returned for the caller to
 * store.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using JalveNor.model;

namespace JalveNor
{
    public static class HelperContaReceber
    {
        public static Anexo GerarRecibo(ContaReceber conta)
        {
            // GetConfig throws when the setting is missing; a missing template object comes back
            // as an empty string, so the placeholders simply find nothing to replace.
            string html = Utils.RetrieveTxtAmazon(Utils.GetConfig("MODELO_GENERICO_ASSINADO"));
            // A fresh Guid per receipt goes both into the printed text ([GUID]) and onto the
            // Anexo, tying the paper copy to its stored record.
            Guid guid = Guid.NewGuid();
            // A sale's account reads e.g. "venda 123 - <package title>"; any other account uses
            // its free-text Referencia.
            string referente = conta.Venda != null ? "venda " + conta.Venda.Cod + " - " + conta.TituloPacote : conta.Referencia;
            // ToString("N2") follows the current culture, not Brasil. END_CIDADE is optional: when
            // it is absent the null joins as an empty string and the last line starts with the
            // comma.
            string redacao = "Recebemos de " + conta.NomeCliente + " a importância de R$ " + conta.ValorRecebido.ToString("N2")
                + " (" + Utils.EscreverValorPorExtenso(conta.ValorRecebido) + ") referente a " + referente
                + ", pagamento realizado em " + conta.FormaPagamento + ".<br><br>"
                + Utils.GetConfig("END_CIDADE", false) + ", " + conta.DataPagamento.ToString("dd/MM/yyyy") + ".";
            html = html.Replace("[TITULO]", "RECIBO").Replace("[REDACAO]", redacao).Replace("[GUID]", guid.ToString());
            // The name depends only on the account Id, so generating again overwrites the earlier
            // temp file.
            string nome = "Recibo_" + conta.Id.ToString() + ".pdf";
            string caminho = Utils.GeneratePdfFromHtml(html, Path.Combine(Path.GetTempPath(), nome));
            return new Anexo()
            {
                Guid = guid,
                Key = nome,
                Dados = File.ReadAllBytes(caminho),
                LocalFile = caminho,
                UserAssinatura = Utils.UsuarioLogado,
                DataAssinatura = DateTime.Now
            };
        }

        /// <summary>
        /// The list must not be empty (First throws) and its first account must have its Venda
        /// loaded; the sale is taken from that account alone.
        /// </summary>
        public static Anexo GerarCarne(List<ContaReceber> contas)
        {
            Venda venda = contas.First().Venda;
            // Cancelled and courtesy accounts are left out and the rest are numbered by due date:
            // four accounts with one cancelled print as 1/3, 2/3 and 3/3.
            var parcelas = contas.Where(c => !c.Cancelada && !c.Cortesia).OrderBy(c => c.DataVencimento).ToList();
            string titulo = "Carnê da venda " + venda.Cod + " - " + venda.NomeCliente + " - " + venda.TituloPacote;
            string html = Utils.RetrieveTxtAmazon(Utils.GetConfig("MODELO_LISTA"));
            html = html.Replace("[TITULO]", titulo);
            html = html.Replace("[BEFORE]", "<h2>" + titulo + "</h2>");
            html = html.Replace("[HEAD]", "<tr><th>Parcela</th><th>Vencimento</th><th>Valor</th><th>Forma de pagamento</th></tr>");
            string body = "";
            for (int i = 0; i < parcelas.Count; i++)
            {
                body += $"<tr><td>{i + 1}/{parcelas.Count}</td><td>{parcelas[i].Vencimento}</td><td>{parcelas[i].ValorCobradoDinheiro}</td><td>{parcelas[i].FormaPagamento}</td></tr>";
            }
            html = html.Replace("[BODY]", body);
            // The total sums ValorCobrado of the listed installments in pt-BR currency, e.g. three
            // of 100 give "R$ 300,00".
            html = html.Replace("[AFTER]", "<p>Total " + Utils.FormatarMoeda(parcelas.Sum(c => c.ValorCobrado)) + "</p>");
            string nome = "Carne_" + venda.Id.ToString() + ".pdf";
            string caminho = Utils.GeneratePdfFromHtml(html, Path.Combine(Path.GetTempPath(), nome));
            Anexo pdf = new Anexo()
            {
                Guid = venda.Guid,
                Key = nome,
                Dados = File.ReadAllBytes(caminho),
                LocalFile = caminho,
                UserAssinatura = Utils.UsuarioLogado,
                DataAssinatura = DateTime.Now
            };
            // The key depends only on the sale Id, so a new booklet for the same sale replaces the
            // stored object.
            Utils.SaveFileAmazon(pdf);
            return pdf;
        }
    }
}
