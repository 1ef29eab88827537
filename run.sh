#!/bin/bash
cd "$(dirname "$0")"
trap 'kill $(jobs -p) 2>/dev/null' EXIT
trap exit INT TERM
mkdir -p src/bin
mcs -t:library -out:src/bin/Interop.MSXML2.dll stubs/MSXML2.cs || exit 1
python3 stubs/engines.py &
http_proxy=http://127.0.0.1:8081 fastcgi-mono-server4 /applications=/:$PWD/src /socket=tcp:127.0.0.1:9000 &
nginx -c $PWD/nginx.conf &
wait -n
