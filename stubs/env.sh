# Sourced by tests/run and start: a display (Xvfb where there is none), Japanese dates, and the
# stand-in server of stubs/ on a free port of this machine, reached through http_proxy.
export LANG=ja_JP.UTF-8
if [ -z "${DISPLAY:-}" ]; then
    Xvfb :97 -screen 0 1280x900x24 >/dev/null 2>&1 &
    trap "kill $! 2>/dev/null" EXIT
    export DISPLAY=:97
    sleep 1
fi
