// Top-level entry point: the whole run is one call to _SmallBasicProgram._Main.
_SmallBasicProgram._Main();
