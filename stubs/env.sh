# Sourced by tests/run and start: a display (Xvfb where there is none), Japanese dates, and the
# stand-in server of stubs/ on a free port of this machine, reached through http_proxy.
export LANG=ja_JP.UTF-8
stub_pids=""
trap 'kill $stub_pids 2>/dev/null' EXIT
if [ -z "${DISPLAY:-}" ]; then
    n=97
    while [ -e /tmp/.X$n-lock ]; do n=$((n + 1)); done
    Xvfb :$n -screen 0 1280x900x24 >/dev/null 2>&1 &
    stub_pids="$stub_pids $!"
    export DISPLAY=:$n
    until python3 -c "import socket; socket.socket(socket.AF_UNIX).connect('/tmp/.X11-unix/X$n')" 2>/dev/null; do sleep 0.2; done
fi
STUB_PORT=$(python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
export STUB_PORT
python3 "$(dirname "${BASH_SOURCE[0]}")/server.py" "$STUB_PORT" &
stub_pids="$stub_pids $!"
until python3 -c "import socket; socket.create_connection(('127.0.0.1', $STUB_PORT))" 2>/dev/null; do sleep 0.2; done
export http_proxy="http://127.0.0.1:$STUB_PORT" no_proxy=""
sleep 0.5
