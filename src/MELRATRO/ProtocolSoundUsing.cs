// Files that write `using MELRATRO;` and then `ProtocolSound.X` reach the namespace through this alias.
global using ProtocolSound = MELRATRO.ProtocolSound;
