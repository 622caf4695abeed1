/*
 * Declares three integer-backed enums nested in one internal class, which has no other members:
 * exit codes naming actions or outcomes, private modification modes, and work modes.
 */
namespace DalneTro.Revit.Extentions.VB
{
  internal class FormElementsBid
  {
    /// <summary>
    /// Values run consecutively from None at 0 to ExplodeWall at 26; casting an out-of-range int
    /// still compiles and yields an unnamed value.
    /// </summary>
    internal enum ExitCodes : int
    {
      None = 0,
      AdjustView = 1,
      PickElement = 2,
      Configuration = 3,
      AnalyseAreas = 4,
      ChooseCategory = 5,
      Changed = 6,
      AnalyseQuantities = 7,
      ConfigureGrouping = 8,
      InsertComponents = 9,
      RoomNumbering = 10,
      SpaceNumbering = 11,
      SetAreaName = 12,
      SetAreaNumber = 13,
      BackToEnergy = 14,
      CalculateThermalLossParameters = 15,
      Loading = 16,
      ReplaceWindowWithWindow = 17,
      ReplaceCurtWallWithWindow = 18,
      ReplaceDoorWithDoor = 19,
      ModifyWindowAssembly = 20,
      ModifyDoorAssembly = 21,
      AddWindowToCurtainWall = 22,
      ResizeAssemblyByWindow = 23,
      ResizeWindowByAssembly = 24,
      DataInit = 25,
      ExplodeWall = 26
    }

    /// <summary>
    /// Private, so only code inside this class can use it.
    /// </summary>
    private enum ModificationModes : int
    {
      None = 0,
      ChangeValues = 1,
      ChangeMaterial = 2,
      ChangeFamilyType = 3,
      ChangeEnergyGroup = 4
    }

    /// <summary>
    /// Though public, it is reachable only within the assembly, because the enclosing class is
    /// internal.
    /// </summary>
    public enum WorkMode : int
    {
      Normal = 0,
      FromAnalyseEnergy = 1,
      ModifyEnergy = 2
    }
  }
}
