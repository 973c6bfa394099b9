#!/usr/bin/env bash
# Starts the device settings program (WebAccessCNC.DeviceSetting) with what a SCADA node install gives it on Windows, laid down in <dir>:
#   the node's Mono registry (stubs/scada-node/setup.sh) with HKLM\SOFTWARE\WebAccessSDK\PMC_MelraTix\NoUI_FilePath
#   -> <dir>/MelraTixSet.xml (copied once from the sample stubs/MelraTix/MelraTixSet.xml), controller.xml in the
#   working folder <dir>, the runtime folder C:\WebAccessCNC Runtime (under Mono a folder of that literal name in
#   the working folder) -> the MelraTix runtime stand-in's build (stubs/MelraTix), and the cmd.exe stand-in on PATH.
# Usage: WebAccessCNC.DeviceSetting/start.sh <dir>      (needs a display: xvfb-run -a ... without one)
set -euo pipefail
[ $# -eq 1 ] || { echo "usage: $0 <dir>" >&2; exit 2; }
here="$(cd "$(dirname "$0")" && pwd)"
root="$(cd "$here/.." && pwd)"
mkdir -p "$1"
dir="$(cd "$1" && pwd)"

dotnet build "$here/WebAccessCNC.DeviceSetting.csproj" -nologo -v q >&2
dotnet build "$root/stubs/MelraTix/MelraTix.csproj" -nologo -v q >&2
ln -sfn "$root/stubs/MelraTix/bin/Debug/net48" "$dir/C:\\WebAccessCNC Runtime"

"$root/stubs/scada-node/setup.sh" "$dir" > /dev/null
. "$dir/env"
key="$dir/registry/LocalMachine/software/webaccesssdk/pmc_melratix"
mkdir -p "$key"
cat > "$key/values.xml" <<XML
<values>
<value name="NoUI_FilePath"
type="string">$dir/MelraTixSet.xml</value>
</values>
XML
[ -f "$dir/MelraTixSet.xml" ] || cp "$root/stubs/MelraTix/MelraTixSet.xml" "$dir/"
cp "$here/controller.xml" "$dir/"

export PATH="$root/stubs/cmd:$PATH"
cd "$dir"
exec mono "$here/bin/Debug/net48/WebAccessCNC.DeviceSetting.exe"
