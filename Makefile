bin/ramentimer.exe: src/*.cs src/ramentimer.resx bin/ProduireCore.dll obj/utopiatHost.dll obj/utopiatControl.dll
	resgen src/ramentimer.resx obj/ramentimer.resources
	mcs -target:winexe -r:System.Windows.Forms -r:bin/ProduireCore.dll -resource:obj/ramentimer.resources,ramentimer.resources -out:$@ src/*.cs

bin/ProduireCore.dll: stubs/ProduireCore.cs
	mkdir -p bin && mcs -target:library -out:$@ $<

obj/%.dll: stubs/utopiat.cs
	mkdir -p obj && mcs -target:library -out:$@ $<

.PHONY: test
test:
	rm -rf bin obj && $(MAKE) bin/ramentimer.exe
	mcs -out:bin/Tests.exe tests/Tests.cs && mono bin/Tests.exe
