#!/bin/bash
# Runs the lab-request host example non-interactively under Mono + Xvfb against the lab SOAP
# stand-in (started here on localhost:8733 and stopped at the end) and PostgreSQL from
# .ci/services. Arguments go to ZiadankyHost.exe (e.g. firebird "DataSource=...").
set -e
cd "$(dirname "$0")/../.."
dotnet build examples/ZiadankyHost/ZiadankyHost.csproj 2>&1 | grep -E "error|Build succeeded" | sort -u
dotnet build stubs/LabSoapServer/LabSoapServer.csproj 2>&1 | grep -E "error|Build succeeded" | sort -u
mono stubs/LabSoapServer/bin/Debug/LabSoapServer.exe --port 8733 &
lab=$!
trap 'kill $lab' EXIT
sleep 1
cd examples/ZiadankyHost/bin/Debug
MONO_IOMAP=all xvfb-run -a mono ZiadankyHost.exe --auto "$@"
