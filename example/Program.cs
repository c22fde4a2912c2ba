using System;

/// <summary>
/// Starts a story as the game would and reads taps from the input, a line each.
/// Usage: MODE [CHAPTER] [ROUND] [epilogue]
/// </summary>
public static class Program {
	public static void Main(string[] args){
		if(args.Length == 0){
			Console.WriteLine("usage: MODE [CHAPTER] [ROUND] [epilogue]   MODE: proStory, epiStory, collection, setting");
			return;
		}
		Host host = new Host();
		MainManager.Mode mode = Enum.Parse<MainManager.Mode>(args[0]);
		host.mm.chapter = (args.Length > 1) ? int.Parse(args[1]) : 0;
		host.mm.round = (args.Length > 2) ? int.Parse(args[2]) : 0;
		host.mm.StartStory(mode, mode==MainManager.Mode.epiStory || Array.IndexOf(args, "epilogue") >= 0);

		host.Run();
		Console.WriteLine(host.Screen());
		string line;
		while(host.story != null && (line = Console.ReadLine()) != null){
			host.Input(line);
			Console.WriteLine(host.Screen());
		}
	}
}
