# Builds the plug-in, runs its tests under Mono (with Xvfb for the forms) and starts the example host.
XUNIT = $(HOME)/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
TESTS = tests/bin/Debug/net48/Mailmerge4Act.Tests.dll
export MONO_IOMAP = all

.PHONY: build test start

build:
	dotnet build Mailmerge4Act.csproj

test:
	dotnet build tests/Mailmerge4Act.Tests.csproj
	@xvfb-run -a mono $(XUNIT) $(TESTS) -parallel none -noappdomain > tests/last-run.log 2>&1; status=$$?; \
	cat tests/last-run.log; \
	awk '/Total:/ { gsub(",", ""); for (i = 1; i <= NF; i++) { if ($$i == "Total:") t = $$(i+1); if ($$i == "Errors:") e = $$(i+1); if ($$i == "Failed:") f = $$(i+1); if ($$i == "Skipped:") s = $$(i+1) } } \
	     END { printf "%d passed, %d failed\n", t - f - e - s, f + e }' tests/last-run.log; \
	exit $$status

start:
	dotnet build example/Example.csproj
	mono example/bin/Debug/net48/Example.exe example/contacts.json
