// The example: builds the scene, runs a first frame, then hands each command, one a line, to its
// handler and prints the status. The first argument is the url that AppOpen opens at start.
using System;
using UnityEngine.SceneManagement;

var scene = new Scene(args.Length > 0 ? args[0] : string.Empty);
SceneManager.RunFrame();
for (string line; (line = Console.ReadLine()) != null;)
    Console.WriteLine(scene.Run(line.Trim()) ? scene.Status()
        : "commands: spin, betup, betmax, restart, paytable, portrait, landscape, open, clearcache, back, error, js MESSAGE");
