/*
 * Builds the documents of a Venda: the contract, the LGPD term, the cancellation protocol, the
 * voucher and the sales order. Each generator fetches a template through Utils and fills its
 * placeholders from the sale and the sale's client, package, passengers, rooms, extras and
 * receivables. The contract and LGPD generators only write a local PDF and return its name.
 * GerarContratoCompleto merges those two with the package's programme PDF. The complete contract,
 * the voucher and the order upload their result with Utils.SaveFileAmazon and return an Anexo
 * holding its bytes, while the cancellation protocol fills a Word template and returns it without
 * uploading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JalveNor.model;
using JalveNor.tools;
using JalveNor.reporter;

namespace JalveNor
{
    public static class HelperVenda
    {
        /// <summary>
        /// Runs both local generators, then downloads the package programme by
        /// Pacote.ProgramacaoPDF.Key, so the package must have that attachment. It merges the three
        /// files and returns an Anexo keyed by the merged name, carrying the sale's Guid and
        /// stamped with the logged-in user and the current time.
        /// </summary>
        public static Anexo GerarContratoCompleto(Venda entidade)
        {
            // These two values are the bare file names the local generators return, and they are
            // passed to the merge as they are.
            string contrato = HelperVenda.GerarSomenteContratoLocal(entidade);
            string lgpd = HelperVenda.GerarSomenteLGPDLocal(entidade);
             byte[] programacaobytes = Utils.RetrieveFileAmazon(entidade.Pacote.ProgramacaoPDF.Key);
            string programacao = "Programacao_" + entidade.Id.ToString() + ".pdf";
            // The programme name is replaced by whatever SaveLocalFile returns, so the merge
            // receives that value rather than the name built just above.
            programacao = Utils.SaveLocalFile(programacaobytes, programacao);
            string nome = "ContratoCompleto_" + entidade.Id.ToString() + ".pdf";
            // Files are handed to the merge in this order: contract, programme, LGPD term.
            List<string> listapdfs = new List<string>()
            { contrato, programacao , lgpd };
            // Key keeps the plain name, while Dados and LocalFile come from the path the merge
            // returns.
            string caminho = Utils.MesclarPDFs(listapdfs, nome);
            Anexo a = new Anexo()
            {
                Guid = entidade.Guid,
                Key = nome,
                Dados = System.IO.File.ReadAllBytes(caminho),
                LocalFile = caminho,
                UserAssinatura = Utils.UsuarioLogado,
                DataAssinatura = DateTime.Now
            };
            // The upload happens before returning, so if it throws the caller gets no Anexo even
            // though the merged file already exists locally.
            Utils.SaveFileAmazon(a);
            return a;
        }

        /// <summary>
        /// Picks the contract template whose Titulo equals the package's ModeloContrato; First
        /// throws InvalidOperationException when no template matches. Each Replace substitutes
        /// every occurrence of its placeholder, and the filled HTML is rendered to a local PDF.
        /// </summary>
        public static string GerarSomenteContratoLocal(Venda entidade)
        {
            string html = Utils.RetrieveTxtAmazon(Utils.GetModelosContrato().Where(e => e.Titulo == entidade.Pacote.ModeloContrato).First().Arquivo);
            html = html.Replace("[NRO]", entidade.Cod);
            html = html.Replace("[NOMECLIENTE]", entidade.NomeCliente);
            html = html.Replace("[CPF]", entidade.Cliente.CPF);
            // Address is street, number, complement and district, e.g. "Rua A, 10 apto 2 Centro";
            // an empty complement leaves a double space.
            string endereco = entidade.Cliente.Endereco + ", " + entidade.Cliente.Numero + " " + entidade.Cliente.Complemento + " " + entidade.Cliente.Bairro;
            html = html.Replace("[ENDERECOCOMPLETOCLIENTE]", endereco);
            html = html.Replace("[CIDADECLIENTE]", entidade.Cliente.Cidade);
            html = html.Replace("[UFCLIENTE]", entidade.Cliente.Estado);
            // One table row per Passagem with name, birth date and main document; with no
            // passengers the placeholder becomes empty.
            string pax = "";
            foreach (Passagem p in entidade.Passagens)
            {
                pax = pax + $@"<tr><td>{p.NomePassageiro}</td><td>{p.Passageiro.DataNascimento.ToString("dd/MM/yyyy")}</td><td>{p.DocumentoPrincipalPassageiro}</td></tr>";
            }
            html = html.Replace("[PASSAGEIROS]", pax);
            html = html.Replace("[CIDADEPARTIDA]", entidade.Pacote.CidadePartida);
            html = html.Replace("[UFPARTIDA]", entidade.Pacote.UfPartida);
            html = html.Replace("[CIDADEDESTINO]", entidade.Pacote.CidadeDestino);
            html = html.Replace("[UFDESTINO]", entidade.Pacote.UfDestino);
            html = html.Replace("[DATASAIDA]", entidade.Pacote.DataPartida.ToString("dd/MM/yyyy"));
            html = html.Replace("[LOCALEMBARQUE]", entidade.LocalEmbarquePassageiros.Local);
            if (entidade.LocalEmbarquePassageiros.DataHora != null)
                html = html.Replace("[HORAEMBARQUE]", entidade.LocalEmbarquePassageiros.DataHora.Value.ToString("dd/MM/yyyy HH:mm"));
            else//programações à receber as vezes são sem horário de embarque definido.
                html = html.Replace("[HORAEMBARQUE]", "Horário não especificado");
            html = html.Replace("[DATARETORNO]", entidade.Pacote.DataRetorno.ToString("dd/MM/yyyy"));
            // Adds one row per QuartoPax of each passenger and skips passengers whose Quartos is
            // null or empty. Only when no passenger has any room is a single five-column message
            // row used.
            string pq = "";
            foreach (Passagem p in entidade.Passagens)
            {
                if (p.Quartos != null && p.Quartos.Count() > 0)
                {
                    foreach (QuartoPax q in p.Quartos)
                    {
                        string tipo = q.Quarto.TipoQuarto.Titulo;
                        pq = pq + $@"<tr><td>{p.NomePassageiro}</td><td>{q.Quarto.Acomodacao.Titulo}</td><td>{tipo}</td><td>{q.Quarto.Acomodacao.DataEntrada.ToString("dd/MM/yyyy")}</td><td>{q.Quarto.Acomodacao.DataSaida.ToString("dd/MM/yyyy")}</td></tr>";
                    }
                }
            }
            if (pq == "") pq = "<tr><td colspan='5'>Não há hospedagem prevista para esta viagem.</td></tr>";
            html = html.Replace("[ACOMODACOES]", pq);
            string extra = "";
            // ExtrasVenda is enumerated directly, so it must not be null here; with no extras a
            // two-column message row is used instead.
            foreach (VendaExtra ve in entidade.ExtrasVenda)
            {
                extra = extra + $"<tr><td>{ve.Extra.Titulo}</td><td>{ve.Extra.Descricao}</td></tr>";
            }
            if (extra == "") extra = "<tr><td colspan='2'>Nenhum extra contratado.</td></tr>";
            html = html.Replace("[EXTRAS]", extra);
            html = html.Replace("[VALORTOTALVENDA]", Utils.FormatarMoeda(entidade.PrecoTotal));
            html = html.Replace("[VALORTOTALVENDAEXTENSO]", Utils.EscreverValorPorExtenso(entidade.PrecoTotal));
            // Payment cells interpolate ValorCobradoDinheiro and Vencimento with their own
            // ToString, so their format follows those types and the current culture. No fallback
            // row is written when there are no receivables.
            string contas = "";
            foreach (ContaReceber cr in entidade.ContasReceber)
            {
                contas = contas + $"<tr><td>{cr.FormaPagamento}</td><td>{cr.Referencia}</td><td>{cr.ValorCobradoDinheiro}</td><td>{cr.Vencimento}</td></tr>";
            }
            html = html.Replace("[PAGAMENTOS]", contas);
            // The signing date comes from today, not from DataVenda; the day is padded to two
            // digits, so 5 becomes "05".
            html = html.Replace("[DIA]", DateTime.Today.Day.ToString("D2"));
            html = html.Replace("[MES]", Utils.NomeMes(DateTime.Today.Month));
            html = html.Replace("[ANO]", DateTime.Today.Year.ToString());
            html = html.Replace("[GUID]", entidade.Guid.ToString());
            // Only the file name is returned; GeneratePdfFromHtml's own return value is not used.
            string nome = "Contrato_" + entidade.Id.ToString() + ".pdf";
            Utils.GeneratePdfFromHtml(html, nome);
            return nome;
        }

        /// <summary>
        /// Follows the same placeholder sequence as the contract, but the template key comes from
        /// the MODELO_LGPD setting, the output is named Lgpd_, and the rooms section is built
        /// differently.
        /// </summary>
        public static string GerarSomenteLGPDLocal(Venda entidade)
        {
            string html = Utils.RetrieveTxtAmazon(Utils.GetConfig("MODELO_LGPD"));
            html = html.Replace("[NRO]", entidade.Cod);
            html = html.Replace("[NOMECLIENTE]", entidade.NomeCliente);
            html = html.Replace("[CPF]", entidade.Cliente.CPF);
            string endereco = entidade.Cliente.Endereco + ", " + entidade.Cliente.Numero + " " + entidade.Cliente.Complemento + " " + entidade.Cliente.Bairro;
            html = html.Replace("[ENDERECOCOMPLETOCLIENTE]", endereco);
            html = html.Replace("[CIDADECLIENTE]", entidade.Cliente.Cidade);
            html = html.Replace("[UFCLIENTE]", entidade.Cliente.Estado);
            string pax = "";
            foreach (Passagem p in entidade.Passagens)
            {
                pax = pax + $@"<tr><td>{p.NomePassageiro}</td><td>{p.Passageiro.DataNascimento.ToString("dd/MM/yyyy")}</td><td>{p.DocumentoPrincipalPassageiro}</td></tr>";
            }
            html = html.Replace("[PASSAGEIROS]", pax);
            html = html.Replace("[CIDADEPARTIDA]", entidade.Pacote.CidadePartida);
            html = html.Replace("[UFPARTIDA]", entidade.Pacote.UfPartida);
            html = html.Replace("[CIDADEDESTINO]", entidade.Pacote.CidadeDestino);
            html = html.Replace("[UFDESTINO]", entidade.Pacote.UfDestino);
            html = html.Replace("[DATASAIDA]", entidade.Pacote.DataPartida.ToString("dd/MM/yyyy"));
            html = html.Replace("[LOCALEMBARQUE]", entidade.LocalEmbarquePassageiros.Local);
            if (entidade.LocalEmbarquePassageiros.DataHora != null)
                html = html.Replace("[HORAEMBARQUE]", entidade.LocalEmbarquePassageiros.DataHora.Value.ToString("dd/MM/yyyy HH:mm"));
            else//programações à receber as vezes são sem horário de embarque definido.
                html = html.Replace("[HORAEMBARQUE]", "Horário não especificado");
            html = html.Replace("[DATARETORNO]", entidade.Pacote.DataRetorno.ToString("dd/MM/yyyy"));
            string pq = "";
            // Unlike the contract, a message row is appended for each passenger without rooms.
            // Example: passenger A with two rooms and passenger B with none gives three rows, one
            // of them the message. With no passengers the placeholder becomes empty.
            foreach (Passagem p in entidade.Passagens)
            {
                if (p.Quartos != null && p.Quartos.Count() > 0)
                {
                    foreach (QuartoPax q in p.Quartos)
                    {
                        string tipo = q.Quarto.TipoQuarto.Titulo;
                        pq = pq + $@"<tr><td>{p.NomePassageiro}</td><td>{q.Quarto.Acomodacao.Titulo}</td><td>{tipo}</td><td>{q.Quarto.Acomodacao.DataEntrada.ToString("dd/MM/yyyy")}</td><td>{q.Quarto.Acomodacao.DataSaida.ToString("dd/MM/yyyy")}</td></tr>";
                    }
                }
                else
                {
                    pq = pq + "<tr><td colspan='5'>Não há acomodações previstas para esta viagem.</td></tr>";
                }
            }
            html = html.Replace("[ACOMODACOES]", pq);
            string extra = "";
            foreach (VendaExtra ve in entidade.ExtrasVenda)
            {
                extra = extra + $"<tr><td>{ve.Extra.Titulo}</td><td>{ve.Extra.Descricao}</td></tr>";
            }
            if (extra == "") extra = "<tr><td colspan='2'>Nenhum extra contratado.</td></tr>";
            html = html.Replace("[EXTRAS]", extra);
            html = html.Replace("[VALORTOTALVENDA]", Utils.FormatarMoeda(entidade.PrecoTotal));
            html = html.Replace("[VALORTOTALVENDAEXTENSO]", Utils.EscreverValorPorExtenso(entidade.PrecoTotal));
            string contas = "";
            foreach (ContaReceber cr in entidade.ContasReceber)
            {
                contas = contas + $"<tr><td>{cr.FormaPagamento}</td><td>{cr.Referencia}</td><td>{cr.ValorCobradoDinheiro}</td><td>{cr.Vencimento}</td></tr>";
            }
            html = html.Replace("[PAGAMENTOS]", contas);
            html = html.Replace("[DIA]", DateTime.Today.Day.ToString("D2"));
            html = html.Replace("[MES]", Utils.NomeMes(DateTime.Today.Month));
            html = html.Replace("[ANO]", DateTime.Today.Year.ToString());

            html = html.Replace("[GUID]", entidade.Guid.ToString());
            string nome = "Lgpd_" + entidade.Id.ToString() + ".pdf";
            Utils.GeneratePdfFromHtml(html, nome);
            return nome;
        }

        /// <summary>
        /// Builds the cancellation protocol from the Word template named by the
        /// MODELO_PROTOCOLO_VENDA_CANCELAMENTO setting. It returns an Anexo with a fresh Guid, the
        /// filled file's path and its bytes, without setting Key or signature fields and without
        /// uploading.
        /// </summary>
        public static Anexo GerarProtocoloCancelamento(Venda entidade)
        {
            // Credit is the received amount of paid, uncancelled receivables, and the cancelled
            // total is the charged amount of unpaid, uncancelled, non-courtesy ones. Example: paid
            // 100, unpaid 200 and an unpaid courtesy of 50 give credit 100 and cancelled 200.
            decimal valorCredito = entidade.ContasReceber.Where(cr => cr.Cancelada == false && cr.Paga == true).Sum(cr => cr.ValorRecebido);
            decimal valorCancelado = entidade.ContasReceber.Where(cr => cr.Cortesia == false && cr.Cancelada == false && cr.Paga == false).Sum(cr => cr.ValorCobrado);
            string acomodacoes = "";
            string poltronas = "";
            foreach (var px in entidade.Passagens)
            {
                //por enquanto existe a limitação de apenas 1 poltrona por PAX
                poltronas = poltronas + px.NumeroPoltrona + ", ";
                // Quartos is enumerated without a null check, so every passenger needs a non-null
                // room collection here.
                foreach (var q in px.Quartos)
                {
                    acomodacoes = acomodacoes + q.Quarto.Acomodacao.Titulo + " " + q.Quarto.Numero + ", ";
                }
            }
            // Removes the trailing ", " and ends with a period, e.g. "12, 13, " becomes "12, 13.";
            // with no passengers the text stays empty.
            if (poltronas.Length > 0)
            {
                poltronas = poltronas.Substring(0, poltronas.Length - 2);
                poltronas += ".";
            }
            if (acomodacoes.Length > 0)
            {
                acomodacoes = acomodacoes.Substring(0, acomodacoes.Length - 2);
                acomodacoes += ".";
            }
            string contas = "";
            // Each sentence appears only when its amount is positive. ValeCancelamento is
            // dereferenced only when there is credit, so it must be set whenever paid receivables
            // exist.
            if (valorCancelado > 0)
                contas = contas + "Um total de " + Utils.FormatarMoeda(valorCancelado) + " a receber foram cancelados. ";
            if (valorCredito > 0)
                contas = contas + "Foi gerado o vale número " + entidade.ValeCancelamento.Id.ToString() + " referente a " + Utils.FormatarMoeda(valorCredito) + " já recebidos.";

            Anexo pdf = new Anexo();
            // This Guid is new and differs from the sale's Guid; it is also written into the
            // <GUID> field of the document.
            pdf.Guid = Guid.NewGuid();
            byte[] templateBytes = Utils.RetrieveFileAmazon(Utils.GetConfig("MODELO_PROTOCOLO_VENDA_CANCELAMENTO"));
            // The template is always saved to the same file name in the temp folder, so each call
            // overwrites the previous copy.
            string templatePath = System.IO.Path.Combine(new string[] { System.IO.Path.GetTempPath() + "protocolo_cancelamento.docx" });
            Utils.SaveLocalFile(templateBytes, templatePath);
            // Keys keep their angle brackets because they are the literal markers searched for in
            // the template. Dictionary.Add throws on a repeated key, so each marker can be added
            // only once.
            Dictionary<string, string> valores = new Dictionary<string, string> {
                { "<NUMEROVENDA>", entidade.Cod },
                { "<USER>", Utils.UsuarioLogado.Nome },
                { "<DATACANCELAMENTO>", System.DateTime.Now.ToString("dd/MM/yyyy") },
                { "<HORACANCELAMENTO>", System.DateTime.Now.ToString("HH:mm") },
                { "<CONTAS>", contas },
                { "<TITULOPACOTE>", entidade.TituloPacote },
                { "<NOMECONTRATANTE>", entidade.NomeCliente },
            };
            var passageiros = string.Join(", ", entidade.Passagens.Select(p => p.NomePassageiro));
            valores.Add("<LISTAPASSAGEIROS>", passageiros);
            valores.Add("<ACOMODACOES>", acomodacoes);
            valores.Add("<POLTRONAS>", poltronas);
            valores.Add("<CONTASRECEBER>", Utils.FormatarMoeda(valorCancelado));
            valores.Add("<VALORCREDITO>", Utils.FormatarMoeda(valorCredito));
            valores.Add("<OBS>", "Nada\r\nconsta");
            valores.Add("<GUID>", pdf.Guid.ToString());
            // LocalFile is whatever path GerarDocxPreenchido returns, and Dados is read back from
            // that path.
            pdf.LocalFile = DocTools.GerarDocxPreenchido(templatePath, valores);
            pdf.Dados = System.IO.File.ReadAllBytes(pdf.LocalFile);
            return pdf;
        }

        /// <summary>
        /// Fills the MODELO_VOUCHER HTML template with client, package, boarding and passenger
        /// data. It renders the HTML to a PDF, uploads it and returns an Anexo carrying the sale's
        /// Guid.
        /// </summary>
        public static Anexo GerarVoucher(Venda entidade)
        {
            string html = Utils.RetrieveTxtAmazon(Utils.GetConfig("MODELO_VOUCHER"));
            html = html.Replace("[NRO]", entidade.Cod);
            html = html.Replace("[NOME]", entidade.NomeCliente);
            html = html.Replace("[CPF]", entidade.Cliente.CPF);
            html = html.Replace("[FONE]", entidade.Cliente.FonePrimario);
            html = html.Replace("[EMAIL]", entidade.Cliente.Email);
            string endereco = entidade.Cliente.Endereco + ", " + entidade.Cliente.Numero + " " + entidade.Cliente.Complemento + " " + entidade.Cliente.Bairro;
            html = html.Replace("[ENDERECO]", endereco);
            // City and state are joined with a hyphen, in the form "Cidade-UF"; the same form is
            // used for origin and destination.
            html = html.Replace("[CIDADEUF]", entidade.Cliente.Cidade + "-" + entidade.Cliente.Estado);
            html = html.Replace("[CEP]", entidade.Cliente.CEP);
            html = html.Replace("[VENDEDOR]", entidade.NomeVendedor);
            html = html.Replace("[TITULOPACOTE]", entidade.TituloPacote);
            html = html.Replace("[CIDADEORIGEM]", entidade.Pacote.CidadePartida + "-" + entidade.Pacote.UfPartida);
            html = html.Replace("[DATAPARTIDA]", entidade.Pacote.DataPartida.ToString("dd/MM/yyyy"));
            html = html.Replace("[DATARETORNO]", entidade.Pacote.DataRetorno.ToString("dd/MM/yyyy"));
            html = html.Replace("[CIDADEDESTINO]", entidade.Pacote.CidadeDestino + "-" + entidade.Pacote.UfDestino);
            html = html.Replace("[EMBARQUE]", entidade.LocalEmbarquePassageiros.Detalhes);
            html = html.Replace("[INCLUSO]", entidade.Pacote.Incluso);
            string pax = "";
            foreach (Passagem p in entidade.Passagens)
            {
                // Each passenger row has name, document, fare category text, fare and seat number;
                // Tarifa is interpolated unformatted.
                pax = pax + $@"<tr><td>{p.NomePassageiro}</td><td>{p.DocumentoPrincipalPassageiro}</td><td>{p.TipoTarifa.CategoriaTexto}</td><td>{p.Tarifa}</td><td>{p.NumeroPoltrona}</td></tr>";
            }
            html = html.Replace("[LINHASPAX]", pax);
            // Builds a one-line extras summary, e.g. two extras give "Extras: Passeio, Jantar.";
            // with null or no extras the text is "Nada consta.".
            if (entidade.ExtrasVenda != null && entidade.ExtrasVenda.Count > 0)
            {
                string ex = "Extras: ";
                foreach (VendaExtra ve in entidade.ExtrasVenda)
                {
                    ex += ve.TituloExtra;
                    // The last item is found by reference against Last(), so only the final
                    // element gets the period.
                    if (ve != entidade.ExtrasVenda.Last())
                    {
                        ex += ", ";
                    }
                    else
                    {
                        ex = ex + ".";
                    }
                }
                html = html.Replace("[OBS]", ex);
            }
            else html = html.Replace("[OBS]", "Nada consta.");
            // The issue date is the sale date, not the day the voucher is generated.
            html = html.Replace("[DATAEMISSAO]", entidade.DataVenda.ToString("dd/MM/yyyy"));
            html = html.Replace("[GUID]", entidade.Guid.ToString());

            string nome = "Voucher_" + entidade.Id.ToString() + ".pdf";
            // The PDF is written to the bare file name, and the same relative path is read back
            // below, so both depend on the current working directory.
            HTMLReports.HTML2PDFFile(html, nome, false);

            Anexo pdf = new Anexo()
            {
                Guid = entidade.Guid,
                Key = nome,
                Dados = System.IO.File.ReadAllBytes(nome),
                LocalFile = nome,
                UserAssinatura = Utils.UsuarioLogado,
                DataAssinatura = DateTime.Now
            };
            Utils.SaveFileAmazon(pdf);
            return pdf;
        }

        /// <summary>
        /// Same fill as the voucher, but with the MODELO_PEDIDO template, a payment table and the
        /// sale total. The result is saved as Pedido_venda_ plus the sale Id, uploaded, and
        /// returned as an Anexo.
        /// </summary>
        public static Anexo GerarPedidoVenda(Venda entidade)
        {
            string html = Utils.RetrieveTxtAmazon(Utils.GetConfig("MODELO_PEDIDO"));
            html = html.Replace("[NRO]", entidade.Cod);
            html = html.Replace("[NOME]", entidade.NomeCliente);
            html = html.Replace("[CPF]", entidade.Cliente.CPF);
            html = html.Replace("[FONE]", entidade.Cliente.FonePrimario);
            html = html.Replace("[EMAIL]", entidade.Cliente.Email);
            string endereco = entidade.Cliente.Endereco + ", " + entidade.Cliente.Numero + " " + entidade.Cliente.Complemento + " " + entidade.Cliente.Bairro;
            html = html.Replace("[ENDERECO]", endereco);
            html = html.Replace("[CIDADEUF]", entidade.Cliente.Cidade + "-" + entidade.Cliente.Estado);
            html = html.Replace("[CEP]", entidade.Cliente.CEP);
            html = html.Replace("[VENDEDOR]", entidade.NomeVendedor);
            html = html.Replace("[TITULOPACOTE]", entidade.TituloPacote);
            html = html.Replace("[CIDADEORIGEM]", entidade.Pacote.CidadePartida + "-" + entidade.Pacote.UfPartida);
            html = html.Replace("[DATAPARTIDA]", entidade.Pacote.DataPartida.ToString("dd/MM/yyyy"));
            html = html.Replace("[DATARETORNO]", entidade.Pacote.DataRetorno.ToString("dd/MM/yyyy"));
            html = html.Replace("[CIDADEDESTINO]", entidade.Pacote.CidadeDestino + "-" + entidade.Pacote.UfDestino);
            html = html.Replace("[EMBARQUE]", entidade.LocalEmbarquePassageiros.Detalhes);
            html = html.Replace("[INCLUSO]", entidade.Pacote.Incluso);
            string pax = "";
            foreach (Passagem p in entidade.Passagens)
            {
                pax = pax + $@"<tr><td>{p.NomePassageiro}</td><td>{p.DocumentoPrincipalPassageiro}</td><td>{p.TipoTarifa.CategoriaTexto}</td><td>{p.Tarifa}</td><td>{p.NumeroPoltrona}</td></tr>";
            }
            html = html.Replace("[LINHASPAX]", pax);
            string pag = "";
            // One row per receivable with the charged amount, due date and payment method; no
            // fallback row when there are none.
            foreach (ContaReceber cr in entidade.ContasReceber)
            {
                pag = pag + $@"<tr><td>{cr.ValorCobradoDinheiro}</td><td>{cr.Vencimento}</td><td>{cr.FormaPagamento}</td></tr>";
            }
            html = html.Replace("[LINHASPAGAMENTOS]", pag);
            html = html.Replace("[VALORTOTAL]", Utils.FormatarMoeda(entidade.PrecoTotal));
            if (entidade.ExtrasVenda != null && entidade.ExtrasVenda.Count > 0)
            {
                string ex = "Extras: ";
                foreach (VendaExtra ve in entidade.ExtrasVenda)
                {
                    ex += ve.TituloExtra;
                    if (ve != entidade.ExtrasVenda.Last())
                    {
                        ex += ", ";
                    }
                    else
                    {
                        ex = ex + ".";
                    }
                }
                html = html.Replace("[OBS]", ex);
            }
            else html = html.Replace("[OBS]", "Nada consta.");
            html = html.Replace("[DATAEMISSAO]", entidade.DataVenda.ToString("dd/MM/yyyy"));
            html = html.Replace("[GUID]", entidade.Guid.ToString());

            string nome = "Pedido_venda_" + entidade.Id.ToString() + ".pdf";
            HTMLReports.HTML2PDFFile(html, nome, false);

            Anexo pdf = new Anexo()
            {
                Guid = entidade.Guid,
                Key = nome,
                Dados = System.IO.File.ReadAllBytes(nome),
                LocalFile = nome,
                UserAssinatura = Utils.UsuarioLogado,
                DataAssinatura = DateTime.Now
            };
            Utils.SaveFileAmazon(pdf);
            return pdf;
        }
    }
}
