# Sourced by ./test and ./start: starts the SOAP service stand-in (already built) on 127.0.0.1 (port
# BELDELIO_SERVICE_PORT, default 8731) in the
# background, with its output in $1, waits for its ready line, exports BELDELIO_SERVICE_URL and stops it at exit.
mono stubs/ServiceBeldeLio/bin/Debug/net48/ServiceBeldeLio.exe ${BELDELIO_SERVICE_PORT:-8731} > "$1" 2>&1 &
SERVICE_PID=$!
trap 'kill "$SERVICE_PID" 2>/dev/null || true' EXIT
for i in $(seq 1 60); do
  grep -q "listening on" "$1" && break
  kill -0 "$SERVICE_PID" 2>/dev/null || break
  sleep 1
done
grep -q "listening on" "$1" || { cat "$1"; exit 1; }
export BELDELIO_SERVICE_URL=http://127.0.0.1:${BELDELIO_SERVICE_PORT:-8731}/ServiceSOAPBeldeLio.svc
