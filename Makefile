# Builds kikoerukun (with the MIDI device stand-in of stubs/) into bin/, runs the tests, or starts it.
BIN = bin
PACKAGES = $(shell dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
XUNIT = $(PACKAGES)/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe
X = $(if $(DISPLAY),,xvfb-run -a)

build: $(BIN)/libwinmm.so
	dotnet build src/kikoerukun.csproj

$(BIN)/libwinmm.so: stubs/winmm.c
	mkdir -p $(BIN)
	gcc -shared -fPIC -O2 -Wall -o $@ $<

test: build
	dotnet build tests/kikoerukun.Tests.csproj
	xvfb-run -a mono $(XUNIT) $(BIN)/kikoerukun.Tests.dll -noshadow -parallel none

run: build
	cd $(BIN) && $(X) mono kikoerukun.exe

clean:
	rm -rf $(BIN) src/obj tests/obj

.PHONY: build test run clean
