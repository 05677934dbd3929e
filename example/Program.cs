// The host's start: plays the game as the built player would, a command a line from standard input.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public static class Program {
  public static void Main(string[] args){
    Game game = new Game(args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "court.json"));
    Print(game.Start());
    string line;
    while (!Engine.quit && (line = Console.ReadLine()) != null){
      Console.WriteLine("> " + line);
      Print(game.Command(line));
    }
  }
  static void Print(List<string> lines){
    foreach (string line in lines){
      Console.WriteLine(line);
    }
  }
}
