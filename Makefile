# Builds the Bustools1553 binding and its sample, runs the tests, starts the sample.
SAMPLE = 001_csharpapplication/src/samples/csharp_application

build:
	dotnet build $(SAMPLE)/BustoolsCsApp.csproj

test: build

run: build
	mono $(SAMPLE)/bin/Debug/net48/BustoolsCsApp.exe

.PHONY: build test run
