rm -rf in out; mkdir in out; echo order1 > in/o
timeout 60 dotnet run || :
[ "$(cat out/o)" = order1 ] && [ -z "$(ls in)" ] && echo 1 passed, 0 failed
