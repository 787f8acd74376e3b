#!/usr/bin/env bash
# Runs the tool on made-up packages.
src=$(cd "$(dirname "$0")/../src" && pwd)
dotnet build "$src" > /dev/null || exit 1
pass=0 fail=0
check()
{
    cd "$(mktemp -d)" && mkdir DATA && cd DATA || exit 1
    printf "$1" > 'C:\GDMO\BDMO\DProject_vs2022\Tool\BinXmlConverter2\bin\Debug\net8.0-windows\DATA\Tutorial.bin'
    if [ "$(dotnet run --project "$src" --no-build)" == "$2" ]; then ((++pass)); else ((++fail)); echo "failed: $2"; fi
}
check '\2\0\0\0\2Hi\7\xc3\xa9<&"\r\n' $'Counts=2\nFirstText=Hi\nRoundtrip=len:15/15,firstDiff:-1'
check '\0\0\0\0' $'Counts=0\nFirstText=\nRoundtrip=len:4/4,firstDiff:-1'
echo "$pass passed, $fail failed"
[ $fail == 0 ]
