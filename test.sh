set -e
dotnet build src -o out
cp out/SusLangBuildLoader out/test
n=$(wc -c < out/test)
printf 'print Hello\r\n  print World\n\nprnt oops\nprint never\n' >> out/test
perl -e 'print pack "q", shift' $n >> out/test
if [ "$(cd src && ../out/test)" = "$(printf 'Hello\nWorld\nError on line 4: prnt oops')" ]; then
    echo "1 passed, 0 failed"
else
    echo "0 passed, 1 failed"
    exit 1
fi
