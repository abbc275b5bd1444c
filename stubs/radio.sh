#!/usr/bin/env bash
# Starts the radio stand-in (FakeRadio) on a socat pty pair and points the program at it.
#   bash stubs/radio.sh [FakeRadio options]   e.g. --akbk 1
# It builds the stand-in, links the program's end of the pair as $PORT (default /dev/ttyUSB-radio,
# a name Mono's SerialPort.GetPortNames lists), stores $PORT as the program's COM port through
# Mono's Registry API as the COM port dialog does (HKCU\Software\DALTEZO\GALVORIO32\V1.3, "Setup"),
# writes $DIR/mono-config (Mono 6.8 cannot open a pty on kernels >= 5.13: its set_signal is mapped
# to abs) and prints how to start the program against it.
# The stand-in logs every frame to $DIR/radio.log and saves its image to $DIR/radio.img on RESET.
set -eu
cd "$(dirname "$0")/.."
PORT=${PORT:-/dev/ttyUSB-radio}
DIR=${DIR:-/tmp/radio}
mkdir -p "$DIR"
dotnet build -v q stubs/FakeRadio.csproj > "$DIR/build.log" || { cat "$DIR/build.log"; exit 1; }

sed 's|^\(\s*<dllmap dll="MonoPosixHelper"\)|\t<dllmap dll="MonoPosixHelper"><dllentry dll="libc.so.6" name="set_signal" target="abs"/></dllmap>\n\1|' \
    /etc/mono/config > "$DIR/mono-config"

socat pty,raw,echo=0,link="$PORT" pty,raw,echo=0,link="$DIR/tty-radio" > "$DIR/socat.out" 2>&1 &
echo $! > "$DIR/socat.pid"
for i in $(seq 50); do [ -e "$DIR/tty-radio" ] && [ -e "$PORT" ] && break; sleep 0.1; done
mono stubs/bin/Debug/net48/FakeRadio.exe --port "$DIR/tty-radio" --image src/Resources/default_GARNETIA.bin \
    --dump "$DIR/radio.img" --log "$DIR/radio.log" "$@" > "$DIR/radio.out" 2>&1 &
echo $! > "$DIR/radio.pid"

csharp -e "Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@\"Software\\DALTEZO\\GALVORIO32\\V1.3\")
    .SetValue(\"Setup\", \"$PORT\", Microsoft.Win32.RegistryValueKind.ExpandString);"

echo "stand-in running on $PORT (log: $DIR/radio.log); start the program with:"
echo "  MONO_CONFIG=$DIR/mono-config mono bin/Debug/net48/LanreVel.exe [-dev]"
echo "stop it with: kill \$(cat $DIR/radio.pid) \$(cat $DIR/socat.pid)"
