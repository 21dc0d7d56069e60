// Starts the game: builds the scene with its data folder (Data/ or the one argument), then runs
// the host events read from standard input.
using System;
using System.IO;

Scene.Build(args.Length > 0 ? args[0] : Path.Combine(Directory.GetCurrentDirectory(), "Data"));
Host.Run(Console.In);
