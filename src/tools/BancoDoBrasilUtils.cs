using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Configuration;
using System.Net.Http;
using System.Text;

namespace JalveNor.tools
{
    // Banco do Brasil collection API (Cobranças v2) at the address BB_API_URL of App.config.
    public static class BancoDoBrasilUtils
    {
        /// <summary>
        /// One shared client serves all calls, so connections are reused.
        /// </summary>
        private static readonly HttpClient http = new HttpClient();

        // Asks the bank to write off ("baixar") a registered boleto, by its IdBoletoBB, when its receivable is settled another way.
        public static void BaixarBoleto(Boleto boleto)
        {
            var url = ConfigurationManager.AppSettings["BB_API_URL"].TrimEnd('/') + "/cobrancas/v2/boletos/" + Uri.EscapeDataString(boleto.IdBoletoBB ?? "") + "/baixar";
            var corpo = new StringContent(JsonConvert.SerializeObject(new { numeroConvenio = boleto.NumeroConvenio }), Encoding.UTF8, "application/json");
            var resposta = http.PostAsync(url, corpo).Result;
            var texto = resposta.Content.ReadAsStringAsync().Result;
            // A JSON error body yields the bank's first error message. Any other body is shown
            // with its status code.
            if (!resposta.IsSuccessStatusCode)
                throw new Exception("O banco recusou a baixa do boleto: " + (texto.TrimStart().StartsWith("{") ? JObject.Parse(texto).SelectToken("erros[0].mensagem")?.ToString() : (int)resposta.StatusCode + " " + texto));
            // The boleto is marked inactive only after the bank accepts; a refusal throws before
            // this line.
            boleto.Ativo = false;
        }
    }
}
