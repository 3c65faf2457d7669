# Stand-in for the VelroLin app: prints on one line what it was given.
import os, sys
print(sys.flags.isolated, __file__, os.getcwd(), *map(os.environ.get, ["TCL_LIBRARY", "TK_LIBRARY", "PYTHONUTF8"]))
