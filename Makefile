# Builds the Bustools1553 binding, its sample and the busapi32.DLL stand-in,
# runs the tests, starts the sample.
SAMPLE = BustoolsCsApp
STUB = stubs/busapi32
export LD_LIBRARY_PATH := $(CURDIR)/$(STUB):$(LD_LIBRARY_PATH)

build: $(STUB)/busapi32.DLL
	dotnet build $(SAMPLE)/BustoolsCsApp.csproj

$(STUB)/busapi32.DLL: $(STUB)/busapi32.c
	gcc -Wall -O2 -shared -fPIC -pthread -o $@ $<

test: build
	dotnet test tests/BustoolsCsApp.Tests.csproj

run: build
	mono $(SAMPLE)/bin/Debug/net48/BustoolsCsApp.exe

.PHONY: build test run
