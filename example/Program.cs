// Starts the game and passes the player's lines in, one at a time; end of input quits, as closing the app does.
using System;

var player = new Player();
// Stops at end of input or once a line has made the game quit.
for (string line; !player.quit && (line = Console.ReadLine()) != null;)
    player.Do(line);
player.Quit();
