#!/usr/bin/env bash
# Starts an add-in in the stand-in host with a script of user actions (stdin when none is given):
#   bash run.sh bim|framework|dynamic [script] [--flags flags.json] [--installers installers.json] [--downloads folder]
# It builds the add-in and the host's console program, then runs them under Mono on a virtual display.
# The feature flags come from the flags file (examples/bim-flags.json, examples/dynamic-flags.json)
# through the local replacement of the flag service, at the address the add-in's cloud configuration names;
# the second add-in's update check reads the installers listed in examples/dynamic-installers.json;
# the files in the downloads folder are served to a page's downloads.
set -euo pipefail
cd "$(dirname "$0")"
case "${1:-}" in
  bim)
    project=003_AutodeskBIMContentInventor/Autodesk.BIMContent.Inventor.Addin.csproj
    addin=003_AutodeskBIMContentInventor/bin/Debug/net48/Autodesk.BIMContent.Inventor.Addin.dll
    class=Autodesk.BIMContent.Inventor.StandardAddInServer
    flags=examples/bim-flags.json
    installers="" ;;
  framework)
    project=examples/FrameworkAddIn/FrameworkAddIn.csproj
    addin=examples/FrameworkAddIn/bin/Debug/net48/FrameworkAddIn.dll
    class=FrameworkAddIn.FrameworkAddinServer
    flags=""
    installers="" ;;
  dynamic)
    project=013_InvAddIn/MIDAddIn.csproj
    addin=013_InvAddIn/bin/Debug/net48/MIDAddIn.dll
    class=DynamicContentAddIn.StandardAddInServer
    flags=examples/dynamic-flags.json
    installers=examples/dynamic-installers.json ;;
  *)
    echo "usage: bash run.sh bim|framework|dynamic [script] [--flags flags.json] [--installers installers.json] [--downloads folder]" >&2
    exit 2 ;;
esac
shift
for arg in "$@"; do
  [ "$arg" = "--flags" ] && flags=""
  [ "$arg" = "--installers" ] && installers=""
done
for built in "$project" stubs/InventorHostRunner/InventorHostRunner.csproj; do
  log=$(dotnet build -nologo -v q "$built" 2>&1) || { echo "$log" >&2; exit 1; }
done
export MONO_IOMAP=all
exec xvfb-run -a mono stubs/InventorHostRunner/bin/Debug/net48/InventorHostRunner.exe "$addin" "$class" "$@" ${flags:+--flags "$flags"} ${installers:+--installers "$installers"}
