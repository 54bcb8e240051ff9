// Stand-in for the AdMob plug-in: BackupPlayerController.cs imports the namespace AdmobUnity, which holds
// no type. A namespace with no type only exists in the compilation that declares it, so this file is
// compiled with the game's scripts (src/Game.csproj).
namespace AdmobUnity { }
