// Stand-in for the utopiatHost and utopiatControl assemblies, built once under each name: the
// program only loads them, so they hold nothing.
