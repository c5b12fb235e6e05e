# Stand-in for the flask_cors package (missing from this image), enough for moto_server, the S3 stand-in: no CORS headers.
def CORS(app, *args, **kwargs): return app
