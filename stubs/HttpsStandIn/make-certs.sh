#!/usr/bin/env bash
# Test certificates for the HTTPS service stand-ins and their clients (self-signed, password "test"):
#   DIR/server.pfx, DIR/server.crt  a stand-in's TLS (and token-signing) certificate
#                                   (CN=localhost, IP 127.0.0.1)
#   DIR/client.p12                  a cash register's signing and TLS client certificate (002)
#   DIR/signer.p12                  a qualified signing certificate (009), with the QCStatements
#                                   extension that marks a qualified certificate (KDP)
# Put a client certificate into Mono's CurrentUser\My with: certmgr -add -c -p test My DIR/X.p12
# Usage: make-certs.sh DIR
set -eu
dir=$1
mkdir -p "$dir"
cd "$dir"
[ -f server.pfx ] && [ -f client.p12 ] && [ -f signer.p12 ] && exit 0
pfx() { openssl pkcs12 -export -in "$1.crt" -inkey "$1.key" -out "$2" -passout pass:test \
          -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1; }
openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -keyout server.key -out server.crt \
  -subj "/CN=localhost" -addext "subjectAltName=DNS:localhost,IP:127.0.0.1" 2>/dev/null
openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -keyout client.key -out client.crt \
  -subj "/C=SI/O=Testno podjetje/CN=Blagajna 12345678" -set_serial 0x1A2B3C4D5E6F 2>/dev/null
openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -keyout signer.key -out signer.crt \
  -subj "/C=SI/O=Testna bolnisnica/CN=Testni Podpisnik" -set_serial 0x5A17 \
  -addext "keyUsage=critical,digitalSignature,nonRepudiation" \
  -addext "1.3.6.1.5.5.7.1.3=DER:300a3008060604008e460101" 2>/dev/null
pfx server server.pfx
pfx client client.p12
pfx signer signer.p12
