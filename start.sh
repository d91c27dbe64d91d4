#!/usr/bin/env bash
# Starts the launcher the way a user does: the update-server stand-in on 127.0.0.1:8765 (the port that
# stubs/UpdateServer/files/webfilelist.txt names), a run folder (default run/) with the built program,
# libwininet.so and a launcher.local.config that points the launcher at the stand-in, then mono
# newHackGame.exe there. launcher.version is written only when the run folder is created.
set -e
RUN=$(realpath -m "${1:-$(dirname "$0")/run}")
cd "$(dirname "$0")"
SERVER=stubs/UpdateServer/bin/Debug/net48
dotnet build src -v q -nologo
dotnet build stubs/UpdateServer -v q -nologo
mono $SERVER/UpdateServer.exe 8765 &
trap "kill $!" EXIT
sleep 1
if [ ! -d "$RUN" ]; then
  mkdir -p "$RUN"
  cp $SERVER/files/lNewVersion.txt "$RUN/launcher.version"
fi
cp src/bin/Debug/net48/* "$RUN/"
cat > "$RUN/launcher.local.config" <<END
<appSettings>
  <add key="UpdateServer" value="http://127.0.0.1:8765/" />
  <add key="LoginServer" value="http://127.0.0.1:8765/login" />
</appSettings>
END
cd "$RUN"
if [ -n "$DISPLAY" ]; then mono newHackGame.exe; else xvfb-run -a mono newHackGame.exe; fi
