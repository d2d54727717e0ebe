#!/bin/bash
# Builds Picons and brings up the stand-ins it needs here (README), then either runs the tests
# (./picons.sh test) or starts the program (./picons.sh start).
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$PWD
OUT=$ROOT/src/Picons/bin/Debug/net48
TESTS=$ROOT/tests/Picons.Tests

build() {
    dotnet build "$1" -nologo -v q
    gcc -shared -fPIC -o "$OUT/libmsi.so" stubs/msi.c
}

x_answers() {
    python3 -c 'import socket; socket.socket(socket.AF_UNIX).connect("/tmp/.X11-unix/X99")' 2>/dev/null
}

stand_ins() {
    # MariaDB: the ad server's landera_db and the pop-up server's picons, with the sample rows.
    if ! mysqladmin ping >/dev/null 2>&1; then
        service mariadb start
    fi
    cat db/landera_db.sql db/picons.sql stubs/servers.sql | mysql

    # The banner host data.adserver.example.
    if ! (exec 3<>/dev/tcp/127.0.0.1/80) 2>/dev/null; then
        python3 -m http.server 80 --bind 127.0.0.1 --directory stubs/www >/tmp/picons-banner.log 2>&1 &
        for _ in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/80) 2>/dev/null && break; sleep 0.1; done
    fi

    # An X display for the forms. (A socket left by an earlier run may be there with no server behind it.)
    if [ -z "${DISPLAY:-}" ]; then
        export DISPLAY=:99
        if ! x_answers; then
            Xvfb :99 -screen 0 1024x768x24 >/tmp/picons-xvfb.log 2>&1 &
            for _ in $(seq 100); do x_answers && break; sleep 0.1; done
            x_answers || { cat /tmp/picons-xvfb.log >&2; exit 1; }
        fi
    fi

    # The tool's installer: the session key of the sample tool.
    csharp -e 'Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\ELRIVIK.TOOL\.INSTALL").SetValue("SessionKey", "SAMPLE-SESSION-KEY");' >/dev/null

    # Host names, for the program's process alone; Mono provides the .NET Framework 4 runtime.
    # (nss_wrapper reads no comments, so the stand-in's header is left out.)
    grep -v '^#' stubs/hosts >/tmp/picons-hosts
    export NSS_WRAPPER_HOSTS=/tmp/picons-hosts LD_PRELOAD=libnss_wrapper.so
    export MSI_INSTALLED_PRODUCTS="{CE2CDD62-0124-36CA-84D3-9F4DCF5C5BD9}"
}

case "${1:-}" in
    test)
        build "$TESTS/Picons.Tests.csproj"
        stand_ins
        set +e
        timeout 600 mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
            "$TESTS/bin/Debug/net48/Picons.Tests.dll" | tee /tmp/picons-tests.log
        status=${PIPESTATUS[0]}
        # xunit's summary again as a plain closing line: N passed, N failed, N skipped
        sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' \
            /tmp/picons-tests.log | awk '{ print "tests: " $1 - $3 - $4 " passed, " $2 + $3 " failed, " $4 " skipped" }'
        exit "$status"
        ;;
    start)
        build src/Picons/Picons.csproj
        stand_ins
        cd "$OUT" && exec mono Picons.exe
        ;;
    *)
        echo "usage: $0 test|start" >&2
        exit 2
        ;;
esac
