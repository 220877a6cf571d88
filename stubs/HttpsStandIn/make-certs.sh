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
# Mono hands a key to its TLS library (BoringSSL) with each number padded to its full length, and
# BoringSSL refuses a number with a leading zero byte; so a key whose d, dp, dq or qinv is shorter
# than full (about one in sixty) is made again.
key() {
  until openssl genrsa -out "$1.key" 2048 2>/dev/null &&
        openssl rsa -in "$1.key" -traditional 2>/dev/null | openssl asn1parse |
        awk -F: '/INTEGER/ { n++; l = length($NF); if (n == 2) m = l; if ((n == 4 && l != m) || (n > 4 && l != m / 2)) bad = 1 }
                 END { exit bad }'; do :; done
}
pfx() { openssl pkcs12 -export -in "$1.crt" -inkey "$1.key" -out "$2" -passout pass:test \
          -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1; }
key server
openssl req -x509 -key server.key -days 3650 -out server.crt \
  -subj "/CN=localhost" -addext "subjectAltName=DNS:localhost,IP:127.0.0.1" 2>/dev/null
key client
openssl req -x509 -key client.key -days 3650 -out client.crt \
  -subj "/C=SI/O=Testno podjetje/CN=Blagajna 12345678" -set_serial 0x1A2B3C4D5E6F 2>/dev/null
key signer
openssl req -x509 -key signer.key -days 3650 -out signer.crt \
  -subj "/C=SI/O=Testna bolnisnica/CN=Testni Podpisnik" -set_serial 0x5A17 \
  -addext "keyUsage=critical,digitalSignature,nonRepudiation" \
  -addext "1.3.6.1.5.5.7.1.3=DER:300a3008060604008e460101" 2>/dev/null
pfx server server.pfx
pfx client client.p12
pfx signer signer.p12
