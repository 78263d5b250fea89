#!/bin/bash
# The real Active Directory server used here: Samba's AD domain controller (not a stand-in),
# for the domain "localhost" (NetBIOS LOCALHOST, realm LOCALHOST.TEST, DC=localhost,DC=test),
# on loopback only, with simple binds allowed over plain LDAP on localhost:389. Samba's
# winbindd (Debian's package winbind, not installed) is left out: LDAP does not need it.
# Usage, as root: tools/test-domain.sh start|stop
# Folder: $TEST_DOMAIN_DIR, else <repo>/.test-domain. Administrator's password:
# $TEST_DOMAIN_PASSWORD, else Adm1n-Test-Pass (used only when the folder is first provisioned).
set -euo pipefail
DIR=$(realpath -m "${TEST_DOMAIN_DIR:-$(dirname "$0")/../.test-domain}")
PASS=${TEST_DOMAIN_PASSWORD:-Adm1n-Test-Pass}
CONF=$DIR/etc/smb.conf PID=$DIR/run/samba.pid

die() { echo "test-domain: $*" >&2; exit 1; }
running() { [ -s "$PID" ] && kill -0 "$(cat "$PID")" 2>/dev/null; }
ldap_up() { (exec 3<>/dev/tcp/127.0.0.1/389) 2>/dev/null; }

[ "$(id -u)" = 0 ] || die "must run as root"
case "${1:-}" in
start)
  if ! grep -q '^\s*pid directory' "$CONF" 2>/dev/null; then  # the last step of provisioning
    rm -rf "$DIR"/{etc,private,state,cache,bind-dns,run}
    mkdir -p "$DIR/run"
    samba-tool domain provision --targetdir="$DIR" --realm=LOCALHOST.TEST --domain=LOCALHOST \
      --server-role=dc --dns-backend=NONE --adminpass="$PASS" >"$DIR/provision.log" 2>&1 \
      || { cat "$DIR/provision.log" >&2; die "provisioning failed"; }
    sed -i -e '/^\s*server services =/s/ winbindd,//' -e "/^\[global\]/a\\
\tldap server require strong auth = no\\
\tinterfaces = lo\\
\tbind interfaces only = yes\\
\tpid directory = $DIR/run" "$CONF"
  fi
  if ! running; then
    mkdir -p "$DIR/run"
    samba -s "$CONF" -D || die "samba did not start"
  fi
  for i in $(seq 60); do
    ldap_up && running && exit 0
    [ "$i" -lt 5 ] || running || die "samba stopped (see /var/log/samba/log.samba)"
    sleep 1
  done
  die "LDAP did not answer on localhost:389 within 60 s"
  ;;
stop)
  running || exit 0
  kill "$(cat "$PID")"
  for _ in $(seq 30); do running || exit 0; sleep 1; done
  die "samba (pid $(cat "$PID")) did not stop"
  ;;
*) die "usage: $0 start|stop" ;;
esac
