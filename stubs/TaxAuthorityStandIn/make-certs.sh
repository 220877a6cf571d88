#!/usr/bin/env bash
# Test certificates for the tax-authority stand-in and its clients (self-signed, password "test"):
#   DIR/server.pfx  the stand-in's TLS and token-signing certificate (CN=localhost, IP 127.0.0.1)
#   DIR/client.p12  a cash register's signing and TLS client certificate
# Usage: make-certs.sh DIR
set -eu
dir=$1
mkdir -p "$dir"
cd "$dir"
[ -f server.pfx ] && [ -f client.p12 ] && exit 0
pfx() { openssl pkcs12 -export -in "$1.crt" -inkey "$1.key" -out "$2" -passout pass:test \
          -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1; }
openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -keyout server.key -out server.crt \
  -subj "/CN=localhost" -addext "subjectAltName=DNS:localhost,IP:127.0.0.1" 2>/dev/null
openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -keyout client.key -out client.crt \
  -subj "/C=SI/O=Testno podjetje/CN=Blagajna 12345678" -set_serial 0x1A2B3C4D5E6F 2>/dev/null
pfx server server.pfx
pfx client client.p12
