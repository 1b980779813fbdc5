// Top-level entry point; its only statement hands control to _SmallBasicProgram._Main.
_SmallBasicProgram._Main();
