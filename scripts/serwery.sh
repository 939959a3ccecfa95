# Sourced by scripts/test.sh and scripts/start.sh: installs Mono and Xvfb from Debian's packages
# when missing, starts Firebird (scripts/firebird.sh) and the SQL Server stand-in
# (stubs/TdsSerwer, with stubs/start.sql), which is stopped when the calling script ends.
brakujace=()
command -v mono >/dev/null || brakujace+=(mono-devel)
command -v xvfb-run >/dev/null || brakujace+=(xvfb xauth)
if [ ${#brakujace[@]} -gt 0 ]; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q "${brakujace[@]}"
fi
bash scripts/firebird.sh
dotnet build -nologo -v q stubs/TdsSerwer/TdsSerwer.csproj
mono stubs/TdsSerwer/bin/Debug/net48/TdsSerwer.exe stubs/start.sql &
tds_pid=$!
trap 'kill $tds_pid 2>/dev/null' EXIT
for i in $(seq 30); do (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null && break; sleep 1; done
