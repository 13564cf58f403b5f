#!/usr/bin/env bash
# After a merge that adds interop members or WPF uses: rewrites stubs/InventorHost/NotReached.cs (the
# interface members no add-in reaches) and stubs/WpfTypes/WpfTypes.cs (WPF shapes for Mono).
#   bash stubs/InventorHost/tools/regen.sh
set -uo pipefail
cd "$(dirname "$0")/../../.."
rm -f stubs/InventorHost/NotReached.cs
dotnet build stubs/InventorHost/InventorHost.csproj > /tmp/inventorhost-build.log 2>&1
dotnet run --project stubs/InventorHost/tools/NotReached -- 006_Inventor/bin/Debug/net48/Autodesk.Inventor.Interop.dll /tmp/inventorhost-build.log stubs/InventorHost/NotReached.cs
dotnet build -v q 003_AutodeskBIMContentInventor/Autodesk.BIMContent.Inventor.Addin.csproj > /dev/null
refs=$(find ~/.nuget/packages/microsoft.netframework.referenceassemblies.net48 -type d -name v4.8 | head -1)
dotnet run --project stubs/WpfTypes/tools -- "$refs" stubs/WpfTypes/WpfTypes.cs 003_AutodeskBIMContentInventor/bin/Debug/net48/*.dll
