#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Enums
namespace SC2APIProtocol {
  public enum Attribute {
    /// <summary>
    /// Zero is the value an enum field reads as when a message leaves it unset, so most enums here
    /// reserve 0 for Unset to tell a missing value from a real one.
    /// </summary>
    [pbr::OriginalName("Attribute_UNSET")] Unset = 0,
    [pbr::OriginalName("Light")] Light = 1,
    [pbr::OriginalName("Armored")] Armored = 2,
    [pbr::OriginalName("Biological")] Biological = 3,
    [pbr::OriginalName("Mechanical")] Mechanical = 4,
    [pbr::OriginalName("Robotic")] Robotic = 5,
    [pbr::OriginalName("Psionic")] Psionic = 6,
    [pbr::OriginalName("Massive")] Massive = 7,
    [pbr::OriginalName("Structure")] Structure = 8,
    [pbr::OriginalName("Hover")] Hover = 9,
    [pbr::OriginalName("Heroic")] Heroic = 10,
    [pbr::OriginalName("Summoned")] Summoned = 11,
  }

  public enum CloakState {
    [pbr::OriginalName("CloakState_UNSET")] Unset = 0,
    [pbr::OriginalName("Cloaked")] Cloaked = 1,
    [pbr::OriginalName("CloakedDetected")] CloakedDetected = 2,
    [pbr::OriginalName("NotCloaked")] NotCloaked = 3,
  }

  public enum DebugGameState {
    [pbr::OriginalName("DebugGameState_UNSET")] Unset = 0,
    /// <summary>
    /// The wire names are lowercase with underscores, so text or JSON input must use these
    /// spellings, not the C# member names.
    /// </summary>
    [pbr::OriginalName("show_map")] ShowMap = 1,
    [pbr::OriginalName("control_enemy")] ControlEnemy = 2,
    [pbr::OriginalName("food")] Food = 3,
    [pbr::OriginalName("free")] Free = 4,
    [pbr::OriginalName("all_resources")] AllResources = 5,
    [pbr::OriginalName("god")] God = 6,
    [pbr::OriginalName("minerals")] Minerals = 7,
    [pbr::OriginalName("gas")] Gas = 8,
    [pbr::OriginalName("cooldown")] Cooldown = 9,
    [pbr::OriginalName("tech_tree")] TechTree = 10,
    [pbr::OriginalName("upgrade")] Upgrade = 11,
    [pbr::OriginalName("fast_build")] FastBuild = 12,
  }

  public enum Difficulty {
    [pbr::OriginalName("Difficulty_UNSET")] Unset = 0,
    [pbr::OriginalName("VeryEasy")] VeryEasy = 1,
    [pbr::OriginalName("Easy")] Easy = 2,
    [pbr::OriginalName("Medium")] Medium = 3,
    [pbr::OriginalName("MediumHard")] MediumHard = 4,
    [pbr::OriginalName("Hard")] Hard = 5,
    [pbr::OriginalName("Harder")] Harder = 6,
    [pbr::OriginalName("VeryHard")] VeryHard = 7,
    /// <summary>
    /// The values keep rising past VeryHard into the cheat levels, so a check such as `d &gt;=
    /// Difficulty.Hard` also matches CheatVision, CheatMoney and CheatInsane.
    /// </summary>
    [pbr::OriginalName("CheatVision")] CheatVision = 8,
    [pbr::OriginalName("CheatMoney")] CheatMoney = 9,
    [pbr::OriginalName("CheatInsane")] CheatInsane = 10,
  }

  public enum DisplayType {
    [pbr::OriginalName("DisplayType_UNSET")] Unset = 0,
    [pbr::OriginalName("Visible")] Visible = 1,
    [pbr::OriginalName("Snapshot")] Snapshot = 2,
    [pbr::OriginalName("Hidden")] Hidden = 3,
  }

  public enum PlayerType {
    [pbr::OriginalName("PlayerType_UNSET")] Unset = 0,
    [pbr::OriginalName("Participant")] Participant = 1,
    [pbr::OriginalName("Computer")] Computer = 2,
    [pbr::OriginalName("Observer")] Observer = 3,
  }

  public enum Race {
    /// <summary>
    /// Race has no Unset member; an unset race field reads as 0, which is NoRace.
    /// </summary>
    [pbr::OriginalName("NoRace")] NoRace = 0,
    [pbr::OriginalName("Terran")] Terran = 1,
    [pbr::OriginalName("Zerg")] Zerg = 2,
    [pbr::OriginalName("Protoss")] Protoss = 3,
    [pbr::OriginalName("Random")] Random = 4,
  }

  public enum Result {
    [pbr::OriginalName("Result_UNSET")] Unset = 0,
    [pbr::OriginalName("Victory")] Victory = 1,
    [pbr::OriginalName("Defeat")] Defeat = 2,
    [pbr::OriginalName("Tie")] Tie = 3,
    [pbr::OriginalName("Undecided")] Undecided = 4,
  }

  public enum Status {
    [pbr::OriginalName("Status_UNSET")] Unset = 0,
    [pbr::OriginalName("launched")] Launched = 1,
    [pbr::OriginalName("init_game")] InitGame = 2,
    [pbr::OriginalName("in_game")] InGame = 3,
    [pbr::OriginalName("in_replay")] InReplay = 4,
    [pbr::OriginalName("ended")] Ended = 5,
    [pbr::OriginalName("quit")] Quit = 6,
    /// <summary>
    /// Unknown is 99, not 7, so code that treats Status as the range 0–6 leaves this member out.
    /// </summary>
    [pbr::OriginalName("unknown")] Unknown = 99,
  }

}
#endregion

#endregion Designer generated code
