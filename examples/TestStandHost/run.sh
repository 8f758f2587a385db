#!/usr/bin/env bash
# Builds the example and starts it on Sample.instudioTask with the stand-ins of stubs/: the capabilities documents of
# stubs/capabilities, and, in a Mono registry of its own, the NI-DCPower runtime 23.0.0 and InstrumentStudio 23.0.
set -e
here=$(cd "$(dirname "$0")" && pwd)
dotnet build "$here/TestStandHost.csproj" -v quiet -nologo
out="$here/bin/Debug/net48"

# Mono keeps each registry key as a folder (lower case) holding values.xml.
export MONO_REGISTRY_PATH="$here/bin/registry"
keys="$MONO_REGISTRY_PATH/LocalMachine/software/national instruments"
mkdir -p "$keys/ni-dcpower/currentversion" "$keys/instrumentstudio/23.0"
echo '<values><value name="Version" type="string">23.0.0</value></values>' > "$keys/ni-dcpower/currentversion/values.xml"
echo "<values><value name=\"Path\" type=\"string\">$out/InstrumentStudio</value></values>" > "$keys/instrumentstudio/23.0/values.xml"

export NI_CAPABILITIES_DIR="$here/../../stubs/capabilities" INSTRUMENTSTUDIO_VERSION=23.0
mono "$out/TestStandHost.exe" "$here/Sample.instudioTask" 23.0
