"""Stand-in for the Banco do Brasil collection API (Cobrancas v2, api.bb.com.br), which can't be had here.

Keeps, in memory, its own record of the boletos registered and of those written off:
- POST /cobrancas/v2/boletos {"numeroConvenio": N, "numeroTituloCliente": "000NNNNNNNCCCCCCCCCC", ...}
  registers a boleto and answers {"numero": <its id at the bank, the program's Boleto.IdBoletoBB>};
- POST /cobrancas/v2/boletos/<numero>/baixar {"numeroConvenio": N} writes it off (BancoDoBrasilUtils.BaixarBoleto)
  and answers {"dataBaixa", "horarioBaixa"}; an unknown or already written-off boleto is refused with
  HTTP 400 and the bank's error body {"erros": [{"codigo", "mensagem"}]}.
Usage: python3 cobranca_bb.py PORT (scripts/services.sh starts it on 127.0.0.1:4572).
"""
import json, re, sys
from datetime import datetime
from http.server import BaseHTTPRequestHandler, HTTPServer

registrados = {}  # numero -> convenio
baixados = {}  # numero -> moment of the write-off


class Banco(BaseHTTPRequestHandler):
    def responder(self, status, corpo):
        dados = json.dumps(corpo, ensure_ascii=False).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(dados)))
        self.end_headers()
        self.wfile.write(dados)

    def erro(self, codigo, mensagem):
        self.responder(400, {"erros": [{"codigo": codigo, "versao": "1", "mensagem": mensagem, "ocorrencia": ""}]})

    def do_POST(self):
        corpo = json.loads(self.rfile.read(int(self.headers.get("Content-Length") or 0)) or b"{}")
        caminho = self.path.split("?")[0].rstrip("/")
        baixa = re.fullmatch(r"/cobrancas/v2/boletos/([^/]*)/baixar", caminho)
        if caminho == "/cobrancas/v2/boletos":
            numero = str(corpo.get("numeroTituloCliente") or "")
            if not re.fullmatch(r"\d{20}", numero):
                return self.erro("4874915", "Número do título do cliente inválido.")
            if numero in registrados:
                return self.erro("4874917", "Nosso número já incluído anteriormente.")
            registrados[numero] = corpo.get("numeroConvenio")
            return self.responder(201, {"numero": numero, "numeroCarteira": corpo.get("numeroCarteira"),
                                        "numeroVariacaoCarteira": corpo.get("numeroVariacaoCarteira")})
        if baixa:
            numero = baixa.group(1)
            if registrados.get(numero, object()) != corpo.get("numeroConvenio"):
                return self.erro("4678420", "Título não encontrado para o convênio informado.")
            if numero in baixados:
                return self.erro("4678421", "Baixa não acatada: título já baixado em " + baixados[numero] + ".")
            agora = datetime.now()
            baixados[numero] = agora.strftime("%d.%m.%Y %H:%M:%S")
            return self.responder(200, {"numeroContratoCobranca": "0", "dataBaixa": agora.strftime("%d.%m.%Y"),
                                        "horarioBaixa": agora.strftime("%H:%M:%S")})
        self.responder(404, {"erros": [{"codigo": "404", "mensagem": "Recurso não encontrado."}]})

    def log_message(self, *args):
        pass


HTTPServer(("127.0.0.1", int(sys.argv[1])), Banco).serve_forever()
