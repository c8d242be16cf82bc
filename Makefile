# make test: builds the native stand-ins, the launcher and the tests, then runs the tests under Xvfb
#            with the stand-in server running.
# make run:  builds, starts the stand-in server and the launcher (under Xvfb when there is no display).
NUGET ?= $(HOME)/.nuget/packages
XUNIT = $(NUGET)/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe
APP = src/bin/Debug/net48
X = $(if $(DISPLAY),,xvfb-run -a -s "-screen 0 1280x1024x24")

build:
	$(MAKE) -C stubs/native OUT=$(CURDIR)/stubs/bin
	dotnet build tests/Launcher.Tests.csproj -nologo -v q

test: build
	python3 stubs/server.py & server=$$!; sleep 1; \
	xvfb-run -a -s "-screen 0 1280x1024x24" mono $(XUNIT) tests/bin/Debug/net48/Launcher.Tests.dll -noshadow -parallel none; \
	status=$$?; kill $$server; exit $$status

run: build
	python3 stubs/server.py & server=$$!; sleep 1; \
	cd $(APP) && $(X) mono Launcher.exe; kill $$server

.PHONY: build test run
