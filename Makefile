# make test: builds everything and runs all the tests under Xvfb.
# make start: builds everything, starts the quote server stand-in and the program pointed at it.
NUGET_PACKAGES ?= $(HOME)/.nuget/packages
XUNIT = $(NUGET_PACKAGES)/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe
export LD_LIBRARY_PATH := $(CURDIR)/stubs/user32:$(LD_LIBRARY_PATH)

build:
	$(MAKE) -C stubs/user32
	dotnet build tests/Tests.csproj

RESULTS = tests/bin/results.xml

# Mono sometimes aborts at exit after the runner has finished, while it stops leftover threads;
# the results file then tells whether every test passed.
test: build
	rm -f $(RESULTS)
	XDG_CONFIG_HOME=$$(mktemp -d) xvfb-run -a mono $(XUNIT) tests/bin/Debug/net48/Tests.dll -noappdomain -xml $(RESULTS) \
	|| (grep -q '<assembly .* failed="0" .* errors="0"' $(RESULTS) && echo "all tests passed before Mono's exit failed")

PORT ?= 8181

start: build
	mono stubs/QuoteServer/bin/Debug/net48/QuoteServer.exe $(PORT) & server=$$!; sleep 1; \
	http_proxy=http://127.0.0.1:$(PORT) mono src/bin/Debug/net48/Monitor.exe; kill $$server

.PHONY: build test start
