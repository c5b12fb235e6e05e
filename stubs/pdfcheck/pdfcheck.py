# Stand-in for the URL_PDFCHECK web service (the signature service's PDF check, which can't be had here):
# takes a multipart POST, reads its "pdfFile" field and answers "OK" only when poppler's pdfinfo can open the
# upload as a PDF, else "INVALIDO" (400 when there is no pdfFile field). Usage: pdfcheck.py PORT
import email, email.policy, os, subprocess, sys, tempfile
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        corpo = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        msg = email.message_from_bytes(b"Content-Type: " + self.headers.get("Content-Type", "").encode() + b"\r\n\r\n" + corpo,
                                       policy=email.policy.HTTP)
        dados = next((p.get_payload(decode=True) for p in msg.iter_parts() if msg.is_multipart()
                      and p.get_param("name", header="content-disposition") == "pdfFile"), None)
        if dados is None:
            return self.responder(400, "Campo pdfFile ausente")
        with tempfile.NamedTemporaryFile(suffix=".pdf") as f:
            f.write(dados)
            f.flush()
            ok = subprocess.run(["pdfinfo", f.name], stdout=subprocess.DEVNULL, stderr=subprocess.DEVNULL).returncode == 0
        self.responder(200, "OK" if ok else "INVALIDO")

    def responder(self, status, texto):
        self.send_response(status)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(texto.encode())))
        self.end_headers()
        self.wfile.write(texto.encode())


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
