#!/usr/bin/env bash
# Starts the BIR stand-in (built by test.sh) on a free port of 127.0.0.1, runs the given command
# with GUS_BIR_ADRES pointing at it, stops the stand-in and exits with the command's status.
set -u
here=$(cd "$(dirname "$0")" && pwd)
cert="$here/cert"
if [ ! -f "$cert/cert.pem" ]; then
    # A subject of its own, as cert-sync drops a new certificate whose subject matches the old one's.
    mkdir -p "$cert"
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=localhost/O=BIR $(date +%s%N)" \
        -addext subjectAltName=DNS:localhost -keyout "$cert/key.pem" -out "$cert/cert.pem" 2>/dev/null || exit 1
    cert-sync --user "$cert/cert.pem" >/dev/null || exit 1
fi
port=$(python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
dotnet "$here/bin/Debug/net10.0/BIR.dll" --urls "https://127.0.0.1:$port" \
    --Kestrel:Certificates:Default:Path="$cert/cert.pem" --Kestrel:Certificates:Default:KeyPath="$cert/key.pem" \
    >"$cert/bir.log" 2>&1 &
pid=$!
trap 'kill $pid 2>/dev/null' EXIT
for _ in $(seq 100); do
    (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break
    kill -0 $pid 2>/dev/null || { cat "$cert/bir.log" >&2; exit 1; }
    sleep 0.2
done
GUS_BIR_ADRES="https://localhost:$port/wsBIR/UslugaBIRzewnPubl.svc" "$@"
