/*
 * Settings read from the command line by the CommandLine parser. Program.Start passes them to
 * App.Init. AppType is the only required option.
 */
using CommandLine;

namespace ETModel
{
    /// <summary>
    /// The command line of a server process: dotnet Bin/ETModel.dll --AppType=Game[,GameZone…].
    /// </summary>
    public class Options
    {
        [Option("AppId", Required = false, Default = 1, HelpText = "id of this process in the cluster")]
        public int AppId { get; set; }

        /// <summary>
        /// A role list App.Init rejects with ArgumentException makes Start report the value and
        /// Main return 1.
        /// </summary>
        [Option("AppType", Required = true, HelpText = "roles of this process, comma separated (Game,GameZone…)")]
        public string AppType { get; set; }

        [Option("DistId", Required = false, Default = 1, HelpText = "id of the game server (dist) this process belongs to")]
        public int DistId { get; set; }

        /// <summary>
        /// Start enables case-insensitive enum values, so --State=normal works as well as Normal.
        /// </summary>
        [Option("State", Required = false, Default = ServerState.Original, HelpText = "server state set at start")]
        public ServerState State { get; set; }

        /// <summary>
        /// Like other CommandLine bool options, this is a switch: writing --StressMode alone sets
        /// it to true.
        /// </summary>
        [Option("StressMode", Required = false, Default = false, HelpText = "start in stress-test mode")]
        public bool IsStressMode { get; set; }

        [Option("Data", Required = false, Default = "Data", HelpText = "data folder, relative to the working directory")]
        public string DataPath { get; set; }
    }
}
