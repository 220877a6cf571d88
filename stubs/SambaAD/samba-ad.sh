#!/usr/bin/env bash
# Stand-in for the Active Directory that 001_ADUtilsWrapper talks to: a Samba AD DC from Debian's
# packages (samba, samba-ad-dc, ldb-tools, winbind, krb5-user), provisioned into DIR (default:
# .samba in the repository, not tracked) and serving LDAP on 127.0.0.1 as dc1.example.test (a hosts
# line maps that name to 127.0.0.1, since the wrapper follows the dnsHostName RootDSE reports).
# Domain EXAMPLE / example.test, all passwords Geslo.1234. Directory content for the tests:
#   users alice (in infSSO through the nested group SsoUporabniki), bob (in Racunovodstvo only),
#   svcbind (the bind account); groups infSSO, SsoUporabniki (member of infSSO), Racunovodstvo.
# LDAPS on 636 uses the certificate Samba makes from its own CA on first start; that CA joins the
# machine's trusted roots (update-ca-certificates, whose hook hands it on to Mono's store), as a
# Windows member trusts its domain's CA, so clients check the server's certificate as usual.
# Usage: samba-ad.sh start|stop [DIR]
set -eu
repo=$(cd "$(dirname "$0")/../.." && pwd)
dir=${2:-$repo/.samba}
pass=Geslo.1234
conf=$dir/etc/smb.conf

stop() {
  if [ -f "$dir/samba.pid" ]; then
    kill "$(cat "$dir/samba.pid")" 2>/dev/null || true
    rm -f "$dir/samba.pid"
  fi
}

listening() { (exec 3<>/dev/tcp/127.0.0.1/389) 2>/dev/null; }

start() {
  if [ ! -f "$conf" ]; then
    mkdir -p "$dir"
    samba-tool domain provision --realm=EXAMPLE.TEST --domain=EXAMPLE --server-role=dc \
      --dns-backend=NONE --adminpass="$pass" --use-rfc2307 --targetdir="$dir" --host-name=dc1 \
      --option="interfaces=lo" --option="bind interfaces only=yes" \
      --option="server services=ldap cldap kdc" >"$dir/provision.log" 2>&1
    # Simple binds over plain LDAP, as the wrapper's directory client makes them.
    sed -i 's/^\[global\]$/[global]\n\tldap server require strong auth = no/' "$conf"
  fi
  grep -q "dc1.example.test" /etc/hosts || echo "127.0.0.1 dc1.example.test dc1" >>/etc/hosts
  if ! listening; then
    samba -i -M single -s "$conf" >"$dir/samba.log" 2>&1 &
    echo $! >"$dir/samba.pid"
    for _ in $(seq 1 120); do listening && break; sleep 0.5; done
    listening || { echo "samba did not start; see $dir/samba.log" >&2; exit 1; }
  fi
  local ca=/usr/local/share/ca-certificates/samba-example-test.crt
  if ! cmp -s "$dir/private/tls/ca.pem" "$ca"; then
    # An earlier directory's CA (same name, other key) leaves Mono's stores first: cert-sync would
    # otherwise drop the new one from the BTLS store along with the old.
    if [ -f "$ca" ]; then rm "$ca"; update-ca-certificates >/dev/null 2>&1; fi
    cp "$dir/private/tls/ca.pem" "$ca"
    update-ca-certificates >/dev/null 2>&1
  fi
  local H="-H $dir/private/sam.ldb"
  if ! samba-tool user list $H | grep -qx alice; then
    for u in alice bob svcbind; do samba-tool user add "$u" "$pass" $H >/dev/null; done
    for g in infSSO SsoUporabniki Racunovodstvo; do samba-tool group add "$g" $H >/dev/null; done
    samba-tool group addmembers infSSO SsoUporabniki $H >/dev/null
    samba-tool group addmembers SsoUporabniki alice $H >/dev/null
    samba-tool group addmembers Racunovodstvo bob $H >/dev/null
  fi
  # Ready when the server itself answers an authenticated search for a test user.
  for _ in $(seq 1 60); do
    ldbsearch -H ldap://127.0.0.1 -U "EXAMPLE\\svcbind%$pass" -b DC=example,DC=test "(sAMAccountName=alice)" dn 2>/dev/null | grep -q "^dn: CN=alice" && return 0
    sleep 0.5
  done
  echo "the directory does not answer; see $dir/samba.log" >&2
  exit 1
}

case "${1:-}" in
  start) start ;;
  stop) stop ;;
  *) echo "usage: $0 start|stop [DIR]" >&2; exit 2 ;;
esac
