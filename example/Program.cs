// The start: builds the game's scene and plays it from typed commands, one a line (see README.md).
using System;

game play = new game();
string line;
while ((line = Console.ReadLine()) != null)
{
    if (line.Trim() == "") continue;
    Console.WriteLine("> " + line.Trim());
    Console.Write(play.command(line));
}
